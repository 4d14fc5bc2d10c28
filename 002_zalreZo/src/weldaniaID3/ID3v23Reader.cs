using System.Collections.Generic;

namespace weldaniaID3
{
    /// <summary>
    /// Reads ID3v2.3 frames as ID3v24Reader does; the frame sizes are plain 32-bit big-endian
    /// numbers and the year frame is TYER.
    /// </summary>
    public class ID3v23Reader : ID3v24Reader
    {
        public ID3v23Reader(List<byte> prmListFrameBuffer) : base(prmListFrameBuffer)
        {
            _ListMainTagFrames[_ListMainTagFrames.IndexOf("TDRC")] = "TYER";
        }

        protected override int FrameSize(byte[] prmFrameSize)
        {
            return weldaniaGlobal.weldaniaBitConverter.BE.ToInt32(prmFrameSize);
        }
    }
}
