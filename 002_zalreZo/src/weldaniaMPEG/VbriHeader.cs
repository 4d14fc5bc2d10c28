/*
 * Parses a VBRI header from a raw MPEG frame. If the four bytes at offset 32 read "VBRI", the
 * big-endian fields after them are read at fixed offsets, and the table of contents that follows
 * is copied out when the frame holds all of it. HasVbri stays false and the fields keep their
 * defaults for frames of 57 bytes or fewer or without that marker.
 */
using System.Text;

namespace weldaniaMPEG
{
    public class VbriHeader
    {
        private bool _HasVbri;
        public bool HasVbri
        {
            get { return _HasVbri; }
        }
        private string _Identifier;
        public string Identifier
        {
            get { return _Identifier; }
        }
        private int _Version;
        public int Version
        {
            get { return _Version; }
        }
        private float _Delay;
        public float Delay
        {
            get { return _Delay; }
        }
        private int _QualityIndicator;
        public int QualityIndicator
        {
            get { return _QualityIndicator; }
        }
        private long _NumberOfBytes;
        public long NumberOfBytes
        {
            get { return _NumberOfBytes; }
        }
        private long _NumberOfFrames;
        public long NumberOfFrames
        {
            get { return _NumberOfFrames; }
        }
        private int _TOCEntries;
        private int _TOCScaleFactor;
        private int _TOCLength;
        public int TOCLength
        {
            get { return _TOCLength; }
        }
        public int TOCScaleFactor
        {
            get { return _TOCScaleFactor; }
        }
        private int _SizePerTable;
        private int _FramesPerTable;
        private byte[] _TOC;
        public byte[] TOC
        {
            get { return _TOC; }
        }

        public VbriHeader(byte[] prmRawFrame)
        {
            // The fields run up to offset 57, so 58 bytes are the minimum needed to read them all.
            if (prmRawFrame.Length > 57)
            {
                _Identifier = System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(prmRawFrame, 32, 4);
                if (_Identifier == "VBRI")
                {
                    _HasVbri = true;

                    byte[] version = new byte[2];
                    System.Array.Copy(prmRawFrame, 36, version, 0, 2);
                    // Every field is big-endian: version bytes 00 03 give 3.
                    _Version = (version[0] << 8) | version[1];

                    byte[] delay = new byte[2];
                    System.Array.Copy(prmRawFrame, 38, delay, 0, 2);
                    _Delay = (delay[0] << 8) | delay[1];

                    byte[] qualityIndicator = new byte[2];
                    System.Array.Copy(prmRawFrame, 40, qualityIndicator, 0, 2);
                    _QualityIndicator = (qualityIndicator[0] << 8) | qualityIndicator[1];

                    byte[] numberOfBytes = new byte[4];
                    System.Array.Copy(prmRawFrame, 42, numberOfBytes, 0, 4);
                    // The four-byte counts at offsets 42 and 46 are assembled the same way, most
                    // significant byte first.
                    _NumberOfBytes = (numberOfBytes[0] << 24) | (numberOfBytes[1] << 16) | (numberOfBytes[2] << 8) | numberOfBytes[3];

                    byte[] numberOfFrames = new byte[4];
                    System.Array.Copy(prmRawFrame, 46, numberOfFrames, 0, 4);
                    _NumberOfFrames = (numberOfFrames[0] << 24) | (numberOfFrames[1] << 16) | (numberOfFrames[2] << 8) | numberOfFrames[3];

                    byte[] tocEntries = new byte[2];
                    System.Array.Copy(prmRawFrame, 50, tocEntries, 0, 2);
                    _TOCEntries = (tocEntries[0] << 8) | tocEntries[1];

                    byte[] tocScaleFactor = new byte[2];
                    System.Array.Copy(prmRawFrame, 52, tocScaleFactor, 0, 2);
                    _TOCScaleFactor = (tocScaleFactor[0] << 8) | tocScaleFactor[1];

                    byte[] sizeperTable = new byte[2];
                    System.Array.Copy(prmRawFrame, 54, sizeperTable, 0, 2);
                    _SizePerTable = (sizeperTable[0] << 8) | sizeperTable[1];

                    byte[] framesPerTable = new byte[2];
                    System.Array.Copy(prmRawFrame, 56, framesPerTable, 0, 2);
                    _FramesPerTable = (framesPerTable[0] << 8) | framesPerTable[1];

                    // The table holds one entry of _SizePerTable bytes for each TOC entry: 100
                    // entries of 2 bytes make 200.
                    _TOCLength = _SizePerTable * _TOCEntries;

                    // The table starts at offset 58, so 200 table bytes need a frame of at least
                    // 258 bytes. Otherwise TOC stays null while TOCLength still reports 200.
                    if (prmRawFrame.Length >= 58 + _TOCLength)
                    {
                        _TOC = new byte[_TOCLength];
                        System.Array.Copy(prmRawFrame, 58, _TOC, 0, _TOCLength);
                    }


                }
            }
        }
    }
}
