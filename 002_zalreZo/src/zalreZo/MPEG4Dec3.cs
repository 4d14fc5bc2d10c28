using System.IO;
using weldaniaGlobal;

namespace zalreZo
{
    /// <summary>
    /// Reads the bitrate from the first two bytes of a dec3 payload.
    /// </summary>
    public class MPEG4Dec3
    {
        private int _Bitrate;

        public int Bitrate
        {
            get { return _Bitrate; }
        }

        public MPEG4Dec3(byte[] prmRawData)
        {
            byte[] header = new byte[2];
            MemoryStream ms = new MemoryStream(prmRawData);
            ms.Read(header, 0, header.Length);
            // 8 bits from the first byte and 5 from the second form a 13-bit value, e.g. 0x01 0x40
            // gives 32 + 8 = 40.
            _Bitrate = (header[0] << 5) + ((header[1] >> 3) & 0x1F);
        }
    }
}
