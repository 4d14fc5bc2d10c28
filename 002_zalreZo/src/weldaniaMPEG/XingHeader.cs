/*
 * Reads the Xing or Info header that may sit in an MPEG audio frame just after its side
 * information. A four-byte identifier is followed by flags whose byte at offset 7 says which of
 * four optional fields follow: frame count, byte count, a 100-byte table of contents and a quality
 * value. Each present field comes after the earlier present ones, so its offset depends on which
 * earlier flags are set. Multi-byte values are read big-endian. A field is read only when its
 * branch's length test passes; otherwise it keeps its default.
 */
using System;
using System.Text;

namespace weldaniaMPEG
{
	public class XingHeader
	{
		private bool _FlagFrames;
		private bool _FlagBytes;
		private bool _FlagTOC;
		private bool _FlagQualityIndicator; 
		private bool _HasXing = false;
		private bool _HasLame = false;

		private long _NumberOfFrames;
		private long _NumberOfBytes;
		private string _Identifier = string.Empty;
		/// <summary>
		/// Starts as 100 zero bytes, so TOC is never null even when the table is absent.
		/// </summary>
		private byte[] _TOC = new byte[100];
		private long _QualityIndicator;			
			
        public bool HasXing { get { return _HasXing; } }
        public bool HasLame { get { return _HasLame; } }
        public string Identifier { get { return _Identifier; } }
        public bool FlagFrames { get { return _FlagFrames; } }
        public bool FlagBytes { get { return _FlagBytes; } }
        public bool FlagTOC { get { return _FlagTOC; } }
        public bool FlagQualityIndicator { get { return _FlagQualityIndicator; } }
        ///<summary>
        ///Number of frames in this file. Present if FlagFrames is true.
        ///</summary>
        public long NumberOfFrames { get { return _NumberOfFrames; } }
        ///<summary>
        ///File length in bytes. Present if FlagBytes is true.
        ///</summary>
        public long NumberOfBytes { get { return _NumberOfBytes; } }
        ///<summary>
        ///First 100 bytes. Present if FlagTOC is true.
        ///</summary>
        public byte[] TOC { get { return _TOC; } }
        ///<summary>
        ///Value between 0(best quality) and 100(worse quality). Present if FlagQualityIndicator is true.
        ///</summary>
        public long QualityIndicator { get { return _QualityIndicator; } }

		/// <summary>
		/// prmSideInformationSize is the offset of the identifier within the frame. A frame shorter
		/// than that offset plus four makes the first copy throw.
		/// </summary>
		public XingHeader(byte[] prmRawFrame, byte prmSideInformationSize)
		{
            byte[] buffer = new byte[4];
			Array.Copy(prmRawFrame, prmSideInformationSize, buffer, 0, 4);
            _Identifier = Encoding.GetEncoding("ISO-8859-1").GetString(buffer);

			// Any other identifier, or a frame with nothing past the flags, leaves HasXing false
			// and every other value at its default.
			if((_Identifier == "Xing" || _Identifier == "Info") && 
                (prmRawFrame.Length > prmSideInformationSize + 8))
            {
				_HasXing = true;

				_FlagFrames = Convert.ToBoolean(prmRawFrame[prmSideInformationSize + 7] & 0x1);
				_FlagBytes = Convert.ToBoolean((prmRawFrame[prmSideInformationSize + 7] & 0x2) >> 1);
				_FlagTOC = Convert.ToBoolean((prmRawFrame[prmSideInformationSize + 7] & 0x4) >> 2);
				_FlagQualityIndicator = Convert.ToBoolean((prmRawFrame[prmSideInformationSize + 7] & 0x8) >> 3);

				if (_FlagFrames && prmRawFrame.Length > prmSideInformationSize + 8 + 4)
				{
                    buffer = new byte[4];
					Array.Copy(prmRawFrame, prmSideInformationSize + 8, buffer, 0, 4);
					_NumberOfFrames = buffer[0] << 24 | buffer[1] << 16 | buffer[2] << 8 | buffer[3];
				}
						
				if (_FlagBytes && prmRawFrame.Length > prmSideInformationSize + 12 + 4)
				{
					int intNByte = 0;
                    byte[] numberOfBytes = new byte[4];		

					// The byte count sits at +8 on its own, or at +12 when the frame count
					// precedes it.
					intNByte = Convert.ToByte(_FlagFrames);
					switch(intNByte)
					{ 
						case 0:
							Array.Copy(prmRawFrame, prmSideInformationSize + 8, numberOfBytes, 0, 4);
							break;
						case 1:
							Array.Copy(prmRawFrame, prmSideInformationSize + 12, numberOfBytes, 0, 4);
							break;
					}

					_NumberOfBytes = numberOfBytes[0] << 24 | numberOfBytes[1] << 16 | numberOfBytes[2] << 8 | numberOfBytes[3];	
				}

				if (_FlagTOC && prmRawFrame.Length > prmSideInformationSize + 16 + 100)
				{
					int intNByte = 0;
					
					// The TOC begins at +8 plus 4 bytes per earlier field, giving +8, +12 or +16.
					intNByte = Convert.ToByte(_FlagFrames) + Convert.ToByte(_FlagBytes);
					switch(intNByte)
					{
						case 0:
							Array.Copy(prmRawFrame, prmSideInformationSize + 8, _TOC, 0, 100);
							break;
						case 1:
							Array.Copy(prmRawFrame, prmSideInformationSize + 12, _TOC, 0, 100);
							break;
						case 2:
							Array.Copy(prmRawFrame, prmSideInformationSize + 16, _TOC, 0, 100);
							break;

					}
				}

				int intNQIByte = 0;
				if(_FlagTOC)
				{
					intNQIByte = 100;
				}
				
				if(_FlagQualityIndicator && prmRawFrame.Length > prmSideInformationSize + intNQIByte + 16 + 4)
				{
					int intNByte = 0;
                    byte[] qualityIndicator = new byte[4];
					
					// This count of earlier fields cannot tell whether the TOC is among them, so
					// cases 1 and 2 test for it. For example, with frames and TOC set the count is
					// 2 with TOC, so quality is read at +112: 8 header bytes, 4 for frames and 100
					// for the TOC.
					intNByte = Convert.ToByte(_FlagFrames) + Convert.ToByte(_FlagBytes) + Convert.ToByte(_FlagTOC);
					switch(intNByte)
					{ 
						case 0:
							Array.Copy(prmRawFrame, prmSideInformationSize + 8, qualityIndicator, 0, 4);
							break;
						case 1:
							if(_FlagTOC)
							{
								Array.Copy(prmRawFrame, prmSideInformationSize + 100 + 8, qualityIndicator, 0, 4);
							}
							else
							{
								Array.Copy(prmRawFrame, prmSideInformationSize + 12, qualityIndicator, 0, 4);
							}
							break;
						case 2:
							if(_FlagTOC)
							{
								Array.Copy(prmRawFrame, prmSideInformationSize + 100 + 12, qualityIndicator, 0, 4);
							}
							else
							{
								Array.Copy(prmRawFrame, prmSideInformationSize + 16, qualityIndicator, 0, 4);
							}
							break;
						case 3:
							Array.Copy(prmRawFrame, prmSideInformationSize + 100 + 16, qualityIndicator, 0, 4);
							break;
					}
					
					_QualityIndicator = qualityIndicator[0] << 24 | qualityIndicator[1] << 16 | qualityIndicator[2] << 8 | qualityIndicator[3];	
				}

				// Lame?

				if(prmRawFrame.Length > prmSideInformationSize + 100 + 20 + 36)
				{
					// The offset +120 equals 8 header bytes plus all four optional fields. This
					// fixed position is checked for a LAME tag whatever flags are set, and only
					// when more than 156 bytes follow the side information.
					string strLame = Encoding.GetEncoding("ISO-8859-1").GetString(prmRawFrame, prmSideInformationSize + 100 + 20, 4);
					if(strLame == "LAME")
					{
						_HasLame = true;
					}
				}

            }
		}
	}
}
