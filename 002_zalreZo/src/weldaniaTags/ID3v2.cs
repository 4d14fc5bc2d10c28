/*
 * Reads, builds and writes the ID3v2 tag block at the start of an audio file or memory stream. A
 * constructor parses the 10-byte header (identifier, two version bytes, flags, four size bytes),
 * copies the frame bytes that follow, and passes them to ID3v22Reader, ID3v23Reader or
 * ID3v24Reader by major version to fill the main, extended and artwork tag objects. Writing runs
 * the other way: Save asks HasTag whether the file already starts with a tag, then Update or Add
 * call TagToByteBuffer to turn the three tag objects into a version 2, 3 or 4 block and place it
 * in front of the audio bytes. Delete strips the existing block. Errors come back through an out
 * string rather than being thrown, and every file-writing method works on _FileInfo, which only
 * the path constructor sets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using weldaniaID3;

namespace weldaniaTags
{
	public class ID3v2
	{
		#region Variables
		/// <summary>
		/// Text of the first three bytes of the source, kept even when they are not "ID3".
		/// </summary>
		private string _Identifier;
		/// <summary>
		/// Major version from the first version byte and revision from the second; stays null when
		/// no ID3 identifier was found, so Version then returns null.
		/// </summary>
		private System.Version _Version;
		/// <summary>
		/// Header flag byte as read; TagToByteBuffer resets it to zero while building, so after a
		/// save it no longer matches the source header.
		/// </summary>
		private byte _Flags;
		/// <summary>
		/// Length of the frame area decoded from the four header size bytes, not counting the
		/// 10-byte header or any footer; 0 when no tag was read.
		/// </summary>
		private int _Size;
		/// <summary>
		/// The _Size bytes that follow the header, exactly as stored; stays null when no tag passed
		/// the length check.
		/// </summary>
		private byte[] _RawFrames;
		/// <summary>
		/// File the tag was read from; Add, Update, Delete and Save all work on its FullName, and
		/// only the path constructor assigns it.
		/// </summary>
		private System.IO.FileInfo _FileInfo;
		/// <summary>
		/// The three tag objects start empty in each constructor and are replaced by a reader's
		/// results only when a version 2, 3 or 4 tag is parsed; TagToByteBuffer writes whichever of
		/// them the caller selects.
		/// </summary>
		private ID3v2MainTag _MainTag;
		private ID3v2ExtendedTag _ExtendedTag;
		private ID3v2ArtworkTag _ArtworkTag;
		#region New 05-Jul-2013
		/// <summary>
		/// Header flag bits decoded during parsing; which of them get set depends on the major
		/// version, and the rest keep their false default.
		/// </summary>
		private bool _Flag_Unsynchronisation = false;
		private bool _Flag_Compression = false;
		private bool _Flag_Extended_Header = false;
		private bool _Flag_Experimental_Indicator = false;
		private bool _Flag_Footer_Present = false;
		#endregion
		#endregion

		#region Property
		public string Identifier
		{
			get
			{
				return _Identifier;
			}
		}
		public long Size
		{
			get
			{
				return _Size;
			}
		}
		/// <summary>
		/// Header plus frame area, counted from the first header byte; e.g. _Size 2038 gives 2048.
		/// A version 4 footer is not counted here, while HasTag does count it.
		/// </summary>
		public long TagSize
		{
			get
			{
				return _Size + 10;
			}
		}
		/// <summary>
		/// Null until a tag has been read successfully.
		/// </summary>
		public byte[] RawFrames
		{
			get
			{
				return _RawFrames;
			}
		}
		public System.IO.FileInfo FileInfo
		{
			get
			{
				return _FileInfo;
			}
		}
		public System.Version Version
		{
			get
			{
				return _Version;
			}
		}
		public ID3v2MainTag MainTag
		{
			get
			{
				return _MainTag;
			}
		}
		public ID3v2ExtendedTag ExtendedTag
		{
			get
			{
				return _ExtendedTag;
			}
		}
		/// <summary>
		/// The only settable tag object; an object assigned here is what TagToByteBuffer writes on
		/// the next save when artwork writing is requested.
		/// </summary>
		public ID3v2ArtworkTag ArtworkTag
		{
			get
			{
				return _ArtworkTag;
			}
			set
			{
				_ArtworkTag = value;
			}
		}
		#endregion

		/// <summary>
		/// Opens the file read-only and parses a leading ID3v2 header. Any exception, a missing
		/// file included, ends parsing and is reported in prmErrorMessage; an empty message means
		/// success. When the file has no tag, the tag objects stay empty and Version stays null.
		/// </summary>
		public ID3v2(string prmFilePath, out string prmErrorMessage)
		{
			prmErrorMessage = string.Empty;

			try
			{
				// Assigned before the file is opened, so Save and Delete can still reach the file
				// when parsing fails later on.
				_FileInfo = new System.IO.FileInfo(prmFilePath);

				// Empty defaults, so callers get tag objects even for a file with no tag or with a
				// major version other than 2, 3 or 4.
				_MainTag = new ID3v2MainTag();
				_ExtendedTag = new ID3v2ExtendedTag();
				_ArtworkTag = new ID3v2ArtworkTag();
				
				using (System.IO.FileStream l_FileStream = new System.IO.FileStream(prmFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
				{
					// The identifier is the first three bytes, decoded with the first entry of
					// ID3v2Properties.Encodings.
					byte[] l_ByteBuffer = new byte[3];
					l_FileStream.Read(l_ByteBuffer, 0, 3);
					_Identifier = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetString(l_ByteBuffer);

					// ToUpper makes the match case-insensitive, so "id3" is accepted as well.
					if (_Identifier.ToUpper() == "ID3")
					{
						byte[] l_Version = new byte[2];
						l_FileStream.Read(l_Version, 0, 2);
						// Each version byte's decimal text is parsed as base 16, which leaves
						// single digits unchanged: a byte of 4 becomes "4" and then 4. The first
						// byte becomes Major, the second Revision, with minor and build set to 0.
						_Version = new System.Version(System.Convert.ToInt32(l_Version[0].ToString(), 16), 0, 0, System.Convert.ToInt32(l_Version[1].ToString(), 16));

						// The flag byte sits between the version and size bytes; its bits are
						// decoded only after the matching reader has run.
						_Flags = (byte)l_FileStream.ReadByte();

						byte[] l_TagSize = new byte[4];
						l_FileStream.Read(l_TagSize, 0, 4);
						// Header bytes 6 to 9 hold the frame-area size; ID3v2Properties does the
						// conversion to an int.
						_Size = ID3v2Properties.ID3v2TagSize4BytesToInt(l_TagSize);

						// Frames are read only when the stream holds the whole declared tag (10
						// header bytes plus _Size) and the size is positive; e.g. a 5000-byte file
						// that declares 8000 bytes is left unparsed and no error message is set.
						// The non-short-circuit & evaluates both sides every time.
						if (l_FileStream.Length >= (_Size + 10) & _Size > 0)
						{
							_RawFrames = new byte[_Size];
							l_FileStream.Read(_RawFrames, 0, _Size);

							// The readers take a List<byte>, so the raw frames are copied into
							// one; _RawFrames keeps the bytes as read.
							List<byte> l_TagFrames = new List<byte>();
							l_TagFrames.AddRange(_RawFrames);

							// Only majors 2, 3 and 4 are parsed; any other value keeps the empty
							// default tags and sets no error.
							switch (_Version.Major)
							{
								case 2:

									ID3v22Reader l_ID3v22Reader = new ID3v22Reader(l_TagFrames);
									_MainTag = l_ID3v22Reader.GetMainTag();
									_ExtendedTag = l_ID3v22Reader.GetExtendedTag();
									_ArtworkTag = l_ID3v22Reader.GetArtworkTag();

									#region New 05-Jul-2013
									// In version 2.2, bit 7 is unsynchronisation and bit 6 is
									// compression; shifting and masking isolates one bit, e.g.
									// flags 0xC0 shifted right by 6 and masked with 1 gives 1.
									_Flag_Unsynchronisation = System.Convert.ToBoolean((_Flags >> 7) & 0x01);
									_Flag_Compression = System.Convert.ToBoolean((_Flags >> 6) & 0x01);
									#endregion
									break;
								case 3:

									ID3v23Reader l_ID3v23Reader = new ID3v23Reader(l_TagFrames);
									_MainTag = l_ID3v23Reader.GetMainTag();
									_ExtendedTag = l_ID3v23Reader.GetExtendedTag();
									_ArtworkTag = l_ID3v23Reader.GetArtworkTag();

									#region New 05-Jul-2013
									_Flag_Unsynchronisation = System.Convert.ToBoolean((_Flags >> 7) & 0x01);
									// In 2.3, bit 6 is the extended-header flag and bit 5 the
									// experimental indicator, so bit 6 feeds a different field
									// here than it does in 2.2.
									_Flag_Extended_Header = System.Convert.ToBoolean((_Flags >> 6) & 0x01);
									_Flag_Experimental_Indicator = System.Convert.ToBoolean((_Flags >> 5) & 0x01);
									#endregion
									break;
								case 4:

									ID3v24Reader l_ID3v24Reader = new ID3v24Reader(l_TagFrames);
									_MainTag = l_ID3v24Reader.GetMainTag();
									_ExtendedTag = l_ID3v24Reader.GetExtendedTag();
									_ArtworkTag = l_ID3v24Reader.GetArtworkTag();

									#region New 05-Jul-2013
									_Flag_Unsynchronisation = System.Convert.ToBoolean((_Flags >> 7) & 0x01);
									_Flag_Extended_Header = System.Convert.ToBoolean((_Flags >> 6) & 0x01);
									_Flag_Experimental_Indicator = System.Convert.ToBoolean((_Flags >> 5) & 0x01);
									// Only 2.4 reads bit 4 as the footer flag; HasTag tests the
									// same bit to add 10 footer bytes.
									_Flag_Footer_Present = System.Convert.ToBoolean((_Flags >> 4) & 0x01);
									#endregion
									break;
							}
						} // if (l_FileStream.Length >= _Size + 10)
					} // if (_Identifier.ToUpper() == "ID3")
				} // using (System.IO.FileStream l_FileStream = new System.IO.FileStream(prmFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
			}
			catch (System.Exception ex)
			{
				// The exception becomes a message; fields assigned before the failure keep their
				// values.
				prmErrorMessage = string.Format("ID3v2.Contructor: {0}", ex.Message);
			}
			
		} // public ID3v2(string prmFilePath, out string prmErrorMessage)
		/// <summary>
		/// Parses a tag starting at the stream's current position rather than at offset 0. The
		/// using block disposes the caller's stream when the constructor finishes. This constructor
		/// leaves _FileInfo null, while the file-based methods read _FileInfo.FullName.
		/// </summary>
		public ID3v2(System.IO.MemoryStream prmMemoryStream, out string prmErrorMessage)
		{
			prmErrorMessage = string.Empty;

			try
			{
				_MainTag = new ID3v2MainTag();
				_ExtendedTag = new ID3v2ExtendedTag();
				_ArtworkTag = new ID3v2ArtworkTag();

				using (System.IO.MemoryStream l_MemoryStream = prmMemoryStream)
				{
					byte[] l_ByteBuffer = new byte[3];
					// Reads go through the parameter, which is the same object the using block
					// will dispose.
					prmMemoryStream.Read(l_ByteBuffer, 0, 3);
					_Identifier = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetString(l_ByteBuffer);

					if (_Identifier.ToUpper() == "ID3")
					{
						byte[] l_Version = new byte[2];
						prmMemoryStream.Read(l_Version, 0, 2);
						_Version = new System.Version(System.Convert.ToInt32(l_Version[0].ToString(), 16), 0, 0, System.Convert.ToInt32(l_Version[1].ToString(), 16));

						_Flags = (byte)prmMemoryStream.ReadByte();

						byte[] l_TagSize = new byte[4];
						prmMemoryStream.Read(l_TagSize, 0, 4);
						_Size = ID3v2Properties.ID3v2TagSize4BytesToInt(l_TagSize);

						// The check compares against the stream's total Length, not the bytes left
						// after the current position.
						if (prmMemoryStream.Length >= (_Size + 10) & _Size > 0)
						{
							_RawFrames = new byte[_Size];
							prmMemoryStream.Read(_RawFrames, 0, _Size);

							List<byte> l_TagFrames = new List<byte>();
							l_TagFrames.AddRange(_RawFrames);

							// Same version dispatch and flag decoding as the path constructor.
							switch (_Version.Major)
							{
								case 2:

									ID3v22Reader l_ID3v22Reader = new ID3v22Reader(l_TagFrames);
									_MainTag = l_ID3v22Reader.GetMainTag();
									_ExtendedTag = l_ID3v22Reader.GetExtendedTag();
									_ArtworkTag = l_ID3v22Reader.GetArtworkTag();

									#region New 05-Jul-2013
									_Flag_Unsynchronisation = System.Convert.ToBoolean((_Flags >> 7) & 0x01);
									_Flag_Compression = System.Convert.ToBoolean((_Flags >> 6) & 0x01);
									#endregion
									break;
								case 3:

									ID3v23Reader l_ID3v23Reader = new ID3v23Reader(l_TagFrames);
									_MainTag = l_ID3v23Reader.GetMainTag();
									_ExtendedTag = l_ID3v23Reader.GetExtendedTag();
									_ArtworkTag = l_ID3v23Reader.GetArtworkTag();

									#region New 05-Jul-2013
									_Flag_Unsynchronisation = System.Convert.ToBoolean((_Flags >> 7) & 0x01);
									_Flag_Extended_Header = System.Convert.ToBoolean((_Flags >> 6) & 0x01);
									_Flag_Experimental_Indicator = System.Convert.ToBoolean((_Flags >> 5) & 0x01);
									#endregion
									break;
								case 4:

									ID3v24Reader l_ID3v24Reader = new ID3v24Reader(l_TagFrames);
									_MainTag = l_ID3v24Reader.GetMainTag();
									_ExtendedTag = l_ID3v24Reader.GetExtendedTag();
									_ArtworkTag = l_ID3v24Reader.GetArtworkTag();

									#region New 05-Jul-2013
									_Flag_Unsynchronisation = System.Convert.ToBoolean((_Flags >> 7) & 0x01);
									_Flag_Extended_Header = System.Convert.ToBoolean((_Flags >> 6) & 0x01);
									_Flag_Experimental_Indicator = System.Convert.ToBoolean((_Flags >> 5) & 0x01);
									_Flag_Footer_Present = System.Convert.ToBoolean((_Flags >> 4) & 0x01);
									#endregion
									break;
							}
						} // if (prmMemoryStream.Length >= _Size + 10)
					} // if (_Identifier.ToUpper() == "ID3")
				} // using (System.IO.MemoryStream l_MemoryStream = prmMemoryStream)
			}
			catch (System.Exception ex)
			{
				prmErrorMessage = string.Format("ID3v2.Contructor: {0}", ex.Message);
			}

		} // public ID3v2(System.IO.MemoryStream prmMemoryStream, out string prmErrorMessage)

		#region Methods

		/// <summary>
		/// Returns how many bytes to skip to reach the audio: 10 header bytes plus the declared
		/// frame size, plus 10 more for a version 4 tag whose footer bit is set; 0 means no tag was
		/// found. Files of 10 bytes or fewer, and any exception (swallowed below), also give 0, so
		/// a missing file and an untagged file look the same to callers.
		/// </summary>
		public static int HasTag(string prmFilePath)
		{
			int l_TagSize = 0;

			try
			{
				using (System.IO.FileStream l_FileStream = new System.IO.FileStream(prmFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
				{
					// At least 11 bytes are needed before the header is read.
					if (l_FileStream.Length > 10)
					{
						byte[] l_Bytes = new byte[3];
						l_FileStream.Read(l_Bytes, 0, 3);

						string l_ID3 = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetString(l_Bytes);

						if (l_ID3.ToUpper() == "ID3")
						{
							// Unlike the constructors, the version bytes are used raw here; only
							// Major is tested below. The two ReadByte calls run in argument order,
							// major first, then revision.
							System.Version l_Version = new System.Version(l_FileStream.ReadByte(), 0, 0, l_FileStream.ReadByte());
							byte l_Flags = (byte)l_FileStream.ReadByte();

							byte[] l_TagSizeAsBytes = new byte[4];
							l_FileStream.Read(l_TagSizeAsBytes, 0, 4);
							// The size is decoded the same way as in the constructors, so both
							// agree on the frame-area length.
							l_TagSize = ID3v2Properties.ID3v2TagSize4BytesToInt(l_TagSizeAsBytes);

							// Adds the header; e.g. a size field decoding to 2038 gives 2048.
							l_TagSize += 10;

							// Bit 4 of the flag byte marks a trailing footer in version 4; with
							// it, the 2048 from the example becomes 2058.
							if (l_Version.Major == 4 && ((l_Flags >> 4) & 0x0001) == 1)
							{
								l_TagSize += 10;
							}
						}
					}
				}
			}
			catch { ; }
			
			return l_TagSize;
		} // public static int HasTag(string prmFilePath)
		/// <summary>
		/// Empties all three tag objects in memory without touching the file. A Save that then
		/// finds nothing to write still produces a 2048-byte block of header and zero padding.
		/// </summary>
		public void ClearAll()
		{
			_MainTag.Clear();
			_ExtendedTag.Clear();
			_ArtworkTag.Clear();
		}
		/// <summary>
		/// Turns the selected tag objects into a complete ID3v2 block for prmVersion 2, 3 or 4,
		/// using the entry of ID3v2Properties.Encodings at prmEncodingIndex for most text values.
		/// Throws when the version does not accept the encoding index, or when a footer is
		/// requested for 2.2 or 2.3; any other prmVersion yields only the header, padded. Frames
		/// are appended in a fixed order and empty fields are skipped. The result is never shorter
		/// than 2048 bytes, because smaller tags are zero-padded to that size so that Update can
		/// later rewrite them in place.
		/// </summary>
		private byte[] TagToByteBuffer(
			byte prmVersion,
			byte prmEncodingIndex,
			bool prmWriteMainTag,
			bool prmWriteExtendedTag,
			bool prmWriteArtworkTag,
			bool prmWriteFooter)
		{
			List<byte> l_TagInByteBuffer = new List<byte>();

			// Reset because the header is written with no flag bits; only the footer path at the
			// end sets one.
			_Flags = (byte)0x00;

			// Header placeholder: "ID3", the major byte at index 3, the revision byte at index 4
			// (always 0 here), flags at index 5, and four size bytes at indices 6 to 9 that are
			// filled in once the final length is known.
			l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("ID3"));
			l_TagInByteBuffer.Add((byte)0x00);
			l_TagInByteBuffer.Add((byte)0x00);
			l_TagInByteBuffer.Add(_Flags);
			l_TagInByteBuffer.Add((byte)0x00);
			l_TagInByteBuffer.Add((byte)0x00);
			l_TagInByteBuffer.Add((byte)0x00);
			l_TagInByteBuffer.Add((byte)0x00);

			// Version 2.2 frames have a three-character ID and a three-byte size with no frame
			// flags, so each frame header is 6 bytes.
			if (prmVersion == 2)
			{
				// 2.2 accepts encoding index 0 or 1 and no footer; anything else throws before any
				// frame is built.
				if ((prmEncodingIndex != 0 && prmEncodingIndex != 1) | prmWriteFooter)
				{
					throw new System.Exception(string.Format("ID3v2.TagToBuffer.ID3v2.2: Invalid, prmEncoding: {0} prmWriteFooter: {1}",
						prmEncodingIndex,
						prmWriteFooter));
				}
				else
				{
					// Sets the major version byte that was first added as zero.
					l_TagInByteBuffer[3] = (byte)0x02;

					if (prmWriteMainTag)
					{
						// Each 2.2 text frame is the ID, a size covering one encoding byte plus
						// the text bytes, the encoding byte (the index value itself), then the
						// text with no terminator; e.g. a title that encodes to 12 bytes gets size
						// 13.
						if (_MainTag.Title != string.Empty)
						{
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TT2"));
							// The frame ID always uses the first encoding entry; the value uses
							// the chosen one.
							byte[] l_Title = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_MainTag.Title);
							l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo3BytesFrameSize(l_Title.Length + 1));
							l_TagInByteBuffer.Add(prmEncodingIndex);
							l_TagInByteBuffer.AddRange(l_Title);
						}

						// TP1 holds the artist in the same layout as the title frame.
						if (_MainTag.Artist != string.Empty)
						{
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TP1"));
							byte[] l_Artist = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_MainTag.Artist);
							l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo3BytesFrameSize(l_Artist.Length + 1));
							l_TagInByteBuffer.Add(prmEncodingIndex);
							l_TagInByteBuffer.AddRange(l_Artist);
						}

						// TAL holds the album in the same layout.
						if (_MainTag.Album != string.Empty)
						{
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TAL"));
							byte[] l_Album = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_MainTag.Album);
							l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo3BytesFrameSize(l_Album.Length + 1));
							l_TagInByteBuffer.Add(prmEncodingIndex);
							l_TagInByteBuffer.AddRange(l_Album);
						}

						// The year is written only when it parses as an integer from 1 to 9999.
						// Non-numeric text makes int.Parse throw inside the try; the catch
						// swallows it and the frame is skipped. The year always uses the first
						// encoding entry and encoding byte 0, whatever prmEncodingIndex is.
						if (_MainTag.Year != string.Empty)
						{
							try
							{
								int l_YearAsInteger = int.Parse(_MainTag.Year);

								if (l_YearAsInteger > 0 && l_YearAsInteger < 10000)
								{
									l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TYE"));
									byte[] l_Year = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(_MainTag.Year);
									l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo3BytesFrameSize(l_Year.Length + 1));
									l_TagInByteBuffer.Add((byte)0x00);
									l_TagInByteBuffer.AddRange(l_Year);
								}
							}
							catch { ; }
						}

						// One COM frame per comment item. The language is encoded with the first
						// entry, the description and text with the chosen one; after the encoding
						// byte they follow one another with nothing between them, and the size is
						// their byte total plus 1.
						if (_MainTag.Comment.Count > 0)
						{
							foreach (ID3v2CommentItem l_Comment in _MainTag.Comment)
							{
								l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("COM"));
								byte[] l_Language = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(l_Comment.Language);
								byte[] l_ShortDesc = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(l_Comment.ShortDescription);
								byte[] l_Comments = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(l_Comment.Comment);
								// E.g. a 3-byte language, a 0-byte description and a 20-byte
								// comment give size 24.
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo3BytesFrameSize(l_Language.Length + l_ShortDesc.Length + l_Comments.Length + 1));

								l_TagInByteBuffer.Add(prmEncodingIndex);
								l_TagInByteBuffer.AddRange(l_Language);
								l_TagInByteBuffer.AddRange(l_ShortDesc);
								l_TagInByteBuffer.AddRange(l_Comments);
							}
						}

						// TCO carries the genre as text in the chosen encoding.
						if (_MainTag.Genre != string.Empty)
						{
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TCO"));
							byte[] l_Genre = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_MainTag.Genre);
							l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo3BytesFrameSize(l_Genre.Length + 1));
							l_TagInByteBuffer.Add(prmEncodingIndex);
							l_TagInByteBuffer.AddRange(l_Genre);
						}

						// The track text becomes "number/total" when a total is set, e.g. "3" and
						// "12" give "3/12"; a total with no track number writes no frame.
						string l_Temp = _MainTag.TrackNumber;

						if (l_Temp != string.Empty)
						{
							if (_MainTag.TotalTracks != string.Empty)
							{
								l_Temp = string.Format("{0}/{1}", _MainTag.TrackNumber, _MainTag.TotalTracks);
							}

							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TRK"));
							// Track text always uses the first encoding entry and encoding byte 0.
							byte[] l_TrackNumber = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(l_Temp);
							l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo3BytesFrameSize(l_TrackNumber.Length + 1));
							l_TagInByteBuffer.Add((byte)0x00);
							l_TagInByteBuffer.AddRange(l_TrackNumber);
						}
					}

					// Extended frames follow the main ones, so their place in the output is fixed
					// by this sequence of checks.
					if (prmWriteExtendedTag)
					{
						// TP2 holds AlbumArtist, written like the main text frames.
						if (_ExtendedTag.AlbumArtist != string.Empty)
						{
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TP2"));
							byte[] l_AlbumArtist = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_ExtendedTag.AlbumArtist);
							l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo3BytesFrameSize(l_AlbumArtist.Length + 1));
							l_TagInByteBuffer.Add(prmEncodingIndex);
							l_TagInByteBuffer.AddRange(l_AlbumArtist);
						}

						// TCM holds Composer.
						if (_ExtendedTag.Composer != string.Empty)
						{
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TCM"));
							byte[] l_Composer = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_ExtendedTag.Composer);
							l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo3BytesFrameSize(l_Composer.Length + 1));
							l_TagInByteBuffer.Add(prmEncodingIndex);
							l_TagInByteBuffer.AddRange(l_Composer);
						}

						// TPB holds Publisher.
						if (_ExtendedTag.Publisher != string.Empty)
						{
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TPB"));
							byte[] l_Publisher = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_ExtendedTag.Publisher);
							l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo3BytesFrameSize(l_Publisher.Length + 1));
							l_TagInByteBuffer.Add(prmEncodingIndex);
							l_TagInByteBuffer.AddRange(l_Publisher);
						}

						// TOA holds OriginalArtist.
						if (_ExtendedTag.OriginalArtist != string.Empty)
						{
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TOA"));
							byte[] l_OriginalArtist = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_ExtendedTag.OriginalArtist);
							l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo3BytesFrameSize(l_OriginalArtist.Length + 1));
							l_TagInByteBuffer.Add(prmEncodingIndex);
							l_TagInByteBuffer.AddRange(l_OriginalArtist);
						}

						if (_ExtendedTag.Copyright != string.Empty)
						{
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TCR"));
							byte[] l_Copyright = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_ExtendedTag.Copyright);
							l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo3BytesFrameSize(l_Copyright.Length + 1));
							l_TagInByteBuffer.Add(prmEncodingIndex);
							l_TagInByteBuffer.AddRange(l_Copyright);
						}
						
						// One WXX frame per URL item. Encoding byte 0 is written whatever
						// prmEncodingIndex is, and both the description and the URL use the first
						// encoding entry.
						if (_ExtendedTag.URL.Count > 0)
						{
							foreach (ID3v2URLItem l_URL in _ExtendedTag.URL)
							{
								l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("WXX"));
								byte[] l_ShortDesc = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(l_URL.ShortDescription);
								byte[] l_URLAsBytes = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(l_URL.URL);
								// Size is description bytes plus URL bytes plus 1 for the encoding
								// byte; e.g. 4 and 20 bytes give 25.
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo3BytesFrameSize(l_ShortDesc.Length + l_URLAsBytes.Length + 1));

								#region
								/*
								 * 
								   ID3v2 frame
									Frame Id   $xx xx xx
									Encoding   $xx 
									Description   $xx (xx) 
									URL     <text string>
								 */
								#endregion

								l_TagInByteBuffer.Add((byte)0x00);
								l_TagInByteBuffer.AddRange(l_ShortDesc);
								l_TagInByteBuffer.AddRange(l_URLAsBytes);
							}
						}

						// Disc text is combined the same way as the track number, e.g. "1" and "2"
						// give "1/2".
						string l_Temp = _ExtendedTag.Disc;

						if (l_Temp != string.Empty)
						{
							if (_ExtendedTag.TotalDiscs != string.Empty)
							{
								l_Temp = string.Format("{0}/{1}", _ExtendedTag.Disc, _ExtendedTag.TotalDiscs);
							}

							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TPA"));
							byte[] l_Disc = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(l_Temp);
							l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo3BytesFrameSize(l_Disc.Length + 1));
							l_TagInByteBuffer.Add((byte)0x00);
							l_TagInByteBuffer.AddRange(l_Disc);
						}

						// TEN holds the Encoded field in the chosen encoding.
						if (_ExtendedTag.Encoded != string.Empty)
						{
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TEN"));
							byte[] l_Encoded = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_ExtendedTag.Encoded);
							l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo3BytesFrameSize(l_Encoded.Length + 1));
							l_TagInByteBuffer.Add(prmEncodingIndex);
							l_TagInByteBuffer.AddRange(l_Encoded);
						}

						// BPM is plain text in the first encoding entry with encoding byte 0,
						// whatever prmEncodingIndex is.
						if (_ExtendedTag.BPM != string.Empty)
						{
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TBP"));
							byte[] l_BPM = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(_ExtendedTag.BPM);
							l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo3BytesFrameSize(l_BPM.Length + 1));
							l_TagInByteBuffer.Add((byte)0x00);
							l_TagInByteBuffer.AddRange(l_BPM);
						}

						// Each POP frame carries the email bytes and then one rating byte, with no
						// encoding byte; the +1 in the size counts the rating.
						if (_ExtendedTag.Popularimeter.Count > 0)
						{
							foreach (ID3v2PopularimeterItem l_Popularimeter in _ExtendedTag.Popularimeter)
							{
								l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("POP"));
								byte[] l_Email = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(l_Popularimeter.Email);
								
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo3BytesFrameSize(l_Email.Length + 1));
								l_TagInByteBuffer.AddRange(l_Email);
								l_TagInByteBuffer.Add(l_Popularimeter.Rating);
							}
						}
						


					} // if (prmWriteExtendedTag)

					// Only pictures whose IsValid is true are written; any others are skipped
					// without a message.
					if (prmWriteArtworkTag)
					{
						if (_ArtworkTag.Pictures.Count > 0)
						{
							foreach (ID3v2PictureItem l_PictureItem in _ArtworkTag.Pictures)
							{
								if (l_PictureItem.IsValid)
								{
									l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("PIC"));
									byte[] l_ImageFormat = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(l_PictureItem.ImageFormat);
									byte l_PictureType = l_PictureItem.ImageType;
									byte[] l_ShortDesc = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(l_PictureItem.ShortDescription);
									// The 2 extra bytes are the encoding byte and the picture-type
									// byte; the image format, description and data make up the
									// rest. E.g. a 3-byte format, an empty description and 1000
									// data bytes give size 1005.
									l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo3BytesFrameSize(l_ImageFormat.Length + l_ShortDesc.Length + l_PictureItem.PictureData.Length + 2));
									
									#region
									/*
									 
									ID3v2 frame:
									[2-5]
									3 Frame ID   $xx xx xx
									[6-8]
									Size         $xx xx xx
									[9-10]
									Flags        $xx xx
									[11]
									Text encoding    $xx (ID3v2.2)
									12 Image format  $xx xx xx
									15 Picture type  $xx
									16 Description   (ID3v2.2) <terminated string with $00>
									? Picture data
									 
									 JPEG = "JPG"
									 PNG  = "PNG"
									 
									 03/Front Cover
									 04/Back Cover
									 
									 */
									#endregion

									l_TagInByteBuffer.Add((byte)0x00);
									
									// Order after the encoding byte 0x00: image format, picture
									// type, description, picture data.
									l_TagInByteBuffer.AddRange(l_ImageFormat);
									l_TagInByteBuffer.Add(l_PictureType);
									l_TagInByteBuffer.AddRange(l_ShortDesc);
									l_TagInByteBuffer.AddRange(l_PictureItem.PictureData);
								}
		
							} // foreach (ID3v2PictureItem l_PictureItem in _ArtworkTag.Pictures)

						} // if (_ArtworkTag.Pictures.Count > 0)
					
					}
				}
			}

			// Version 2.3 frames have a four-character ID, a four-byte size from
			// IntTo4BytesFrameSize, then two zero flag bytes, a 10-byte frame header in all.
			if (prmVersion == 3)
			{
				// & binds tighter than |, so this throws when the index is outside 0 to 2 or when
				// a footer is requested.
				if (prmEncodingIndex != 0 &
					prmEncodingIndex != 1 &
					prmEncodingIndex != 2 |
					prmWriteFooter)
				{
					throw new System.Exception(string.Format("ID3v2.TagToBuffer.ID3v2.3: Invalid prmEncoding: {0}, prmWriteFooter: {1}",
						prmEncodingIndex,
						prmWriteFooter));
				}
				else
				{
					// Major byte 3; the revision at index 4 stays 0.
					l_TagInByteBuffer[3] = (byte)0x03;

					if (prmWriteMainTag)
					{
						if (_MainTag.Title != string.Empty)
						{
							// TIT2 carries the title.
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TIT2"));
							byte[] l_Title = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_MainTag.Title);

							// Size counts the encoding byte plus the text, plus 2 more for the
							// byte-order marker written with the Unicode indices: a 10-byte title
							// gives 11 with index 0 and 13 with index 1 or 2.
							if (prmEncodingIndex == 0)
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_Title.Length + 1));
							}
							else
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_Title.Length + 3));
							}

							// Two zero frame-flag bytes, which the size above does not count.
							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013

							#region
							/*
							ID3v2 frame
							4 Frame ID           $xx xx xx xx
							5 Size               $xx xx xx xx
							6 Flags              $xx xx
							7 Text encoding      $xx
							8 Information        (Encoded text...)
							 */
							#endregion

							switch (prmEncodingIndex)
							{
								// Index 0 writes encoding byte 0x00 and no marker. Indices 1 and 2
								// both write 0x01 and differ only in the marker placed before the
								// text: UnicodeBOOM_LE for 1, UnicodeBOOM_BE for 2.
								case 0:
									l_TagInByteBuffer.Add((byte)0x00);
									break;
								case 1:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_LE);
									break;
								case 2:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_BE);
									break;
							}

							// The text follows the marker directly, with no terminator.
							l_TagInByteBuffer.AddRange(l_Title);
						} // if (_MainTag.Title != string.Empty)

						if (_MainTag.Artist != string.Empty)
						{
							// TPE1 carries the artist, in the same layout as TIT2.
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TPE1"));
							byte[] l_Artist = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_MainTag.Artist);


							if (prmEncodingIndex == 0)
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_Artist.Length + 1));
							}
							else
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_Artist.Length + 3));
							}

							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013

							#region
							/*
							ID3v2 frame
							4 Frame ID           $xx xx xx xx
							5 Size               $xx xx xx xx
							6 Flags              $xx xx
							7 Text encoding      $xx
							8 Information        (Encoded text...)
							 */
							#endregion

							switch (prmEncodingIndex)
							{
								case 0:
									l_TagInByteBuffer.Add((byte)0x00);
									break;
								case 1:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_LE);
									break;
								case 2:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_BE);
									break;
							}

							l_TagInByteBuffer.AddRange(l_Artist);
						}

						if (_MainTag.Album != string.Empty)
						{
							// TALB carries the album.
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TALB"));
							byte[] l_Album = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_MainTag.Album);

							if (prmEncodingIndex == 0)
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_Album.Length + 1));
							}
							else
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_Album.Length + 3));
							}

							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013

							#region
							/*
							ID3v2 frame
							4 Frame ID           $xx xx xx xx
							5 Size               $xx xx xx xx
							6 Flags              $xx xx
							7 Text encoding      $xx
							8 Information        (Encoded text...)
							 */
							#endregion

							switch (prmEncodingIndex)
							{
								case 0:
									l_TagInByteBuffer.Add((byte)0x00);
									break;
								case 1:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_LE);
									break;
								case 2:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_BE);
									break;
							}

							l_TagInByteBuffer.AddRange(l_Album);
						}

						// Unlike 2.2, the 2.3 year frame has no numeric range check; any non-empty
						// text is written in the first encoding entry with encoding byte 0.
						if (_MainTag.Year != string.Empty)
						{
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TYER"));
							byte[] l_Year = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(_MainTag.Year);

							l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_Year.Length + 1));
							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013

							#region
							/*
							ID3v2 frame
							4 Frame ID           $xx xx xx xx
							5 Size               $xx xx xx xx
							6 Flags              $xx xx
							7 Text encoding      $xx
							8 Information        (Encoded text...)
							 */
							#endregion

							l_TagInByteBuffer.Add((byte)0x00);
							l_TagInByteBuffer.AddRange(l_Year);
						}
						
						// One COMM frame per comment item. For Unicode indices the size adds 5:
						// one encoding byte plus a two-byte marker before the description and
						// another before the comment text. E.g. language 3, description 0 and
						// comment 20 bytes give 24 with index 0 and 28 with index 1 or 2.
						if (_MainTag.Comment.Count > 0)
						{
							foreach (ID3v2CommentItem l_Comment in _MainTag.Comment)
							{
								l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("COMM"));
								byte[] l_Language = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(l_Comment.Language);
								byte[] l_ShortDescription = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(l_Comment.ShortDescription);
								byte[] l_Comments = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(l_Comment.Comment);

								if (prmEncodingIndex == 0)
								{
									l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_Language.Length + l_ShortDescription.Length + l_Comments.Length + 1));
								}
								else
								{
									l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_Language.Length + l_ShortDescription.Length + l_Comments.Length + 5));
								}
								
								l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013

								// Only the encoding byte is written here, because each marker goes
								// in front of its own string after the language code.
								switch (prmEncodingIndex)
								{
									case 0:
										l_TagInByteBuffer.Add((byte)0x00);
										break;
									case 1:
										l_TagInByteBuffer.Add((byte)0x01);
										break;
									case 2:
										l_TagInByteBuffer.Add((byte)0x01);
										break;
								}

								// The language code sits between the encoding byte and the first
								// marker and always uses the first encoding entry.
								l_TagInByteBuffer.AddRange(l_Language);

								switch (prmEncodingIndex)
								{
									case 1:
										l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_LE);
										break;
									case 2:
										l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_BE);
										break;
								}

								l_TagInByteBuffer.AddRange(l_ShortDescription);

								// A second marker comes before the comment text; index 0 has no
								// case here, so nothing is written for it.
								switch (prmEncodingIndex)
								{
									case 1:
										l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_LE);
										break;
									case 2:
										l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_BE);
										break;
								}

								l_TagInByteBuffer.AddRange(l_Comments);
							}
						}

						// TCON carries the genre text as given, in the chosen encoding.
						if (_MainTag.Genre != string.Empty)
						{
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TCON"));
							byte[] l_Genre = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_MainTag.Genre);

							if (prmEncodingIndex == 0)
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_Genre.Length + 1));
							}
							else
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_Genre.Length + 3));
							}

							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013

							switch (prmEncodingIndex)
							{
								case 0:
									l_TagInByteBuffer.Add((byte)0x00);
									break;
								case 1:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_LE);
									break;
								case 2:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_BE);
									break;
							}

							l_TagInByteBuffer.AddRange(l_Genre);
						}

						// The track text is built as in 2.2 but written with the 2.3 frame header.
						string l_Temp = _MainTag.TrackNumber;

						if (l_Temp != string.Empty)
						{
							if (_MainTag.TotalTracks != string.Empty)
							{
								l_Temp = string.Format("{0}/{1}", _MainTag.TrackNumber, _MainTag.TotalTracks);
							}

							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TRCK"));
							byte[] l_TrackNumber = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(l_Temp);
							l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_TrackNumber.Length + 1));
							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013
							// Encoding byte 0, whatever prmEncodingIndex is.
							l_TagInByteBuffer.Add((byte)0x00);
							l_TagInByteBuffer.AddRange(l_TrackNumber);
						}
						
					}

					// Extended frames for 2.3 come in the same order as in 2.2, with
					// four-character IDs.
					if (prmWriteExtendedTag)
					{
						if (_ExtendedTag.AlbumArtist != string.Empty)
						{
							// TPE2 carries AlbumArtist with the same encoding and marker handling
							// as the main text frames.
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TPE2"));
							byte[] l_AlbumArtist = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_ExtendedTag.AlbumArtist);

							if (prmEncodingIndex == 0)
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_AlbumArtist.Length + 1));
							}
							else
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_AlbumArtist.Length + 3));
							}

							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013

							switch (prmEncodingIndex)
							{
								case 0:
									l_TagInByteBuffer.Add((byte)0x00);
									break;
								case 1:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_LE);
									break;
								case 2:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_BE);
									break;
							}

							l_TagInByteBuffer.AddRange(l_AlbumArtist);
						}

						if (_ExtendedTag.Composer != string.Empty)
						{
							// TCOM carries Composer.
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TCOM"));
							byte[] l_Composer = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_ExtendedTag.Composer);

							if (prmEncodingIndex == 0)
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_Composer.Length + 1));
							}
							else
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_Composer.Length + 3));
							}

							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013
							switch (prmEncodingIndex)
							{
								case 0:
									l_TagInByteBuffer.Add((byte)0x00);
									break;
								case 1:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_LE);
									break;
								case 2:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_BE);
									break;
							}
							l_TagInByteBuffer.AddRange(l_Composer);
						}

						if (_ExtendedTag.Publisher != string.Empty)
						{
							// TPUB carries Publisher.
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TPUB"));
							byte[] l_Publisher = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_ExtendedTag.Publisher);

							if (prmEncodingIndex == 0)
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_Publisher.Length + 1));
							}
							else
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_Publisher.Length + 3));
							}

							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013

							switch (prmEncodingIndex)
							{
								case 0:
									l_TagInByteBuffer.Add((byte)0x00);
									break;
								case 1:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_LE);
									break;
								case 2:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_BE);
									break;
							}

							l_TagInByteBuffer.AddRange(l_Publisher);
						}

						if (_ExtendedTag.OriginalArtist != string.Empty)
						{
							// TOPE carries OriginalArtist.
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TOPE"));
							byte[] l_OriginalArtist = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_ExtendedTag.OriginalArtist);

							if (prmEncodingIndex == 0)
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_OriginalArtist.Length + 1));
							}
							else
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_OriginalArtist.Length + 3));
							}

							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013

							switch (prmEncodingIndex)
							{
								case 0:
									l_TagInByteBuffer.Add((byte)0x00);
									break;
								case 1:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_LE);
									break;
								case 2:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_BE);
									break;
							}
							l_TagInByteBuffer.AddRange(l_OriginalArtist);
						}

						if (_ExtendedTag.Copyright != string.Empty)
						{
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TCOP"));
							byte[] l_Copyright = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_ExtendedTag.Copyright);

							if (prmEncodingIndex == 0)
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_Copyright.Length + 1));
							}
							else
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_Copyright.Length + 3));
							}

							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013

							switch (prmEncodingIndex)
							{
								case 0:
									l_TagInByteBuffer.Add((byte)0x00);
									break;
								case 1:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_LE);
									break;
								case 2:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_BE);
									break;
							}

							l_TagInByteBuffer.AddRange(l_Copyright);
						}

						// WXXX ignores prmEncodingIndex: it writes encoding byte 0 and uses the
						// first encoding entry for both strings.
						if (_ExtendedTag.URL.Count > 0)
						{
							foreach (ID3v2URLItem l_URL in _ExtendedTag.URL)
							{
								l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("WXXX"));
								byte[] l_ShortDesc = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(l_URL.ShortDescription);
								byte[] l_URLAsBytes = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(l_URL.URL);

								// Size is description bytes plus URL bytes plus 1 for the encoding
								// byte; the two flag bytes follow and are not counted.
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_ShortDesc.Length + l_URLAsBytes.Length + 1));
								l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013
								
								#region
								/*
								 * 
								   ID3v2 frame
									Frame Id   $xx xx xx
									Encoding   $xx 
									Description   $xx (xx) 
									URL     <text string>
								 */
								#endregion

								l_TagInByteBuffer.Add((byte)0x00);
								l_TagInByteBuffer.AddRange(l_ShortDesc);
								l_TagInByteBuffer.AddRange(l_URLAsBytes);
							}
						}

						// Disc and total are combined as for the track number.
						string l_Temp = _ExtendedTag.Disc;
						if (l_Temp != string.Empty)
						{
							if (_ExtendedTag.TotalDiscs != string.Empty)
							{
								l_Temp = string.Format("{0}/{1}", _ExtendedTag.Disc, _ExtendedTag.TotalDiscs);
							}

							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TPOS"));
							byte[] l_Disc = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(l_Temp);
							l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_Disc.Length + 1));
							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013
							l_TagInByteBuffer.Add((byte)0x00);
							l_TagInByteBuffer.AddRange(l_Disc);
						}

						if (_ExtendedTag.Encoded != string.Empty)
						{
							// TENC carries the Encoded field with the usual encoding and marker
							// handling.
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TENC"));
							byte[] l_Encoded = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_ExtendedTag.Encoded);

							if (prmEncodingIndex == 0)
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_Encoded.Length + 1));
							}
							else
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_Encoded.Length + 3));
							}

							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013

							switch (prmEncodingIndex)
							{
								case 0:
									l_TagInByteBuffer.Add((byte)0x00);
									break;
								case 1:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_LE);
									break;
								case 2:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_BE);
									break;
							}

							l_TagInByteBuffer.AddRange(l_Encoded);
						}

						// TBPM is plain text with encoding byte 0.
						if (_ExtendedTag.BPM != string.Empty)
						{
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TBPM"));
							byte[] l_BPM = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(_ExtendedTag.BPM);

							l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_BPM.Length + 1));
							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013
							l_TagInByteBuffer.Add((byte)0x00);
							l_TagInByteBuffer.AddRange(l_BPM);
						}

						// Each POPM frame holds the email bytes and then the rating byte, straight
						// after the frame flags, with no encoding byte.
						if (_ExtendedTag.Popularimeter.Count > 0)
						{
							foreach (ID3v2PopularimeterItem l_Popularimeter in _ExtendedTag.Popularimeter)
							{
								l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("POPM"));
								byte[] l_Email = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(l_Popularimeter.Email);

								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_Email.Length + 1));
								l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013

								l_TagInByteBuffer.AddRange(l_Email);
								l_TagInByteBuffer.Add(l_Popularimeter.Rating);
							}
						}
					}

					// Artwork in 2.3 uses APIC, with a MIME type string where 2.2 had an image
					// format.
					if (prmWriteArtworkTag)
					{
						if (_ArtworkTag.Pictures.Count > 0)
						{
							foreach (ID3v2PictureItem l_PictureItem in _ArtworkTag.Pictures)
							{

								if (l_PictureItem.IsValid)
								{
									l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("APIC"));
									byte[] l_MIMEType = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(l_PictureItem.MIMEType);
									byte l_PictureType = l_PictureItem.ImageType;
									byte[] l_ShortDesc = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(l_PictureItem.ShortDescription);

									// Size is MIME bytes plus description bytes plus picture data
									// plus 2 for the encoding and picture-type bytes; e.g. a
									// 10-byte MIME type, an empty description and 50000 data bytes
									// give 50012.
									l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesFrameSize(l_MIMEType.Length + l_ShortDesc.Length + l_PictureItem.PictureData.Length + 2));
									l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013
																			 
									#region
									/*
									 
									ID3v2 frame:
									[2-5]
									3 Frame ID   $xx xx xx xx (four characters)
									[6-9]
									Size         $xx xx xx xx
									[10-11]
									Flags        $xx xx
									[12]
									Text encoding    $xx (ID3v2.3 or 4: 0 = ISO-8859-1, 1 = UTF-16)
									[13-24]
									MIME type        <text string> $00
									[25]
									Picture type     $xx
									[26-??]
									Description  <text string according to encoding> $00 (00)
									[27-]
									Picture data

									 JPEG = "JPG"
									 PNG  = "PNG"
									 
									 03/Front Cover
									 04/Back Cover
									 
									 */
									#endregion

									l_TagInByteBuffer.Add((byte)0x00);
									// Layout after the encoding byte 0x00: MIME type, picture
									// type, description, data.
									l_TagInByteBuffer.AddRange(l_MIMEType);
									l_TagInByteBuffer.Add(l_PictureType);
									l_TagInByteBuffer.AddRange(l_ShortDesc);
									l_TagInByteBuffer.AddRange(l_PictureItem.PictureData);
								}

							} // foreach (ID3v2PictureItem l_PictureItem in _ArtworkTag.Pictures)

						} // if (_ArtworkTag.Pictures.Count > 0)
						
					}

				}
			}

			// Version 2.4 accepts encoding indices 0 to 3 and allows a footer. Frame sizes here go
			// through IntTo4BytesHeaderSize, the converter also used for the tag header size,
			// rather than IntTo4BytesFrameSize.
			if (prmVersion == 4)
			{
				// No footer test in this check; prmWriteFooter is dealt with after all frames are
				// built.
				if (prmEncodingIndex != 0 &
					prmEncodingIndex != 1 &
					prmEncodingIndex != 2 &
					prmEncodingIndex != 3)
				{
					throw new System.Exception(string.Format("ID3v2.TagToBuffer.ID3v2.4: Invalid prmEncoding: {0}", prmEncodingIndex));
				}
				else
				{
					// Major byte 4.
					l_TagInByteBuffer[3] = (byte)0x04;

					if (prmWriteMainTag)
					{
						#region
						/*
						 Frame ID Description
						TIT2 Title/songname/content description
						TPE1 Lead artist/Lead performer/Soloist/Performing group
						TALB Album/Movie/Show title
						TRCK Track number/Position in set
						TYER Year
						TDRC Recording time
						COMM Comments
						TCON Content type (Genre)
						TENC Encoded by
						TBPM BPM (beats per minute)
						TCOM Composer
						TOPE Original artist/performer
						TCOP Copyright message
						TPUB Publisher 
						TPOS Part of a Set - example: 1/3 1 is the set of 3
						WXXX User defined URL link frame
						POPM Popularimeter
						APIC Attached picture
						GEOB General encapsulated object
						UFID Unique file identifier
						AENC Audio encryption
						TIPL Involved People List: e.g.
						TMCL Musicians Credit List
						TPPROD Producer(s)
						TSOP Performance Sort Order (e.g. for grouping bands together) 
						TSOA Album Sort Order 
						TALB Album/Movie/Show Title
						TPE2 Band/Orchestra/Conductor / Accompaniment Artist 
						 */
						#endregion

						if (_MainTag.Title != string.Empty)
						{
							// TIT2 as in 2.3, apart from the size converter and the extra index 3.
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TIT2"));
							byte[] l_Title = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_MainTag.Title);

							// Index 3 writes no marker, so it is sized like index 0 as text plus
							// 1; indices 1 and 2 add the two marker bytes.
							if (prmEncodingIndex == 0 | prmEncodingIndex == 3)
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_Title.Length + 1));
							}
							else
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_Title.Length + 3));
							}

							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013

							switch (prmEncodingIndex)
							{
								case 0:
									l_TagInByteBuffer.Add((byte)0x00);
									break;
								case 1:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_LE);
									break;
								case 2:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_BE);
									break;
								// Index 3 writes encoding byte 0x03 and no marker.
								case 3:
									l_TagInByteBuffer.Add((byte)0x03);
									break;
							}

							l_TagInByteBuffer.AddRange(l_Title);
						} // if (_MainTag.Title != string.Empty)

						if (_MainTag.Artist != string.Empty)
						{
							// TPE1 carries the artist with the same four-way encoding switch.
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TPE1"));
							byte[] l_Artist = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_MainTag.Artist);

							if (prmEncodingIndex == 0 | prmEncodingIndex == 3)
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_Artist.Length + 1));
							}
							else
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_Artist.Length + 3));
							}

							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013

							switch (prmEncodingIndex)
							{
								case 0:
									l_TagInByteBuffer.Add((byte)0x00);
									break;
								case 1:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_LE);
									break;
								case 2:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_BE);
									break;
								case 3:
									l_TagInByteBuffer.Add((byte)0x03);
									break;
							}

							l_TagInByteBuffer.AddRange(l_Artist);
						}

						if (_MainTag.Album != string.Empty)
						{
							// TALB carries the album.
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TALB"));
							byte[] l_Album = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_MainTag.Album);

							if (prmEncodingIndex == 0 | prmEncodingIndex == 3)
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_Album.Length + 1));
							}
							else
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_Album.Length + 3));
							}

							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013

							switch (prmEncodingIndex)
							{
								case 0:
									l_TagInByteBuffer.Add((byte)0x00);
									break;
								case 1:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_LE);
									break;
								case 2:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_BE);
									break;
								case 3:
									l_TagInByteBuffer.Add((byte)0x03);
									break;
							}

							l_TagInByteBuffer.AddRange(l_Album);
						}

						if (_MainTag.Year != string.Empty)
						{
							// In 2.4 the year goes into TDRC rather than TYER, as plain text with
							// encoding byte 0.
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TDRC"));
							byte[] l_Year = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(_MainTag.Year);

							l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_Year.Length + 1));
							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013

							l_TagInByteBuffer.Add((byte)0x00);
							l_TagInByteBuffer.AddRange(l_Year);
						}

						// One COMM frame per comment item, laid out as in 2.3 with the 2.4 size
						// converter.
						if (_MainTag.Comment.Count > 0)
						{
							foreach (ID3v2CommentItem l_Comment in _MainTag.Comment)
							{
								l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("COMM"));
								byte[] l_Language = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(l_Comment.Language);
								byte[] l_ShortDescription = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(l_Comment.ShortDescription);
								byte[] l_Comments = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(l_Comment.Comment);

								// Comments with index 3 have no markers and are sized as text plus
								// 1, like index 0.
								if (prmEncodingIndex == 0 | prmEncodingIndex == 3)
								{
									l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_Language.Length + l_ShortDescription.Length + l_Comments.Length + 1));
								}
								else
								{
									l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_Language.Length + l_ShortDescription.Length + l_Comments.Length + 5));
								}

								l_TagInByteBuffer.AddRange(new byte[2]);

								switch (prmEncodingIndex)
								{
									case 0:
										l_TagInByteBuffer.Add((byte)0x00);
										break;
									case 1:
										l_TagInByteBuffer.Add((byte)0x01);
										break;
									case 2:
										l_TagInByteBuffer.Add((byte)0x01);
										break;
									// Index 3 writes 0x03; the marker switches below have no case
									// for it, so no markers follow.
									case 3:
										l_TagInByteBuffer.Add((byte)0x03);
										break;
								}

								l_TagInByteBuffer.AddRange(l_Language);

								switch (prmEncodingIndex)
								{
									case 1:
										l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_LE);
										break;
									case 2:
										l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_BE);
										break;
								}

								l_TagInByteBuffer.AddRange(l_ShortDescription);
								
								switch (prmEncodingIndex)
								{
									case 1:
										l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_LE);
										break;
									case 2:
										l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_BE);
										break;
								}

								l_TagInByteBuffer.AddRange(l_Comments);
							}
						}

						if (_MainTag.Genre != string.Empty)
						{
							// TCON carries the genre text.
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TCON"));
							byte[] l_Genre = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_MainTag.Genre);

							if (prmEncodingIndex == 0 | prmEncodingIndex == 3)
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_Genre.Length + 1));
							}
							else
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_Genre.Length + 3));
							}

							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013

							switch (prmEncodingIndex)
							{
								case 0:
									l_TagInByteBuffer.Add((byte)0x00);
									break;
								case 1:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_LE);
									break;
								case 2:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_BE);
									break;
								case 3:
									l_TagInByteBuffer.Add((byte)0x03);
									break;
							}

							l_TagInByteBuffer.AddRange(l_Genre);
						}

						// Track text is built as in the other versions and written as plain text
						// with encoding byte 0.
						string l_Temp = _MainTag.TrackNumber;

						if (l_Temp != string.Empty)
						{
							if (_MainTag.TotalTracks != string.Empty)
							{
								l_Temp = string.Format("{0}/{1}", _MainTag.TrackNumber, _MainTag.TotalTracks);
							}

							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TRCK"));
							byte[] l_TrackNumber = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(l_Temp);
							l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_TrackNumber.Length + 1));
							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013

							l_TagInByteBuffer.Add((byte)0x00);
							l_TagInByteBuffer.AddRange(l_TrackNumber);
						}
					}

					// Extended frames for 2.4 keep the 2.3 order and IDs.
					if (prmWriteExtendedTag)
					{
						if (_ExtendedTag.AlbumArtist != string.Empty)
						{
							// TPE2 carries AlbumArtist.
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TPE2"));
							byte[] l_AlbumArtist = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_ExtendedTag.AlbumArtist);

							if (prmEncodingIndex == 0 | prmEncodingIndex == 3)
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_AlbumArtist.Length + 1));
							}
							else
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_AlbumArtist.Length + 3));
							}

							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013

							switch (prmEncodingIndex)
							{
								case 0:
									l_TagInByteBuffer.Add((byte)0x00);
									break;
								case 1:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_LE);
									break;
								case 2:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_BE);
									break;
								case 3:
									l_TagInByteBuffer.Add((byte)0x03);
									break;
							}

							l_TagInByteBuffer.AddRange(l_AlbumArtist);
						}

						if (_ExtendedTag.Composer != string.Empty)
						{
							// TCOM carries Composer.
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TCOM"));
							byte[] l_Composer = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_ExtendedTag.Composer);

							if (prmEncodingIndex == 0 | prmEncodingIndex == 3)
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_Composer.Length + 1));
							}
							else
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_Composer.Length + 3));
							}

							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013

							switch (prmEncodingIndex)
							{
								case 0:
									l_TagInByteBuffer.Add((byte)0x00);
									break;
								case 1:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_LE);
									break;
								case 2:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_BE);
									break;
								case 3:
									l_TagInByteBuffer.Add((byte)0x03);
									break;
							}

							l_TagInByteBuffer.AddRange(l_Composer);
						}

						if (_ExtendedTag.Publisher != string.Empty)
						{
							// TPUB carries Publisher.
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TPUB"));
							byte[] l_Publisher = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_ExtendedTag.Publisher);

							if (prmEncodingIndex == 0 | prmEncodingIndex == 3)
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_Publisher.Length + 1));
							}
							else
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_Publisher.Length + 3));
							}

							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013

							switch (prmEncodingIndex)
							{
								case 0:
									l_TagInByteBuffer.Add((byte)0x00);
									break;
								case 1:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_LE);
									break;
								case 2:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_BE);
									break;
								case 3:
									l_TagInByteBuffer.Add((byte)0x03);
									break;
							}

							l_TagInByteBuffer.AddRange(l_Publisher);
						}

						if (_ExtendedTag.OriginalArtist != string.Empty)
						{
							// TOPE carries OriginalArtist.
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TOPE"));
							byte[] l_OriginalArtist = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_ExtendedTag.OriginalArtist);

							if (prmEncodingIndex == 0 | prmEncodingIndex == 3)
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_OriginalArtist.Length + 1));
							}
							else
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_OriginalArtist.Length + 3));
							}

							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013

							switch (prmEncodingIndex)
							{
								case 0:
									l_TagInByteBuffer.Add((byte)0x00);
									break;
								case 1:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_LE);
									break;
								case 2:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_BE);
									break;
								case 3:
									l_TagInByteBuffer.Add((byte)0x03);
									break;
							}

							l_TagInByteBuffer.AddRange(l_OriginalArtist);
						}

						if (_ExtendedTag.Copyright != string.Empty)
						{
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TCOP"));
							byte[] l_Copyright = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_ExtendedTag.Copyright);

							if (prmEncodingIndex == 0 | prmEncodingIndex == 3)
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_Copyright.Length + 1));
							}
							else
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_Copyright.Length + 3));
							}

							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013
							switch (prmEncodingIndex)
							{
								case 0:
									l_TagInByteBuffer.Add((byte)0x00);
									break;
								case 1:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_LE);
									break;
								case 2:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_BE);
									break;
								case 3:
									l_TagInByteBuffer.Add((byte)0x03);
									break;
							}

							l_TagInByteBuffer.AddRange(l_Copyright);
						}

						// WXXX again uses encoding byte 0 and the first encoding entry whatever
						// the index.
						if (_ExtendedTag.URL.Count > 0)
						{
							foreach (ID3v2URLItem l_URL in _ExtendedTag.URL)
							{
								l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("WXXX"));
								byte[] l_ShortDesc = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(l_URL.ShortDescription);
								byte[] l_URLAsBytes = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(l_URL.URL);

								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_ShortDesc.Length + l_URLAsBytes.Length + 1));

								l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013
								
								#region
								/*
								 
								   ID3v2 frame
									Frame Id   $xx xx xx
									Encoding   $xx 
									Description   $xx (xx) 
									URL     <text string>

								 */
								#endregion


								l_TagInByteBuffer.Add((byte)0x00);
								l_TagInByteBuffer.AddRange(l_ShortDesc);
								l_TagInByteBuffer.AddRange(l_URLAsBytes);
							}
						}

						// Disc and total combined as in the other versions.
						string l_Temp = _ExtendedTag.Disc;
						if (l_Temp != string.Empty)
						{
							if (_ExtendedTag.TotalDiscs != string.Empty)
							{
								l_Temp = string.Format("{0}/{1}", _ExtendedTag.Disc, _ExtendedTag.TotalDiscs);
							}

							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TPOS"));
							byte[] l_Disc = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(l_Temp);
							l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_Disc.Length + 1));
							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013
							l_TagInByteBuffer.Add((byte)0x00);
							l_TagInByteBuffer.AddRange(l_Disc);
						}

						if (_ExtendedTag.Encoded != string.Empty)
						{
							// TENC carries the Encoded field.
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TENC"));
							byte[] l_Encoded = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetBytes(_ExtendedTag.Encoded);

							if (prmEncodingIndex == 0 | prmEncodingIndex == 3)
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_Encoded.Length + 1));
							}
							else
							{
								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_Encoded.Length + 3));
							}

							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013

							switch (prmEncodingIndex)
							{
								case 0:
									l_TagInByteBuffer.Add((byte)0x00);
									break;
								case 1:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_LE);
									break;
								case 2:
									l_TagInByteBuffer.Add((byte)0x01);
									l_TagInByteBuffer.AddRange(ID3v2Properties.UnicodeBOOM_BE);
									break;
								case 3:
									l_TagInByteBuffer.Add((byte)0x03);
									break;
							}

							l_TagInByteBuffer.AddRange(l_Encoded);
						}

						// TBPM is plain text with encoding byte 0.
						if (_ExtendedTag.BPM != string.Empty)
						{
							l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("TBPM"));
							byte[] l_BPM = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(_ExtendedTag.BPM);

							l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_BPM.Length + 1));
							l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013
							l_TagInByteBuffer.Add((byte)0x00);
							l_TagInByteBuffer.AddRange(l_BPM);
						}

						// POPM: email bytes then the rating byte, sized as email plus 1.
						if (_ExtendedTag.Popularimeter.Count > 0)
						{
							foreach (ID3v2PopularimeterItem l_Popularimeter in _ExtendedTag.Popularimeter)
							{
								l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("POPM"));
								byte[] l_Email = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(l_Popularimeter.Email);

								l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_Email.Length + 1));
								l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013

								l_TagInByteBuffer.AddRange(l_Email);
								l_TagInByteBuffer.Add(l_Popularimeter.Rating);
							}
						}
					}

					// APIC for 2.4, laid out as in 2.3.
					if (prmWriteArtworkTag)
					{
						if (_ArtworkTag.Pictures.Count > 0)
						{
							foreach (ID3v2PictureItem l_PictureItem in _ArtworkTag.Pictures)
							{

								if (l_PictureItem.IsValid)
								{
									l_TagInByteBuffer.AddRange(System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes("APIC"));
									byte[] l_MIMEType = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(l_PictureItem.MIMEType);
									byte l_PictureType = l_PictureItem.ImageType;
									byte[] l_ShortDesc = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetBytes(l_PictureItem.ShortDescription);

									// Same size sum as 2.3: MIME, description and data plus 2.
									l_TagInByteBuffer.AddRange(ID3v2Properties.IntTo4BytesHeaderSize(l_MIMEType.Length + l_ShortDesc.Length + l_PictureItem.PictureData.Length + 2));
									l_TagInByteBuffer.AddRange(new byte[2]); //New 23-Oct-2013

									#region
									/*
									 
									ID3v2 frame:
									[2-5]
									3 Frame ID   $xx xx xx xx (four characters)
									[6-9]
									Size         $xx xx xx xx
									[10-11]
									Flags        $xx xx
									[12]
									Text encoding    $xx (ID3v2.3 or 4: 0 = ISO-8859-1, 1 = UTF-16)
									[13-24]
									MIME type        <text string> $00
									[25]
									Picture type     $xx
									[26-??]
									Description  <text string according to encoding> $00 (00)
									[27-]
									Picture data

									 JPEG = "JPG"
									 PNG  = "PNG"
									 
									 03/Front Cover
									 04/Back Cover
									 
									 */
									#endregion

									l_TagInByteBuffer.Add((byte)0x00);
									l_TagInByteBuffer.AddRange(l_MIMEType);
									l_TagInByteBuffer.Add(l_PictureType);
									l_TagInByteBuffer.AddRange(l_ShortDesc);
									l_TagInByteBuffer.AddRange(l_PictureItem.PictureData);
								}

							} // foreach (ID3v2PictureItem l_PictureItem in _ArtworkTag.Pictures)

						} // if (_ArtworkTag.Pictures.Count > 0)
						
					} // if (prmWriteArtworkTag)
					
				}
				
			}

			// Final sizing. A block longer than 2048 bytes is kept at its exact length, with
			// header size equal to length minus 10. Otherwise the header declares 2038 and the
			// buffer is 2048 bytes with the unused tail left zero; e.g. a 1500-byte build gets 548
			// bytes of padding. A build of exactly 2048 takes the padded branch with no padding.
			if (l_TagInByteBuffer.Count > 2048)
			{
				// The size excludes the 10-byte header and also the footer.
				byte[] l_TagSize = ID3v2Properties.IntTo4BytesHeaderSize(l_TagInByteBuffer.Count - 10);
				// Header bytes 6 to 9 get the size computed above.
				l_TagInByteBuffer[6] = l_TagSize[0];
				l_TagInByteBuffer[7] = l_TagSize[1];
				l_TagInByteBuffer[8] = l_TagSize[2];
				l_TagInByteBuffer[9] = l_TagSize[3];

				byte[] l_Buffer;

				// A footer is added only when the major byte at index 3 is 4 and prmWriteFooter is
				// set; it is written into the buffer's last 10 bytes and spells "3DI", version 4,
				// revision 0, then the updated flag byte and the same four size bytes as the
				// header.
				if (l_TagInByteBuffer[3] == 0x04 & prmWriteFooter)
				{
					//From start to the end of tag
					//10 bytes for header + tag itself 
					l_Buffer = new byte[l_TagInByteBuffer.Count + 10];

					//Set footer bit
					l_TagInByteBuffer[5] = (byte)(l_TagInByteBuffer[5] | 0x10);
					
					//Footer header
					l_Buffer[l_Buffer.Length - 10] = System.Convert.ToByte('3');
					// Together with the '3' before it, these give the footer identifier, the
					// header's "ID3" reversed.
					l_Buffer[l_Buffer.Length - 9] = System.Convert.ToByte('D');
					l_Buffer[l_Buffer.Length - 8] = System.Convert.ToByte('I');
					l_Buffer[l_Buffer.Length - 7] = 0x04;
					l_Buffer[l_Buffer.Length - 6] = 0x00;
					// Bit 4 (0x10) was set in the header's flag byte just above, so header and
					// footer both carry the footer bit.
					l_Buffer[l_Buffer.Length - 5] = l_TagInByteBuffer[5];
					l_Buffer[l_Buffer.Length - 4] = l_TagSize[0];
					l_Buffer[l_Buffer.Length - 3] = l_TagSize[1];
					l_Buffer[l_Buffer.Length - 2] = l_TagSize[2];
					l_Buffer[l_Buffer.Length - 1] = l_TagSize[3];
				}
				else
				{
					//Copy tag buffer
					l_Buffer = new byte[l_TagInByteBuffer.Count];
				}

				// CopyTo fills from index 0 and stops at the list length, so it does not reach the
				// footer in the last 10 bytes; the flag bit set in the list is part of the copy.
				l_TagInByteBuffer.CopyTo(l_Buffer);
				return l_Buffer;
			}
			else
			{
				// 2038 plus 10 header bytes is 2048, the padded size; HasTag on a file written
				// this way without a footer returns 2048, which lets Update take its in-place
				// path.
				byte[] l_TagSize = ID3v2Properties.IntTo4BytesHeaderSize(2038);
				l_TagInByteBuffer[6] = l_TagSize[0];
				l_TagInByteBuffer[7] = l_TagSize[1];
				l_TagInByteBuffer[8] = l_TagSize[2];
				l_TagInByteBuffer[9] = l_TagSize[3];

				byte[] l_Buffer;

				if (l_TagInByteBuffer[3] == 0x04 & prmWriteFooter)
				{
					//From start to the end of tag
					//10 bytes for header + tag itself 
					l_Buffer = new byte[2048 + 10];

					//Set footer bit
					l_TagInByteBuffer[5] = (byte)(l_TagInByteBuffer[5] | 0x10);
					
					//Footer header
					l_Buffer[l_Buffer.Length - 10] = System.Convert.ToByte('3');
					// Same footer layout as in the longer branch, placed at bytes 2048 to 2057.
					l_Buffer[l_Buffer.Length - 9] = System.Convert.ToByte('D');
					l_Buffer[l_Buffer.Length - 8] = System.Convert.ToByte('I');
					l_Buffer[l_Buffer.Length - 7] = 0x04;
					l_Buffer[l_Buffer.Length - 6] = 0x00;
					l_Buffer[l_Buffer.Length - 5] = l_TagInByteBuffer[5];
					l_Buffer[l_Buffer.Length - 4] = l_TagSize[0];
					l_Buffer[l_Buffer.Length - 3] = l_TagSize[1];
					l_Buffer[l_Buffer.Length - 2] = l_TagSize[2];
					l_Buffer[l_Buffer.Length - 1] = l_TagSize[3];
				}
				else
				{
					// No footer: 2048 bytes, zeros after the built content.
					l_Buffer = new byte[2048];
				}

				// The list holds at most 2048 bytes here, so it always fits ahead of any footer.
				l_TagInByteBuffer.CopyTo(l_Buffer);
				return l_Buffer;
			}
		}
		
		/// <summary>
		/// Puts a new tag in front of a file that has none: HasTag must return 0, otherwise it
		/// returns false with a message. The whole file is read into memory, the file is truncated
		/// to zero, and the tag is written followed by the original bytes. Returns true on success;
		/// an exception, including one thrown by TagToByteBuffer, is returned as prmErrorMessage.
		/// </summary>
		private bool Add(
			byte prmVersion,
			byte prmEncodingIndex,
			bool prmWriteMainTag,
			bool prmWriteExtendedTag,
			bool prmWriteArtworkTag,
			bool prmWriteFooter,
			out string prmErrorMessage)
		{
			bool isOk = false;
			prmErrorMessage = string.Empty;

			// HasTag also gives 0 when it cannot read the file, in which case the open below
			// raises the error that gets reported.
			int l_TagSize = HasTag(_FileInfo.FullName);

			if (l_TagSize == 0)
			{
				try
				{
					using (System.IO.FileStream l_FileStream = new System.IO.FileStream(_FileInfo.FullName, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite))
					{
						// The block is built before the file is touched, so a rejected encoding or
						// footer request throws here and leaves the file unchanged.
						byte[] l_TagBytesInBuffer = TagToByteBuffer(
							prmVersion,
							prmEncodingIndex,
							prmWriteMainTag,
							prmWriteExtendedTag,
							prmWriteArtworkTag,
							prmWriteFooter);

						//Read source file
						byte[] l_TmpBuffer = new byte[l_FileStream.Length];
						l_FileStream.Position = 0;
						l_FileStream.Read(l_TmpBuffer, 0, l_TmpBuffer.Length);

						//Set stream to 0 length
						l_FileStream.SetLength(0);

						//Write tags in ID3 structure
						l_FileStream.Position = 0;
						// After SetLength(0) the tag goes at offset 0 and the saved bytes follow,
						// so the new length is tag length plus old length; e.g. a 3,000,000-byte
						// file with a 2048-byte tag becomes 3,002,048 bytes.
						l_FileStream.Write(l_TagBytesInBuffer, 0, l_TagBytesInBuffer.Length);

						//Then write rest of the source file
						l_FileStream.Write(l_TmpBuffer, 0, l_TmpBuffer.Length);

						isOk = true;
					}
				}
				catch (System.Exception ex)
				{
					prmErrorMessage = string.Format("ID3v2.Add: {0}", ex.Message);
				}
			}
			else
			{
				prmErrorMessage = "ID3v2.Add: The file has already ID3v2";
			} // if (l_TagSize == 0)

			return isOk;
		}
		/// <summary>
		/// Removes the leading tag by keeping only the bytes after the HasTag length, which
		/// includes a version 4 footer. Returns false with a message when HasTag finds no tag;
		/// otherwise the remainder is read into memory and the file is rewritten from offset 0.
		/// </summary>
		public bool Delete(out string prmErrorMessage)
		{
			bool isOk = false;
			prmErrorMessage = string.Empty;

			int l_TagSize = HasTag(_FileInfo.FullName);

			if (l_TagSize > 0)
			{
				try
				{
					using (System.IO.FileStream l_FileStream = new System.IO.FileStream(_FileInfo.FullName, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite))
					{
						//Read source file after the tag
						//Get rid of ID3 structure
						int l_TmpBufferLengthNew = ((int)l_FileStream.Length - l_TagSize);
						byte[] l_TmpBufferNew = new byte[l_TmpBufferLengthNew];
						l_FileStream.Position = l_TagSize;
						l_FileStream.Read(l_TmpBufferNew, 0, l_TmpBufferNew.Length);

						//Set stream to 0 length
						l_FileStream.SetLength(0);

						//Then write rest of the source file
						l_FileStream.Write(l_TmpBufferNew, 0, l_TmpBufferNew.Length);

						isOk = true;
					}
				}
				catch (System.Exception ex)
				{
					prmErrorMessage = string.Format("ID3v2.Delete: {0}", ex.Message);
				}
			}
			else
			{
				prmErrorMessage = "ID3v2.Delete: The file has no ID3v2";
			}

			return isOk;
		}
		/// <summary>
		/// Replaces an existing tag and requires HasTag to be greater than 0. When the old block
		/// and the new one are both exactly 2048 bytes, the block is overwritten in place;
		/// otherwise the audio after the old tag is read into memory and the file is rewritten with
		/// the new block in front.
		/// </summary>
		private bool Update(
			byte prmVersion,
			byte prmEncodingIndex,
			bool prmWriteMainTag,
			bool prmWriteExtendedTag,
			bool prmWriteArtworkTag,
			bool prmWriteFooter,
			out string prmErrorMessage)
		{
			bool isOk = false;
			prmErrorMessage = string.Empty;

			int l_TagSize = HasTag(_FileInfo.FullName);

			if (l_TagSize > 0) //File has ID3v2
			{
				try
				{
					using (System.IO.FileStream l_FileStream = new System.IO.FileStream(_FileInfo.FullName, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite))
					{
						// Built before any write, so a failure in TagToByteBuffer leaves the file
						// unchanged.
						byte[] l_TagBytesInBuffer = TagToByteBuffer(
							prmVersion,
							prmEncodingIndex,
							prmWriteMainTag,
							prmWriteExtendedTag,
							prmWriteArtworkTag,
							prmWriteFooter);

						#region Performance New 23-Oct-2013
						// TagToByteBuffer never returns fewer than 2048 bytes, so this branch runs
						// only when the new block is exactly 2048 and HasTag measured the old one
						// at 2048 too; the audio stays where it is and the file length does not
						// change.
						if (l_TagSize == 2048 && l_TagBytesInBuffer.Length <= 2048)
						{
							//Set restricted zone to zero
							l_FileStream.Position = 0;

							// Zeroes the 2048-byte region before the new block is written over it.
							for (int i = 0; i < 2048; i++)
							{
								l_FileStream.WriteByte((byte)0);
							}

							//Write tags in ID3 structure
							l_FileStream.Position = 0;
							// The new block is the padded 2048-byte form, so it covers the whole
							// zeroed region.
							l_FileStream.Write(l_TagBytesInBuffer, 0, l_TagBytesInBuffer.Length);

							isOk = true;
						}
						else
						{
							#region Performance New 23-Oct-2013
							//Old size
							int l_TmpBufferLengthOld = ((int)l_FileStream.Length - l_TagSize);
							byte[] l_TmpBufferOld = new byte[l_TmpBufferLengthOld];
							l_FileStream.Position = l_TagSize;
							l_FileStream.Read(l_TmpBufferOld, 0, l_TmpBufferOld.Length);

							//Set stream to 0 length
							l_FileStream.SetLength(0);

							//Write tags in ID3 structure
							l_FileStream.Position = 0;
							l_FileStream.Write(l_TagBytesInBuffer, 0, l_TagBytesInBuffer.Length);

							//Then write rest of the source file
							l_FileStream.Write(l_TmpBufferOld, 0, l_TmpBufferOld.Length);

							isOk = true;
							#endregion
						} // if (l_TagSize == 2048 && l_TagBytesInBuffer.Length <= 2048)
						#endregion
					} // using (System.IO.FileStream l_FileStream = new System.IO.FileStream(_FileInfo.FullName, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite))
				}
				catch (System.Exception ex)
				{
					prmErrorMessage = string.Format("ID3v2.Update: {0}", ex.Message);
				}
			}
			else
			{
				prmErrorMessage = "ID3v2.Update: The file has no ID3v2";
			}

			return isOk;
		}
		/// <summary>
		/// Public entry point for writing: uses Update when HasTag reports an existing tag and Add
		/// otherwise, passing every option through. The parameters choose the major version (2, 3
		/// or 4), the index into ID3v2Properties.Encodings, which tag objects to write, and whether
		/// a version 4 footer is appended.
		/// </summary>
		public bool Save(
			byte prmVersion,
			byte prmEncodingIndex,
			bool prmWriteMainTag,
			bool prmWriteExtendedTag,
			bool prmWriteArtworkTag,
			bool prmWriteFooter,
			out string prmErrorMessage)
		{
			bool isOk = false;
			prmErrorMessage = string.Empty;

			// HasTag runs again inside Update or Add, so the file is probed twice per save.
			int l_TagSize = HasTag(_FileInfo.FullName);

			if (l_TagSize > 0)
			{
				isOk = Update(
					prmVersion,
					prmEncodingIndex,
					prmWriteMainTag,
					prmWriteExtendedTag,
					prmWriteArtworkTag,
					prmWriteFooter,
					out prmErrorMessage);
			}
			else
			{
				isOk = Add(
					prmVersion,
					prmEncodingIndex,
					prmWriteMainTag,
					prmWriteExtendedTag,
					prmWriteArtworkTag,
					prmWriteFooter,
					out prmErrorMessage);
			}

			return isOk;
		}

		#endregion
	}
}
