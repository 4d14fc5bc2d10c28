/*
 * Parses an esds box body at fixed positions: version and flags, then the elementary stream and
 * decoder config descriptors, ending with the maximum and average bitrates, each integer-divided
 * by 1000. Descriptor sizes are read past but do not decide where later fields are read.
 */
using System.IO;
using weldaniaGlobal;

namespace zalreZo
{
    public class MPEG4Esds
    {
        private byte _Version;
        public byte Version
        {
            get { return _Version; }
        }
        private int _Flags;
        public int Flags
        {
            get { return _Flags; }
        }
        private uint _MaxBitrate;
        public uint MaxBitrate
        {
            get { return _MaxBitrate; }
        }
        private uint _AvgBitrate;
        public uint AvgBitrate
        {
            get { return _AvgBitrate; }
        }

        public MPEG4Esds(byte[] prmRawData)
        {
            MemoryStream s = new MemoryStream(prmRawData);
            _Version = (byte)s.ReadByte();
            byte[] flags = new byte[3];
            s.Read(flags, 0, flags.Length);
            _Flags = (flags[0] << 16) | (flags[1] << 8) | flags[2];
            // Skips the byte that precedes the descriptor size.
            s.ReadByte();
            // A descriptor size takes one to four bytes, all but the last with the high bit set:
            // 0x80 0x80 0x80 0x22 and 0x22 give the same size.
            byte esDescriptorSize = (byte)s.ReadByte();
            while ((esDescriptorSize & 0x80) != 0 && s.Position < s.Length)
                esDescriptorSize = (byte)s.ReadByte();
            byte[] esdID = new byte[2];
            s.Read(esdID, 0, esdID.Length);
            // Two bytes are skipped before the next descriptor size.
            s.ReadByte();
            s.ReadByte();
            byte esdDecoderConfigSize = (byte)s.ReadByte();
            while ((esdDecoderConfigSize & 0x80) != 0 && s.Position < s.Length)
                esdDecoderConfigSize = (byte)s.ReadByte();
            byte[] esdUnknown2 = new byte[2];
            s.Read(esdUnknown2, 0, esdUnknown2.Length);
            // Buffer size, 3 bytes.
            s.Position += 3;

            byte[] esdMaxBitrate = new byte[4];
            s.Read(esdMaxBitrate, 0, esdMaxBitrate.Length);
            // Both bitrates are big-endian and integer-divided by 1000: 128000 gives 128.
            _MaxBitrate = weldaniaBitConverter.BE.ToUInt32(esdMaxBitrate) / 1000;

            byte[] esdAvgBitrate = new byte[4];
            s.Read(esdAvgBitrate, 0, esdAvgBitrate.Length);
            _AvgBitrate = weldaniaBitConverter.BE.ToUInt32(esdAvgBitrate) / 1000;
        }
    }
}
