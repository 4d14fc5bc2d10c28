/*
 * Reads an Ogg Vorbis file's header pages and keeps what they hold: the identification header, the
 * comment list and vendor string, the raw setup packet and, on request, every byte from the first
 * audio page to the end of the file. The constructor does all the work in one pass. It reads the
 * first page and checks it, collects the pages that carry the comment and setup packets, parses
 * the comments, then scans backward from the end of the file for the last page to work out the
 * duration. Any failure is caught and returned as a message instead of thrown. ToByteArray
 * reverses the process: it rebuilds the header pages from the stored comments and setup data and
 * appends the kept audio bytes unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using weldaniaOGGVorbis;

namespace weldaniaFormats
{
  /// <summary>
  /// Fields are filled in the order the constructor reaches them, so after a failure the later ones
  /// keep their defaults (null or TimeSpan.Zero).
  /// </summary>
  [Serializable]
  public class OGGVorbis
  {
    private FileInfo _FileInfo;

    // OGG Page Header Stream Structure
    private OGGVorbisPage _PageIdentifcation;

    // OGG Vorbis Block Stream Structure
    private OGGVorbisIdentification _Identification;
    private OGGVorbisComments _VorbisComments;

    // OGG Page Header Stream Structure
    private OGGVorbisPage _PageLast;

    private TimeSpan _Duration;

    public FileInfo FileInfo { get { return _FileInfo; } }
    public OGGVorbisPage PageIdentification { get { return _PageIdentifcation; } }
    public OGGVorbisIdentification Identification { get { return _Identification; } }
    public OGGVorbisComments VorbisComments { get { return _VorbisComments; } }
    public OGGVorbisPage PageLast { get { return _PageLast; } }
    public TimeSpan Duration { get { return _Duration; } }

    /// <summary>
    /// Set only when the constructor is asked to read audio data and an audio page is found;
    /// otherwise it stays null.
    /// </summary>
    private byte[] _RawAudioData;
    /// <summary>
    /// The setup packet starting at its 0x05 type byte, cut from the comment and setup pages at the
    /// end of the comment packet.
    /// </summary>
    private byte[] _RawSetupData;

    /// <summary>
    /// Writes the identification page back unchanged, then the comment and setup packets
    /// repaginated under fresh segment tables, then the stored audio bytes. The result is correct
    /// only after a successful constructor run with audio data read, since every field used here
    /// must be set.
    /// </summary>
    private byte[] ToByteArray()
    {
      List<byte> _RawData = new List<byte>();

      #region Page 0/Page Identification

      _RawData.AddRange(_PageIdentifcation.RawHeader);
      _RawData.AddRange(_PageIdentifcation.RawLogicalStream);

      #endregion

      #region Page 1/Page Comment/Page Setup

      var _RawCommentBytes = _VorbisComments.ToByteArray();
      var _CommentSegmentTable = new List<byte>();
      // Ogg lacing: a packet of length n is written as n/255 values of 255 followed by n%255. For
      // example, a 600-byte comment packet gives 255, 255, 90.
      var _CommentSegmentTable_V255Count = _RawCommentBytes.Length / 255;
      var _CommentSegmentTable_V000Mod = _RawCommentBytes.Length % 255;
      var _SegmentTableCount = 0;

      for (_SegmentTableCount = 0; _SegmentTableCount < _CommentSegmentTable_V255Count; _SegmentTableCount++)
      {
        _CommentSegmentTable.Add(255);
      }

      // The closing value below 255 ends the packet; it is 0 when the length is an exact multiple
      // of 255.
      _CommentSegmentTable.Add((byte)_CommentSegmentTable_V000Mod);

      // The setup packet is laced the same way and appended to the same table, so one table
      // describes both packets back to back.
      var _SetupSegmentTable_V255Count = _RawSetupData.Length / 255;
      var _SetupSegmentTable_V000Mod = _RawSetupData.Length % 255;

      for (_SegmentTableCount = 0; _SegmentTableCount < _SetupSegmentTable_V255Count; _SegmentTableCount++)
      {
        _CommentSegmentTable.Add(255);
      }

      _CommentSegmentTable.Add((byte)_SetupSegmentTable_V000Mod);

      var _SegmentTablePerPage = new List<OGGVorbisSegmentTableItem>();

      // A page's segment table holds at most 255 lacing values, so the combined table is cut into
      // full 255-entry chunks plus one shorter remainder chunk, one chunk per page.
      var _SegmentTable_V255Count = _CommentSegmentTable.Count / 255;
      var _SegmentTable_V000Mod = _CommentSegmentTable.Count % 255;

      for (_SegmentTableCount = 0; _SegmentTableCount < _SegmentTable_V255Count; _SegmentTableCount++)
      {
        byte[] _SegmentTable = new byte[255];
        _CommentSegmentTable.CopyTo(_SegmentTableCount * 255, _SegmentTable, 0, _SegmentTable.Length);
        _SegmentTablePerPage.Add(new OGGVorbisSegmentTableItem(_SegmentTable));
      }

      // The remainder chunk is skipped when the table length is an exact multiple of 255, so no
      // empty page is produced.
      if (_SegmentTable_V000Mod > 0)
      {
        var _SegmentTable = new byte[_SegmentTable_V000Mod];
        _CommentSegmentTable.CopyTo(_CommentSegmentTable.Count - _SegmentTable_V000Mod, _SegmentTable, 0, _SegmentTable.Length);
        _SegmentTablePerPage.Add(new OGGVorbisSegmentTableItem(_SegmentTable));
      }

      var _Page1Or2Pages = new List<OGGVorbisPage>();

      //Page 1 & 2
      var _RawCommentAndSetup = new MemoryStream();
      _RawCommentAndSetup.Write(_RawCommentBytes, 0, _RawCommentBytes.Length);
      _RawCommentAndSetup.Write(_RawSetupData, 0, _RawSetupData.Length);
      // Rewinds so that each page below takes its payload bytes in order from the start of the
      // combined comment and setup data.
      _RawCommentAndSetup.Position = 0;

      // Sequence numbering starts at 1 because the identification page written above is page 0.
      uint _PageSequenceNumber = 1;

      foreach (var _SegmentTable in _SegmentTablePerPage)
      {
        var _Raw = new byte[_SegmentTable.ToUInt32()];
        _RawCommentAndSetup.Read(_Raw, 0, _Raw.Length);

        // Each new page reuses the identification page's serial number, so every rebuilt page
        // belongs to the same logical stream.
        _Page1Or2Pages.Add(new OGGVorbisPage(_Raw, _PageIdentifcation.BitStreamSerialNumber, _PageSequenceNumber, _SegmentTable.SegmentTable));

        _PageSequenceNumber++;
      }

      foreach (var _Page in _Page1Or2Pages)
      {
        _RawData.AddRange(_Page.RawHeader);
        _RawData.AddRange(_Page.RawLogicalStream);
      }
      #endregion

      #region AudioData
      // The audio pages are appended as they were read, with no change to their own sequence
      // numbers.
      _RawData.AddRange(_RawAudioData);
      #endregion

      return _RawData.ToArray();
    }

    /// <summary>
    /// On success prmErrorMessage is empty. On any failure it holds the exception message and the
    /// object is still constructed with only part of its state set. prmReadAudioData decides
    /// whether the audio pages are copied into memory.
    /// </summary>
    public OGGVorbis(string prmFilePath, bool prmReadAudioData, out string prmErrorMessage)
    {
      prmErrorMessage = string.Empty;

      try
      {
        // Current File
        _FileInfo = new FileInfo(prmFilePath);

        using (FileStream objFileStream = new FileStream(_FileInfo.FullName, FileMode.Open, FileAccess.Read))
        {
          // Minimum file
          if (objFileStream.Length > 58)
          {

            // Get Page Identification Header

            byte[] objRawOggPage0 = new byte[58];
            // 58 bytes is one 27-byte page header, one lacing byte and the 30-byte Vorbis
            // identification packet, which is the layout of the first page of a Vorbis stream.
            objFileStream.Read(objRawOggPage0, 0, objRawOggPage0.Length);

            _PageIdentifcation = new OGGVorbisPage(objRawOggPage0);

            // Check validity of Vorbis BitStream id (\x01vorbis)
            if (_PageIdentifcation.RawLogicalStream[0] == 0x01 &&
                _PageIdentifcation.RawLogicalStream[1] == 0x76 &&
                _PageIdentifcation.RawLogicalStream[2] == 0x6F &&
                _PageIdentifcation.RawLogicalStream[3] == 0x72 &&
                _PageIdentifcation.RawLogicalStream[4] == 0x62 &&
                _PageIdentifcation.RawLogicalStream[5] == 0x69 &&
                _PageIdentifcation.RawLogicalStream[6] == 0x73
               )
            {

              // Get Vorbis BitStream header

              _Identification = new OGGVorbisIdentification(_PageIdentifcation.RawLogicalStream);

              // Fetching Pages with valid
              #region Comment & Setup

              var _PageData = new List<OGGVorbisPage>();
              // Lacing values below 255 in the pages taken so far: each one ends a packet.
              int _HeaderPacketsEnded = 0;

              // The scan continues only while more than 27 bytes remain after the current
              // position, enough for a full page header.
              while (objFileStream.Position + 27 < objFileStream.Length)
              {

                byte[] _PageOggS = new byte[4];
                objFileStream.Read(_PageOggS, 0, _PageOggS.Length);

                // Oggs page 1 
                if (Encoding.ASCII.GetString(_PageOggS) == "OggS")
                {

                  // The page start is remembered so the whole page, header included, can be read
                  // again once its length is known.
                  long _RawAbsolutePageStart = objFileStream.Position - 4;

                  // Skips the rest of the fixed header after "OggS" (version, header type, granule
                  // position, serial, sequence number, checksum) to reach the segment count at
                  // offset 26.
                  objFileStream.Position += 22;

                  byte _PageSegmentValue = (byte)objFileStream.ReadByte();
                  byte[] _PageSegments = new byte[_PageSegmentValue];
                  objFileStream.Read(_PageSegments, 0, _PageSegments.Length);

                  // Page length is the 27-byte header, plus one byte per lacing value, plus the
                  // sum of the lacing values. For example, lacing 255 and 10 give 27 + 2 + 265 =
                  // 294 bytes.
                  int _SegmentLength = 27 + _PageSegments.Length;

                  for (int i = 0; i < _PageSegments.Length; i++)
                  {
                    _SegmentLength += _PageSegments[i];
                  }

                  objFileStream.Position = _RawAbsolutePageStart;

                  // Get whole Vorbis comments page
                  var _RawCommentPage = new byte[_SegmentLength];
                  objFileStream.Read(_RawCommentPage, 0, _RawCommentPage.Length);
                  var _Page = new OGGVorbisPage(_RawCommentPage);

                  // Pages with sequence 1, pages that continue the packet from the previous page,
                  // and pages before both the comment and setup packets have ended belong to those
                  // packets. The first page that is none of these is treated as the start of audio.
                  if (_Page.PageSequenceNumber == 1 ||
                      _Page.ContinuedPreviousPage ||
                      _HeaderPacketsEnded < 2)
                  {
                    // Include only data containg pages
                    _PageData.Add(_Page);
                    foreach (byte _Lacing in _Page.SegmentTable)
                    {
                      if (_Lacing < 255)
                        _HeaderPacketsEnded++;
                    }
                  }
                  else
                  {
                    // We are LIVE
                    objFileStream.Position = _RawAbsolutePageStart;

                    if (prmReadAudioData == true)
                    {
                      // Copies everything from the start of the first audio page to the end of the
                      // file, including any later pages.
                      _RawAudioData = new byte[objFileStream.Length - objFileStream.Position];
                      objFileStream.Read(_RawAudioData, 0, _RawAudioData.Length);
                    }

                    break;
                  }
                }
                else
                {
                  // Reading 4 bytes and stepping back 3 moves the search forward one byte at a
                  // time until "OggS" is found.
                  objFileStream.Position -= 3;
                }
              }

              #endregion

              // Check Comment & Setup
              if (_PageData.Count > 0 &&
                  _PageData[0].RawLogicalStream[0] == 0x03 &&
                  _PageData[0].RawLogicalStream[1] == 0x76 &&
                  _PageData[0].RawLogicalStream[2] == 0x6F &&
                  _PageData[0].RawLogicalStream[3] == 0x72 &&
                  _PageData[0].RawLogicalStream[4] == 0x62 &&
                  _PageData[0].RawLogicalStream[5] == 0x69 &&
                  _PageData[0].RawLogicalStream[6] == 0x73
                 )
              {

                #region Comment

                // Get LogicalStreams length
                var _MemoLStream = new MemoryStream();
                var _SegTable = new List<byte>();

                // Payloads are joined in page order, so a packet that spans pages becomes
                // contiguous, and the lacing values are joined to match.
                foreach (var _Page in _PageData)
                {
                  _SegTable.AddRange(_Page.SegmentTable);
                  _MemoLStream.Write(_Page.RawLogicalStream, 0, _Page.RawLogicalStream.Length);
                }

                long _SetupDataOffset = 0;

                // Adds lacing values up to and including the first one below 255. That total is
                // the comment packet's length and so the offset of the setup packet. For example,
                // 255, 255, 90 gives 600.
                for (int i = 0; i < _SegTable.Count; i++)
                {
                  if (_SegTable[i] == 255)
                    _SetupDataOffset += _SegTable[i];
                  else
                  {
                    _SetupDataOffset += _SegTable[i];
                    break;
                  }
                }

                _MemoLStream.Position = 0;

                #region _PacketType

                // The packet type byte and the signature were already checked above, so both are
                // read only to advance the position.
                _MemoLStream.ReadByte();

                #endregion

                #region _PacketSignature

                byte[] _PacketSignature = new byte[6];
                _MemoLStream.Read(_PacketSignature, 0, _PacketSignature.Length);

                #endregion

                #region _VendorLength

                byte[] _RawVendorLength = new byte[4];
                _MemoLStream.Read(_RawVendorLength, 0, _RawVendorLength.Length);

                // BitConverter reads this length in the platform's byte order.
                uint _VendorLength = BitConverter.ToUInt32(_RawVendorLength, 0);

                // The length cannot exceed the bytes left, so a corrupt value stops parsing before
                // it can cause an oversized allocation.
                if (_VendorLength > _MemoLStream.Length - _MemoLStream.Position)
                {
                  throw new Exception("OGGVorbis: Invalid Vendor Length");
                }

                #endregion

                #region _VendorString

                byte[] _RawVendorString = new byte[_VendorLength];
                _MemoLStream.Read(_RawVendorString, 0, _RawVendorString.Length);

                string _Vendor = Encoding.UTF8.GetString(_RawVendorString);

                #endregion

                #region _UserCommentListLength

                byte[] _RawUserCommentListLength = new byte[4];
                _MemoLStream.Read(_RawUserCommentListLength, 0, _RawUserCommentListLength.Length);

                uint _UserCommentListLength = BitConverter.ToUInt32(_RawUserCommentListLength, 0);

                // Each comment needs at least its 4-byte length prefix, so the count cannot exceed
                // the remaining bytes divided by 4.
                if (_UserCommentListLength > (_MemoLStream.Length - _MemoLStream.Position) / 4)
                {
                  throw new Exception("OGGVorbis: Invalid User Comment List Length");
                }

                #endregion

                #region _UserComments

                List<OGGVorbisCommentItem> _CommentItems = new List<OGGVorbisCommentItem>();

                for (int i = 0; i < _UserCommentListLength; i++)
                {
                  byte[] _RawUserComment = new byte[4];
                  _MemoLStream.Read(_RawUserComment, 0, _RawUserComment.Length);

                  uint _UserCommentLength = BitConverter.ToUInt32(_RawUserComment, 0);

                  // Each comment length is checked against the bytes left, in the same way as the
                  // vendor length.
                  if (_UserCommentLength > _MemoLStream.Length - _MemoLStream.Position)
                  {
                    throw new Exception("OGGVorbis: Invalid User Comment Length");
                  }

                  byte[] _RawUserCommentString = new byte[_UserCommentLength];
                  _MemoLStream.Read(_RawUserCommentString, 0, _RawUserCommentString.Length);
                  string _UserComment = Encoding.UTF8.GetString(_RawUserCommentString);

                  _CommentItems.Add(new OGGVorbisCommentItem(_UserComment));
                }

                #endregion

                #region _FramingFlag

                _MemoLStream.ReadByte(); // Should be 1

                #endregion

                // Save Comments
                _VorbisComments = new OGGVorbisComments(_CommentItems, _Vendor);

                // Read setup data
                _MemoLStream.Position = _SetupDataOffset;

                // Setup data is everything in the collected pages after the comment packet. If
                // nothing is left there, the file is rejected.
                long _SetupDataLength = _MemoLStream.Length - _SetupDataOffset;
                if (_SetupDataLength > 0)
                {
                  _RawSetupData = new byte[_SetupDataLength];
                  _MemoLStream.Read(_RawSetupData, 0, _RawSetupData.Length);

                  // The setup packet must begin with type 5 and the same six signature bytes.
                  if (_RawSetupData[0] != 0x05 ||
                      _RawSetupData[1] != 0x76 ||
                      _RawSetupData[2] != 0x6F ||
                      _RawSetupData[3] != 0x72 ||
                      _RawSetupData[4] != 0x62 ||
                      _RawSetupData[5] != 0x69 ||
                      _RawSetupData[6] != 0x73)
                  {
                    throw new Exception("OGGVorbis: Invalid Setup Header");
                  }
                }
                else
                {
                  throw new Exception("OGGVorbis: Cannot find 0x05 Setup Header");
                }
                #endregion
              }
              else
              {
                throw new Exception("OGGVorbis: Invalid Comments Page");
              }

              // Search for last valid page
              objFileStream.Position = objFileStream.Length - 27;

              while (objFileStream.Position > 0)
              {
                byte[] objPageOggS = new byte[4];
                objFileStream.Read(objPageOggS, 0, objPageOggS.Length);

                // Oggs page 1 
                if (Encoding.ASCII.GetString(objPageOggS) == "OggS")
                {

                  long _RawAbsolutePageStart = objFileStream.Position - 4;

                  objFileStream.Position += 22;

                  // Read as an int here, but it holds the same one-byte segment count as in the
                  // forward scan.
                  int _PageSegmentValue = objFileStream.ReadByte();
                  byte[] _PageSegments = new byte[_PageSegmentValue];
                  objFileStream.Read(_PageSegments, 0, _PageSegments.Length);

                  int _SegmentLength = 27 + _PageSegments.Length;

                  for (int i = 0; i < _PageSegments.Length; i++)
                  {
                    _SegmentLength += _PageSegments[i];
                  }

                  objFileStream.Position = _RawAbsolutePageStart;

                  // Get whole last page
                  var _RawLastPage = new byte[_SegmentLength];
                  objFileStream.Read(_RawLastPage, 0, _RawLastPage.Length);

                  _PageLast = new OGGVorbisPage(_RawLastPage);


                  // The last page's granule position divided by the identification header's sample
                  // rate gives seconds. For example, 441000 at 44100 gives 10.
                  double _DurationInSeconds = _PageLast.GranulePosition / _Identification.SampleRate;
                  _Duration = TimeSpan.FromSeconds(_DurationInSeconds);

                  break;
                }
                else
                {
                  // Reading 4 bytes then stepping back 5 moves the search one byte toward the
                  // start of the file. The loop ends without a result if position 0 is reached.
                  objFileStream.Position -= 5;
                }
              }
            }
            else
            {
              throw new Exception("OGGVorbis: Invalid _PageIdentification");
            }
          }
          else
          {
            throw new Exception("OGGVorbis: File too short < objFileStream.Length = 58");
          }

        }



      }
      catch (Exception ex)
      {
        // Explicit validation failures and I/O errors all end here. Fields already set keep their
        // values and later ones stay unset.
        prmErrorMessage = ex.Message;
      }


    }
  }
}
