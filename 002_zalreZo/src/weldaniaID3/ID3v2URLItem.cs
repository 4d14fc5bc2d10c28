/*
 * Splits an ID3v2 URL frame payload into a short description and a URL, or builds the pair from
 * two strings. Whenever a description is split out at a null or passed in, it is stored with one
 * trailing null character.
 */
using System;
using System.Collections.Generic;
using System.Text;
using weldaniaGlobal;

namespace weldaniaID3
{
    ///<summary>
    ///URL item of a ID3v2 tag.
    ///</summary>
    public class ID3v2URLItem
    {
        private string _ShortDescription = string.Empty;
        private string _URL = string.Empty;

        public string ShortDescription { get { return _ShortDescription; } }
        public string ShortDescriptionNOTNullTerninated { get { return Global.RemoveNullChar(_ShortDescription); } }
        public string URL { get { return _URL; } }

        /// <summary>
        /// The encoding index picks the description's text encoding, while the URL is always
        /// decoded with the table's first encoding. Payloads of two bytes or fewer leave both
        /// values empty. A payload with no null keeps all its decoded text as the description and
        /// leaves the URL empty.
        /// </summary>
        public ID3v2URLItem(byte[] prmRawURL, byte prmEncodingIndex)
        {
            if (prmRawURL.Length > 2)
            {
                _ShortDescription = Encoding.GetEncoding(ID3v2Properties.Encodings[(int)prmEncodingIndex]).GetString(prmRawURL, 0, prmRawURL.Length);

				int intNullChar = _ShortDescription.IndexOf('\0');
				if(intNullChar > -1)
				{
					_ShortDescription = _ShortDescription.Remove(intNullChar);
					int intGetByteCount = Encoding.GetEncoding(ID3v2Properties.Encodings[(int)prmEncodingIndex]).GetBytes(_ShortDescription).Length + 1;
					_ShortDescription = Global.RemoveNullChar(_ShortDescription);
					_ShortDescription += '\0';

					_URL = Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetString(prmRawURL, intGetByteCount, prmRawURL.Length - intGetByteCount);
					_URL = Global.RemoveNullChar(_URL);
				}
            }
        }

        public ID3v2URLItem(string prmShortDescription, string prmURL)
        {
            // Descriptions containing a null are refused, because a single terminator is appended
            // below.
            if (prmShortDescription.IndexOf('\0') > -1)
            {
                throw new Exception("ID3v2URLItem.Contructor2: Invalid Arguments");
            }
            
            _ShortDescription = prmShortDescription + '\0';
            _URL = prmURL;
        }
    }
}
