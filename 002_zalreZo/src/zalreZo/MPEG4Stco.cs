/*
 * Parses the body of an MPEG-4 chunk offset table and can rebuild it with every offset shifted by
 * a fixed amount. The constructor reads a 4-byte version/flags word, a 4-byte entry count, and
 * then 4-byte offsets until the stream ends, decoding each with weldaniaBitConverter.BE. The entry
 * count is stored but does not limit the loop. UpdateChunkOffsets rewrites only RawData and leaves
 * ChunkOffsets unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using weldaniaGlobal;

namespace zalreZo
{
    public class MPEG4Stco
    {
        #region Private Members

        private List<int> _ChunkOffsets = new List<int>();

        #endregion

        #region Public Members

        public byte[] RawData{get{ return _RawData;}}
        public int NumEntries { get { return _NumEntries; } }
        public List<int> ChunkOffsets { get { return _ChunkOffsets; } }

        #endregion

        #region Private Properties

        private byte[] _RawData;
        private int _NumEntries;
        private int _VersionFlags;

        #endregion

        #region Constructor

        public MPEG4Stco(byte[] prmRawData)
        {
            _RawData = prmRawData;

            using (MemoryStream stream = new MemoryStream(prmRawData))
            {
                //Read Version and Flags
                byte[] dataVersionFlags = new byte[4];
                stream.Read(dataVersionFlags, 0, dataVersionFlags.Length);
                _VersionFlags = weldaniaBitConverter.BE.ToInt32(dataVersionFlags);

                //Read Number of entries
                byte[] numEntriesBuffer = new byte[4];
                stream.Read(numEntriesBuffer, 0, numEntriesBuffer.Length);
                _NumEntries = weldaniaBitConverter.BE.ToInt32(numEntriesBuffer);

                //Read ChunkOffsets
                while (stream.Position < stream.Length)
                {
                    //Get chunk-offset
                    byte[] chunkOffsetBuffer = new byte[4];
                    stream.Read(chunkOffsetBuffer, 0, chunkOffsetBuffer.Length);
                    _ChunkOffsets.Add(weldaniaBitConverter.BE.ToInt32(chunkOffsetBuffer));
                }
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Offsets are always taken from the list parsed in the constructor, so calls with 100 and
        /// then 50 give the originals plus 50, not plus 150. Sums wrap silently in unchecked int
        /// arithmetic, and an empty offset list leaves RawData untouched.
        /// </summary>
        public void UpdateChunkOffsets(int prmDifferenceOffset)
        {
            if (_ChunkOffsets.Count > 0)
            {
                List<Byte> tmpStcoBuffer = new List<byte>();
                // The version/flags word and the entry count are written back unchanged, ahead of
                // the shifted offsets.
                tmpStcoBuffer.AddRange(weldaniaBitConverter.BE.GetBytes(_VersionFlags));
                tmpStcoBuffer.AddRange(weldaniaBitConverter.BE.GetBytes(_NumEntries));

                foreach (int chunkOffset in _ChunkOffsets)
                {
                    tmpStcoBuffer.AddRange(weldaniaBitConverter.BE.GetBytes(chunkOffset + prmDifferenceOffset));
                }

                _RawData = tmpStcoBuffer.ToArray();
            }

        }
        #endregion

    }
}
