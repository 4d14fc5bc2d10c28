/*
 * Holds an ID3v2 popularimeter entry, an email kept with its NUL terminator plus a rating byte,
 * built either from raw frame bytes or from an email and a star count.
 */
using weldaniaGlobal;

namespace weldaniaID3
{
    public class ID3v2PopularimeterItem
    {
        private string _Email = string.Empty;
        public string Email
        {
            get { return _Email; }
        }
        public string EmailNOTNullTerminated
        {
            get { return _Email.RemoveNullChar(); }
        }
        private byte _Rating = 0;
        public byte Rating
        {
            get { return _Rating; }
        }
        public int RatingStars
        {
            get { return ID3v2Properties.ByteToRatingStar(_Rating); }
        }
        public ID3v2PopularimeterItem(byte[] prmRawPopularimeter)
        {
            if (prmRawPopularimeter.Length > 1)
            {
                // Encodings[0] is the one-byte-per-character $00 entry, so the NUL's character
                // index is also its byte index. For example, "a@b", NUL, 0xC0 gives rating 192
                // from byte 4, which is four stars. Without a NUL the whole buffer becomes the
                // email and the rating stays 0.
                _Email = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetString(prmRawPopularimeter);
                int pos = _Email.IndexOf('\0');
                if (pos > -1)
                {
                    _Email = _Email.Remove(pos);
                    int emailLength = _Email.Length + 1;
                    _Email = _Email + '\0';
                    _Rating = prmRawPopularimeter[emailLength];
                }
            }
        }
        public ID3v2PopularimeterItem(string prmEmail, byte prmRatingStars)
        {
            if (prmEmail.IndexOf('\0') > -1)
            {
                throw new System.Exception("ID3v2PopularimeterItem.Contructor2: Invalid Arguments");
            }
            _Email = prmEmail + '\0';
            // prmRatingStars must be 0 to 5 to index the table.
            _Rating = ID3v2Properties.RatingStarToByte[prmRatingStars];
        }
    }
}
