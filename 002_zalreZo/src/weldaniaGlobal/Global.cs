using System;

namespace weldaniaGlobal
{
    /// <summary>
    /// Small helpers shared by the tag readers.
    /// </summary>
    public static class Global
    {
        #region Public Members
        /// <summary>
        /// The epoch of MP4 time fields: seconds are counted from 1904-01-01.
        /// </summary>
        public static readonly DateTime FirstLeapYear = new DateTime(1904, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        #endregion

        #region Public Methods
        /// <summary>
        /// Also removes the byte order mark that UTF-16 text keeps when it is decoded with it.
        /// </summary>
        public static string RemoveNullChar(this string prmText)
        {
            return prmText.Replace("\0", string.Empty).Replace("\uFEFF", string.Empty);
        }

        /// <summary>
        /// The 3-character image format of an ID3v2.2 picture, e.g. "JPG", to its MIME type.
        /// </summary>
        public static string ImageFormatToMIMEType(string prmImageFormat)
        {
            switch (prmImageFormat.ToUpper())
            {
                case "JPG":
                    return "image/jpeg";
                default:
                    return string.Format("image/{0}", prmImageFormat.ToLower());
            }
        }

        /// <summary>
        /// A MIME type, null-terminated or not, to the 3-character image format of ID3v2.2.
        /// </summary>
        public static string MIMETypeToImageFormat(string prmMIMEType)
        {
            string tmpMIMEType = RemoveNullChar(prmMIMEType).ToLower();

            switch (tmpMIMEType)
            {
                case "image/jpeg":
                case "image/jpg":
                    return "JPG";
                default:
                    string tmpFormat = tmpMIMEType.Substring(tmpMIMEType.IndexOf('/') + 1).ToUpper();
                    return tmpFormat.Length > 3 ? tmpFormat.Substring(0, 3) : tmpFormat.PadRight(3);
            }
        }
        #endregion
    }
}
