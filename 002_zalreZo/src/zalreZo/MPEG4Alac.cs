/*
 * Reads the four bytes at offset 20 of the given data as a big-endian bitrate and keeps it
 * integer-divided by 1000, so 1411200 gives 1411.
 */
using System.IO;
using weldaniaGlobal;

namespace zalreZo
{
    public class MPEG4Alac
    {
        private uint _Bitrate;
        public uint Bitrate
        {
            get { return _Bitrate; }
        }

        public MPEG4Alac(byte[] prmRawData)
        {
            MemoryStream s = new MemoryStream(prmRawData);
            s.Position = 20;
            byte[] mAvgBitrate = new byte[4];
            s.Read(mAvgBitrate, 0, mAvgBitrate.Length);
            _Bitrate = weldaniaBitConverter.BE.ToUInt32(mAvgBitrate) / 1000;
        }
    }
}
