using System;
using System.Text;

namespace weldaniaGlobal
{
    /// <summary>
    /// Base64 on byte arrays: Vorbis comments carry pictures as Base64 text.
    /// </summary>
    public static class Base64
    {
        #region Public Methods
        public static byte[] Encode(byte[] prmData)
        {
            return Encoding.ASCII.GetBytes(Convert.ToBase64String(prmData));
        }

        public static byte[] Decode(byte[] prmData)
        {
            return Convert.FromBase64String(Encoding.ASCII.GetString(prmData));
        }
        #endregion
    }
}
