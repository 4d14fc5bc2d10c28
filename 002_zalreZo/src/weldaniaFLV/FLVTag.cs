using System;

namespace weldaniaFLV
{
    ///<summary>
    ///Object used to read a single tag on a FLV file.
	///
	///A tag can be either video or audio, and it is prefixed with a subheader containing general information about the tag content.
	///
	///The first byte (8 bits) of the subheader is as follows:
	///
	///	Tag type:
	///
	///		0x8 - Audio
	///		0x9 - Video
	///		0x12 - Script (Control Information)
    ///</summary>
	public class FLVTag
	{
		private bool _Filter;
		private byte _TagType;
		private UInt32 _TimeStamp;
		byte[] _RawData;
        
        ///<summary>
        ///Whether this tag shall be processed before rendering media.
        ///</summary>
        public bool Filter { get { return _Filter; } }
        ///<summary>
        ///Whether this is a audio, video or script tag.
        ///</summary>
        public byte TagType { get { return _TagType; } }
        ///<summary>
        ///Time for the start of media to render. First tag should be 0.
        ///</summary>
        public UInt32 TimeStamp { get { return _TimeStamp; } }
        ///<summary>
        ///Frame of media (Video frame or Audio sample)
        ///</summary>
        public byte[] RawData { get { return _RawData; } }

		public FLVTag(byte prmFlags, byte[] prmTimeStamp, byte[] prmRawData)
		{
            // Bit 5 of the flags byte is the filter flag; the low five bits hold the tag type.
            _Filter = Convert.ToBoolean((prmFlags >> 5) & 1);
            _TagType = (byte)(prmFlags & 31);
            // The timestamp is three big-endian bytes followed by an extension byte that becomes
            // the top eight bits; prmTimeStamp needs at least four bytes.
            _TimeStamp = (UInt32)(prmTimeStamp[3] << 24 | prmTimeStamp[0] << 16 | prmTimeStamp[1] << 8| prmTimeStamp[2]);
			_RawData = prmRawData;
		}
    }
}
