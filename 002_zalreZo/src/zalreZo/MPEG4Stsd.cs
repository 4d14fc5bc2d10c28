/*
 * Parses an stsd box body into its sample entries. After the version, flags and entry count, each
 * entry is read as a big-endian size, a four-character ASCII type and a body, and becomes an
 * MPEG4Codec.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using weldaniaGlobal;

namespace zalreZo
{
    public class MPEG4Stsd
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
        public List<MPEG4Codec> Codecs
        {
            get { return _Codecs; }
        }
        private List<MPEG4Codec> _Codecs = new List<MPEG4Codec>();

        public MPEG4Stsd(byte[] prmRawData)
        {
            MemoryStream s = new MemoryStream(prmRawData);
            _Version = (byte)s.ReadByte();
            byte[] flags = new byte[3];
            s.Read(flags, 0, flags.Length);
            _Flags = (flags[0] << 16) | (flags[1] << 8) | flags[2];
            byte[] entryCount = new byte[4];
            s.Read(entryCount, 0, entryCount.Length);
            // Entries are read until the buffer ends; the count read above does not bound the
            // loop.
            while (s.Position < s.Length)
            {
                byte[] size = new byte[4];
                s.Read(size, 0, size.Length);
                // The size counts its own 8 header bytes, so 36 with type mp4a leaves a 28-byte
                // body. A size under 8 wraps the unsigned subtraction, and the allocation then
                // throws.
                uint sizeInt = weldaniaBitConverter.BE.ToUInt32(size) - 8; // - 8 bytes for size and boxType
                byte[] boxType = new byte[4];
                s.Read(boxType, 0, boxType.Length);
                string boxTypeAscii =  Encoding.ASCII.GetString(boxType);
                byte[] data = new byte[sizeInt];
                s.Read(data, 0, data.Length);
                _Codecs.Add(new MPEG4Codec(boxTypeAscii, data));
            }
        }

    }
}
