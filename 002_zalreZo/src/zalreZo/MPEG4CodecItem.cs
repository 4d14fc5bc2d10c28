/*
 * Holds three strings, a box type, a description and a company, set once by the constructor and
 * exposed read-only; it does no parsing.
 */
namespace zalreZo
{
    public class MPEG4CodecItem
    {
        private string _BoxType = string.Empty;
        public string BoxType
        {
            get { return _BoxType; }
        }
        private string _Description = string.Empty;
        public string Description
        {
            get { return _Description; }
        }
        private string _Company = string.Empty;
        public string Company
        {
            get { return _Company; }
        }

        public MPEG4CodecItem(string prmBoxType, string prmDescription, string prmCompany)
        {
            _BoxType = prmBoxType;
            _Description = prmDescription;
            _Company = prmCompany;
        }
    }
}
