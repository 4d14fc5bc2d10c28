/*
 * Holds one ID3v2 frame's identifier, size, flags and raw bytes for later use; this class parses
 * and validates nothing.
 */
using System;

namespace weldaniaID3
{
    public class ID3v2FrameItem
    {
        private string _Identifier;
        private int _Size;
        private int _Flags;
        private byte[] _RawData;

        public string Identifier
        {
            get { return _Identifier; }
        }
        public int Size
        {
            get { return _Size; }
        }
        public int Flags
        {
            get { return _Flags; }
        }
        public byte[] RawData
        {
            get { return _RawData; }
        }

        /// <summary>
        /// Size is not compared with the length of prmRawFrame. The array reference is kept, not
        /// copied, so later changes to it show through RawData.
        /// </summary>
        public ID3v2FrameItem(string prmIdentifier, int prmSize, int prmFlags, byte[] prmRawFrame)
        {
            _Identifier = prmIdentifier;
            _Size = prmSize;
            _RawData = prmRawFrame;
            _Flags = prmFlags;
        }
    }
}
