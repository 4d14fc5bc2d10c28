using System;
using System.Collections.Generic;
using System.Text;

namespace weldaniaOGGVorbis
{
	/// <summary>
	/// This object is used to read a Page on a OGG Vorbis file.
	/// </summary>
	public class OGGVorbisPage
	{
		/// <summary>
		/// Page fields are little-endian, and BitConverter matches that only on little-endian
		/// platforms.
		/// </summary>
		private string _CapturePatern;
		private byte _StreamStructureVersion;
		private byte _HeaderType;
		private UInt64 _GranulePosition;
		private UInt32 _BitStreamSerialNumber;
		private UInt32 _PageSequenceNumber;
		private UInt32 _CRC32Checksum;
		private byte _NumberPageSegments;
		private byte[] _SegmentTable;
        private byte[] _RawHeader;
        private byte[] _RawLogicalStream;
        
        ///<summary>
        ///'OggS' Page identifier.
        ///</summary>
        public string CapturePatern { get { return _CapturePatern; } }
        ///<summary>
        ///0x00 for OGG Vorbis stream.
        ///</summary>
        public byte StreamStructureVersion { get { return _StreamStructureVersion; } }
        ///<summary>
        ///0x01: bit 0: 1 if page contains data of a packet continued from the previous page, else 0.
        ///0x02: bit 1: set on first page of logical bitstream (bos).
        ///0x04: bit 2: set on last page of logical bitstream (eos).
        ///</summary>
        public byte HeaderType { get { return _HeaderType; } }
        ///<summary>
        ///If belongs to previous page.
        ///</summary>
        public bool ContinuedPreviousPage { get { return Convert.ToBoolean(_HeaderType & 0x1); } }
        ///<summary>
        ///Samples decoded so far.  
        ///For video: GranulePos->decode the time: decTime=granule_pos >> frame_shift;
        ///</summary>
        public UInt64 GranulePosition { get { return _GranulePosition; } }
        ///<summary>
        ///Stream identifier
        ///</summary>
        public UInt32 BitStreamSerialNumber { get { return _BitStreamSerialNumber; } }
        ///<summary>
        ///Page counter, first page is 0.
        ///</summary>
        public UInt32 PageSequenceNumber { get { return _PageSequenceNumber; } }
        ///<summary>
        ///CRC covering the entire page.
        ///</summary>
        public UInt32 CRC32Checksum { get { return _CRC32Checksum; } }
        ///<summary>
        ///Number of segments following in the logical bitstream.
        ///</summary>
        public byte NumberPageSegments { get { return _NumberPageSegments; } }
        ///<summary>
        ///List containing the size of every segment, segments make up a packet.
        ///</summary>
        public byte[] SegmentTable { get { return _SegmentTable; } }
        ///<summary>
        ///Raw data of the OGG Vorbis header.
        ///</summary>
        public byte[] RawHeader { get { return _RawHeader; } }
        ///<summary>
        ///Raw data of the packets, the information of the first packet is header information for the OGG Vorbis stream.
		///The second and third packets contain comments and setup information.
		///The fourth page and beyond contain the encoded music data.
        ///</summary>
        public byte[] RawLogicalStream { get { return _RawLogicalStream; } }

        /// <summary>
        /// Writes the header in on-disk order with the checksum field as currently held; the second
        /// constructor relies on it being zero when the checksum is computed.
        /// </summary>
        private byte[] PageHeaderToByteArray()
        {
            List<byte> lstByte = new List<byte>();

            lstByte.AddRange(Encoding.UTF8.GetBytes(_CapturePatern));
            lstByte.Add(_StreamStructureVersion);
            lstByte.Add(_HeaderType);
            lstByte.AddRange(BitConverter.GetBytes(_GranulePosition));
            lstByte.AddRange(BitConverter.GetBytes(_BitStreamSerialNumber));
            lstByte.AddRange(BitConverter.GetBytes(_PageSequenceNumber));
            lstByte.AddRange(BitConverter.GetBytes(_CRC32Checksum));
            lstByte.Add(_NumberPageSegments);
            lstByte.AddRange(_SegmentTable);

            return lstByte.ToArray();
        }

		public OGGVorbisPage(byte[] prmRawData)
		{
			// The header fixed part is 27 bytes; the segment table follows it.
			if (prmRawData.Length >= 27)
			{
				byte[] bCapturePatern = new byte[4];
				Array.Copy(prmRawData, 0, bCapturePatern, 0, bCapturePatern.Length);
				_CapturePatern = Encoding.ASCII.GetString(bCapturePatern);
				
				if (_CapturePatern == "OggS")
				{
					_StreamStructureVersion = prmRawData[4];
					_HeaderType = prmRawData[5];

                    byte[] bGranulePosition = new byte[8];
                    Array.Copy(prmRawData, 6, bGranulePosition, 0, bGranulePosition.Length);
                    _GranulePosition = BitConverter.ToUInt64(bGranulePosition, 0);

					byte[] bBitStreamSerialNumber = new byte[4];
                    Array.Copy(prmRawData, 14, bBitStreamSerialNumber, 0, bBitStreamSerialNumber.Length);
                    _BitStreamSerialNumber = BitConverter.ToUInt32(bBitStreamSerialNumber, 0);

                    byte[] bPageSequenceNumber = new byte[4];
                    Array.Copy(prmRawData, 18, bPageSequenceNumber, 0, bPageSequenceNumber.Length);
                    _PageSequenceNumber = BitConverter.ToUInt32(bPageSequenceNumber, 0);

                    byte[] bCRC32Checksum = new byte[4];
                    Array.Copy(prmRawData, 22, bCRC32Checksum, 0, bCRC32Checksum.Length);
					_CRC32Checksum = BitConverter.ToUInt32(bCRC32Checksum, 0);

					_NumberPageSegments = prmRawData[26];
					// The segment count is a byte, so a page has at most 255 segments.
					_SegmentTable = new byte[_NumberPageSegments];
					
					for(int i = 0; i < _SegmentTable.Length; ++i)
					{
						// Reading the table needs 27 + segment count bytes; a shorter buffer
						// throws IndexOutOfRangeException here rather than the size error below.
						_SegmentTable[i] = prmRawData[i + 27];
					}

                    int intHeaderSize = 27 + _SegmentTable.Length;
					int intPageSize = intHeaderSize;

                    for (int i = 0; i < _SegmentTable.Length; ++i)
					{
						// Example: two segments of 255 and 10 give a header of 29 and a page of
						// 294 bytes.
						intPageSize += _SegmentTable[i];
					}

                    // The buffer must be exactly one page; extra bytes of a following page are
                    // refused, not ignored.
                    if (prmRawData.Length == intPageSize)
					{
						_RawHeader = new byte[intHeaderSize];
						Array.Copy(prmRawData, 0, _RawHeader, 0, _RawHeader.Length);

						_RawLogicalStream = new byte[intPageSize - intHeaderSize];
						Array.Copy(prmRawData, intHeaderSize, _RawLogicalStream, 0, _RawLogicalStream.Length);
					}
					else
					{
						throw new Exception(
							string.Format("OGGPage: Invalid PageSize, prmRawData.Length={0}, intPageSize={1}",
							prmRawData.Length, intPageSize));
					}
				}
				else
				{
					throw new Exception(string.Format("OGGPage: Invalid capture patern: {0}", _CapturePatern));
				}
			}
			else
			{
				throw new Exception(string.Format("OGGPage length cannot be smaller than 27 bytes."));
			}
		}

        public OGGVorbisPage(byte[] prmRawLogicalStream, UInt32 prmBitStreamSerialNumber,
            UInt32 prmPageSequenceNumber, byte[] prmSegmentTable)
        {
            _RawLogicalStream = prmRawLogicalStream;
            _CapturePatern = @"OggS";
            _StreamStructureVersion = 0x0;
            // Pages numbered above 1 are marked as continuing a packet from the previous page.
            if (prmPageSequenceNumber > 1)
            {
                _HeaderType = 0x1; // bit 0: 1 if page contains data of a packet continued from the previous page, else 0
            }
            else
            {
                _HeaderType = 0x0;
            }
            // Granule position is left at zero for pages built here.
            _GranulePosition = 0;
            _BitStreamSerialNumber = prmBitStreamSerialNumber;
            _PageSequenceNumber = prmPageSequenceNumber;
            _CRC32Checksum = 0;
            // The cast truncates tables longer than 255 entries, so the header count would not
            // match the table.
            _NumberPageSegments = (byte)prmSegmentTable.Length;
            _SegmentTable = prmSegmentTable;
            // The header is serialised with a zero checksum because the CRC is defined over the
            // page with that field zeroed.
            _RawHeader = this.PageHeaderToByteArray();

            List<byte> lstByte = new List<byte>();
            lstByte.AddRange(_RawHeader);
            lstByte.AddRange(_RawLogicalStream);

            OGGVorbisCRC32 oggcrc32 = new OGGVorbisCRC32();
            byte[] ba = BitConverter.GetBytes(oggcrc32.ComputeCRC32(lstByte.ToArray()));

            // Update CRC
            _RawHeader[22] = ba[0];
            _RawHeader[23] = ba[1];
            _RawHeader[24] = ba[2];
            _RawHeader[25] = ba[3];
            _CRC32Checksum = BitConverter.ToUInt32(ba, 0);
        }
	}

}
