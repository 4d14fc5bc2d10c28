namespace SoftwareOptions
{
    /// <summary>
    /// A Name/Value pair of the option lists; a number value is kept as its text.
    /// </summary>
    public class OptionItem : zalnoTec.SoftwareOptions.OptionItem
    {
        public OptionItem(string prmName, string prmValue) : base(prmName, prmValue) { }

        public OptionItem(string prmName, int prmValue) : base(prmName, prmValue.ToString()) { }
    }
}
