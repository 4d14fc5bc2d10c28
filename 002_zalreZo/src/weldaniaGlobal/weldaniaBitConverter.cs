using System;

namespace weldaniaGlobal
{
    /// <summary>
    /// Conversions of the numbers stored in media files.
    /// </summary>
    public static class weldaniaBitConverter
    {
        #region Public Methods
        /// <summary>
        /// An 8-byte big-endian IEEE double, as AMF0 stores numbers.
        /// </summary>
        public static double FromByteArray(byte[] prmBytes)
        {
            return BitConverter.Int64BitsToDouble((long)BE.ToUInt64(prmBytes));
        }

        /// <summary>
        /// Joins the two 16-bit halves of a 16.16 fixed-point number, e.g. 44100 and 0 give 44100.0,
        /// 1 and 32768 give 1.5.
        /// </summary>
        public static double FromTwoInt32(int prmIntegerPart, int prmFractionPart)
        {
            return prmIntegerPart + prmFractionPart / 65536d;
        }
        #endregion

        /// <summary>
        /// Big-endian reading and writing.
        /// </summary>
        public static class BE
        {
            #region Public Methods
            public static short ToInt16(byte[] prmBytes)
            {
                return (short)ToUInt16(prmBytes);
            }

            public static ushort ToUInt16(byte[] prmBytes)
            {
                return (ushort)ToUInt64(prmBytes, 2);
            }

            public static int ToInt32(byte[] prmBytes)
            {
                return (int)ToUInt32(prmBytes);
            }

            public static uint ToUInt32(byte[] prmBytes)
            {
                return (uint)ToUInt64(prmBytes, 4);
            }

            public static ulong ToUInt64(byte[] prmBytes)
            {
                return ToUInt64(prmBytes, 8);
            }

            public static byte[] GetBytes(int prmValue)
            {
                return new byte[4] { (byte)(prmValue >> 24), (byte)(prmValue >> 16), (byte)(prmValue >> 8), (byte)prmValue };
            }
            #endregion

            #region Private Methods
            private static ulong ToUInt64(byte[] prmBytes, int prmLength)
            {
                ulong tmpValue = 0;

                for (int i = 0; i < prmLength; i++)
                {
                    tmpValue = (tmpValue << 8) | prmBytes[i];
                }

                return tmpValue;
            }
            #endregion
        }
    }
}
