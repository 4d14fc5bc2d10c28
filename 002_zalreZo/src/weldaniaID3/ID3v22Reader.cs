/*
 * Reads ID3v2.2 frames from a raw frame buffer and builds three tag objects from them: main
 * fields, extended fields and pictures. Each Get method makes two passes. The first pass scans the
 * buffer byte by byte for a three-byte identifier from that method's own list, reads the
 * three-byte big-endian size and copies the frame body into an ID3v2FrameItem. The second pass
 * decodes each collected item into the matching tag property. The main and extended scans remove a
 * non-repeatable identifier from the instance's list once it is found, so a second call on the
 * same reader skips identifiers that were already taken.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace weldaniaID3
{
    public class ID3v22Reader
    {
        /// <summary>
        /// Searched by GetMainTag. Every entry except COM is removed after its first match, so this
        /// list shrinks as frames are found and only COM can be collected more than once.
        /// </summary>
        public List<String> _ListMainTagFrames = new List<String>()
        {
            "TT2", "TP1", "TAL", "TYE", "COM", "TCO", "TRK"
        };

        /// <summary>
        /// Searched by GetExtendedTag. Every entry except WXX is removed after its first match, so
        /// only WXX frames can be collected repeatedly.
        /// </summary>
        public List<String> _ListExtendedTagFrames = new List<String>()
        {
            "TP2", "TCM", "TPB", "TOA", "TCR", "WXX", "TPA", "TEN", "TBP", "POP"
        };

        /// <summary>
        /// PIC is never removed from this list, so every PIC frame the scan reaches is collected.
        /// </summary>
        public List<String> _ListArtworkTagFrames = new List<String>()
        {
            "PIC"
        };

        /// <summary>
        /// Shared by all three Get methods. The code treats a frame as a 3-byte identifier, then a
        /// 3-byte big-endian body size, then that many body bytes.
        /// </summary>
        private List<byte> _ListFrameBuffer;

        /// <summary>
        /// Keeps a reference to the caller's list, so all three Get methods read whatever the list
        /// holds at the time of the call.
        /// </summary>
        public ID3v22Reader(List<byte> prmListFrameBuffer)
        {
            _ListFrameBuffer = prmListFrameBuffer;
        }

        /// <summary>
        /// Fields whose frame is missing, or whose decoding throws, keep the value a new
        /// ID3v2MainTag starts with.
        /// </summary>
        public ID3v2MainTag GetMainTag()
        {
            ID3v2MainTag Tag = new ID3v2MainTag();
            List<ID3v2FrameItem> ListID3v2FrameItem = new List<ID3v2FrameItem>();

            // After a frame is taken, i is advanced by the body size and then by one more from
            // i++. For a frame at i = 10 with size 20 (header 10..15, body 16..35), scanning
            // resumes at 31, so the last bytes of the body are scanned again before the next
            // header at 36.
            for (int i = 0; i < _ListFrameBuffer.Count; i++)
            {
                // Cheap first-byte filter: only a byte equal to one of these values is decoded as
                // a candidate identifier. Count > i + 6 guarantees the six header bytes i..i+5 can
                // be copied.
                if ((_ListFrameBuffer[i] == 0x54 || _ListFrameBuffer[i] == 0x43) && _ListFrameBuffer.Count > i + 6)
                {
                    byte[] Identifier = new byte[3];
                    _ListFrameBuffer.CopyTo(i, Identifier, 0, 3);
                    // Identifiers are always decoded with entry 0 of ID3v2Properties.Encodings,
                    // whatever encoding the frame body uses.
                    string StrIdentifier = Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetString(Identifier);
                    
                    foreach (string _MainTagFrame in _ListMainTagFrames)
                    {
                        if (_MainTagFrame == StrIdentifier)
                        {
                            byte[] Length = new byte[3];
                            _ListFrameBuffer.CopyTo(i + 3, Length, 0, 3);

                            // Big-endian 24-bit size. For example, bytes 00 01 02 give (0 << 16) |
                            // (1 << 8) | 2 = 258.
                            int IntLength = (Length[0] << 16) | (Length[1] << 8) | (Length[2]);
                            // A zero-size frame is not collected, and scanning goes on at the next
                            // byte.
                            if (IntLength > 0)
                            {
                                // A body running past the end of the buffer is ignored. The
                                // identifier stays in the list, so a later match can still be
                                // taken.
                                if (_ListFrameBuffer.Count >= i + 6 + IntLength)
                                {
                                    byte[] RawData = new byte[IntLength];
                                    _ListFrameBuffer.CopyTo(i + 6, RawData, 0, RawData.Length);
                                    // Flags are passed as 0 because this header layout has no
                                    // flags field.
                                    ListID3v2FrameItem.Add(new ID3v2FrameItem(StrIdentifier, IntLength, 0, RawData));

                                    // COM stays in the list so that several comment frames are all
                                    // collected. Any other identifier is taken only at its first
                                    // occurrence.
                                    if (StrIdentifier != "COM")
                                    {
                                        _ListMainTagFrames.Remove(StrIdentifier);
                                    }
                                    i = i + IntLength;
                                    // The break is required: the list may have just been modified,
                                    // and continuing the foreach over it would throw on the next
                                    // step of the enumeration.
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Each frame is decoded inside its own try, so an exception in one frame skips only
            // that frame and leaves the rest of the tag intact.
            foreach (ID3v2FrameItem FrameItem in ListID3v2FrameItem)
            {
                try
                {
                    switch (FrameItem.Identifier)
                    {
                        case "TT2":
                            // An encoding byte of 1 selects entry 1 of ID3v2Properties.Encodings,
                            // and any other value selects entry 0. The variable is declared here
                            // but is in scope for the whole switch, so the later cases only assign
                            // it.
                            byte Encodings = 0;
                            if (FrameItem.RawData[0] == 1)
                            {
                                Encodings = 1;
                            }
                            // Decodes the Size - 1 bytes after the encoding byte, where Size
                            // equals the body length. A one-byte body gives an empty string.
                            Tag.Title = Encoding.GetEncoding(ID3v2Properties.Encodings[Encodings]).GetString(FrameItem.RawData, 1, FrameItem.Size - 1);
                            Tag.Title = weldaniaGlobal.Global.RemoveNullChar(Tag.Title);
                            break;

                        case "TP1":
                            Encodings = 0;
                            if (FrameItem.RawData[0] == 1)
                            {
                                Encodings = 1;
                            }
                            Tag.Artist = Encoding.GetEncoding(ID3v2Properties.Encodings[Encodings]).GetString(FrameItem.RawData, 1, FrameItem.Size - 1);
                            Tag.Artist = weldaniaGlobal.Global.RemoveNullChar(Tag.Artist);
                            break;

                        case "TAL":
                            Encodings = 0;
                            if (FrameItem.RawData[0] == 1)
                            {
                                Encodings = 1;
                            }
                            Tag.Album = Encoding.GetEncoding(ID3v2Properties.Encodings[Encodings]).GetString(FrameItem.RawData, 1, FrameItem.Size - 1);
                            Tag.Album = weldaniaGlobal.Global.RemoveNullChar(Tag.Album);
                            break;

                        case "TYE":
                            Encodings = 0;
                            if (FrameItem.RawData[0] == 1)
                            {
                                Encodings = 1;
                            }
                            Tag.Year = Encoding.GetEncoding(ID3v2Properties.Encodings[Encodings]).GetString(FrameItem.RawData, 1, FrameItem.Size - 1);
                            Tag.Year = weldaniaGlobal.Global.RemoveNullChar(Tag.Year);
                            break;

                        case "COM":
                            Encodings = 0;
                            if (FrameItem.RawData[0] == 1)
                            {
                                Encodings = 1;
                            }
                            // Only the bytes after the encoding byte are copied. The chosen
                            // encoding index goes to ID3v2CommentItem along with them, and every
                            // COM frame adds another entry.
                            byte[] ByteArrayComment = new byte[FrameItem.RawData.Length - 1];
                            Array.Copy(FrameItem.RawData, 1, ByteArrayComment, 0, ByteArrayComment.Length);
                            Tag.Comment.Add(new ID3v2CommentItem(ByteArrayComment, Encodings));
                            break;

                        case "TCO":
                            Encodings = 0;
                            if (FrameItem.RawData[0] == 1)
                            {
                                Encodings = 1;
                            }
                            Tag.Genre = Encoding.GetEncoding(ID3v2Properties.Encodings[Encodings]).GetString(FrameItem.RawData, 1, FrameItem.Size - 1);
                            Tag.Genre = weldaniaGlobal.Global.RemoveNullChar(Tag.Genre);

                            // A numeric reference is replaced by its table name. For "(17)Rock",
                            // the opening parenthesis is removed, everything from the closing one
                            // onward is cut, and this leaves "17". The whole Genre becomes
                            // Genres[17], and the trailing text is dropped.
                            if (Tag.Genre.Length > 0 && Tag.Genre[0] == '(' && Tag.Genre.IndexOf(')') > 0)
                            {
                                string GenreID = Tag.Genre;
                                GenreID = GenreID.Remove(0, 1);
                                GenreID = GenreID.Remove(GenreID.IndexOf(')'));
                                try
                                {
                                    // byte.Parse throws on non-digits or on values above 255. The
                                    // catch then keeps the decoded text unchanged.
                                    byte GenreIDByte = byte.Parse(GenreID);
                                    // A number beyond the end of the ID3v1 genre table also leaves
                                    // the decoded text as it was.
                                    if (GenreIDByte < ID3v1Properties.Genres.Length)
                                    {
                                        Tag.Genre = ID3v1Properties.Genres[GenreIDByte];
                                    }
                                }
                                catch { }
                            }
                            break;

                        case "TRK":
                            Encodings = 0;
                            if (FrameItem.RawData[0] == 1)
                            {
                                Encodings = 1;
                            }
                            Tag.TrackNumber = Encoding.GetEncoding(ID3v2Properties.Encodings[Encodings]).GetString(FrameItem.RawData, 1, FrameItem.Size - 1);
                            Tag.TrackNumber = weldaniaGlobal.Global.RemoveNullChar(Tag.TrackNumber);

                            // IndexOf > 0 requires at least one character before the slash. For
                            // "03/12", TrackNumber becomes "3" and TotalTracks becomes "12",
                            // because each part is round-tripped through an int.
                            if (Tag.TrackNumber.IndexOf('/') > 0)
                            {
                                string[] StrTrackNumber = Tag.TrackNumber.Split(new char[] { '/' }, 2);
                                if (StrTrackNumber.Length == 2)
                                {
                                    try
                                    {
                                        // Both parts are parsed before either field is assigned.
                                        // If one part fails, as with "3/12/x", where the second
                                        // part is "12/x", the raw text is kept and TotalTracks is
                                        // not set.
                                        int IntTrackNumber = Int32.Parse(StrTrackNumber[0]);
                                        int IntTotalTracks = Int32.Parse(StrTrackNumber[1]);
                                        Tag.TrackNumber = IntTrackNumber.ToString();
                                        Tag.TotalTracks = IntTotalTracks.ToString();
                                    }
                                    catch { }
                                }
                            }
                            break;
                    }
                }
                catch { }
            }
            return Tag;
        }

        /// <summary>
        /// Builds the extended tag with the same two passes as GetMainTag, using
        /// _ListExtendedTagFrames and its own first-byte filter.
        /// </summary>
        public ID3v2ExtendedTag GetExtendedTag()
        {
            ID3v2ExtendedTag Tag = new ID3v2ExtendedTag();
            List<ID3v2FrameItem> ListID3v2FrameItem = new List<ID3v2FrameItem>();

            for (int i = 0; i < _ListFrameBuffer.Count; i++)
            {
                // First-byte filter for the extended identifiers, together with the same six-byte
                // header bound as in GetMainTag.
                if ((_ListFrameBuffer[i] == 0x54 || _ListFrameBuffer[i] == 0x57 || _ListFrameBuffer[i] == 0x50) && _ListFrameBuffer.Count > i + 6)
                {
                    byte[] Identifier = new byte[3];
                    _ListFrameBuffer.CopyTo(i, Identifier, 0, 3);
                    string StrIdentifier = Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetString(Identifier);
                    
                    foreach (string _ExtendedTagFrame in _ListExtendedTagFrames)
                    {
                        if (_ExtendedTagFrame == StrIdentifier)
                        {
                            byte[] Length = new byte[3];
                            _ListFrameBuffer.CopyTo(i + 3, Length, 0, 3);

                            int IntLength = (Length[0] << 16) | (Length[1] << 8) | (Length[2]);
                            if (IntLength > 0)
                            {
                                if (_ListFrameBuffer.Count >= i + 6 + IntLength)
                                {
                                    byte[] RawData = new byte[IntLength];
                                    _ListFrameBuffer.CopyTo(i + 6, RawData, 0, IntLength);
                                    ListID3v2FrameItem.Add(new ID3v2FrameItem(StrIdentifier, IntLength, 0, RawData));

                                    // WXX stays in the list so that several URL frames are
                                    // collected. The other extended identifiers are taken only
                                    // once.
                                    if (StrIdentifier != "WXX")
                                    {
                                        _ListExtendedTagFrames.Remove(StrIdentifier);
                                    }
                                    i = i + IntLength; //Başlık dışındakiler atlanır
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // As in GetMainTag, a failure while decoding one frame skips only that frame.
            foreach (ID3v2FrameItem FrameItem in ListID3v2FrameItem)
            {
                try
                {
                    switch (FrameItem.Identifier)
                    {
                        case "TP2":
                            byte Encodings = 0;
                            if (FrameItem.RawData[0] == 1)
                            {
                                Encodings = 1;
                            }
                            // Decodes everything after the encoding byte and strips null
                            // characters, the same pattern as the main-tag text fields.
                            Tag.AlbumArtist = Encoding.GetEncoding(ID3v2Properties.Encodings[Encodings]).GetString(FrameItem.RawData, 1, FrameItem.Size - 1);
                            Tag.AlbumArtist = weldaniaGlobal.Global.RemoveNullChar(Tag.AlbumArtist);
                            break;

                        case "TCM":
                            Encodings = 0;
                            if (FrameItem.RawData[0] == 1)
                            {
                                Encodings = 1;
                            }
                            Tag.Composer = Encoding.GetEncoding(ID3v2Properties.Encodings[Encodings]).GetString(FrameItem.RawData, 1, FrameItem.Size - 1);
                            Tag.Composer = weldaniaGlobal.Global.RemoveNullChar(Tag.Composer);
                            break;

                        case "TPB":
                            Encodings = 0;
                            if (FrameItem.RawData[0] == 1)
                            {
                                Encodings = 1;
                            }
                            Tag.Publisher = Encoding.GetEncoding(ID3v2Properties.Encodings[Encodings]).GetString(FrameItem.RawData, 1, FrameItem.Size - 1);
                            Tag.Publisher = weldaniaGlobal.Global.RemoveNullChar(Tag.Publisher);
                            break;

                        case "TOA":
                            Encodings = 0;
                            if (FrameItem.RawData[0] == 1)
                            {
                                Encodings = 1;
                            }
                            Tag.OriginalArtist = Encoding.GetEncoding(ID3v2Properties.Encodings[Encodings]).GetString(FrameItem.RawData, 1, FrameItem.Size - 1);
                            Tag.OriginalArtist = weldaniaGlobal.Global.RemoveNullChar(Tag.OriginalArtist);
                            break;

                        case "TCR":
                            Encodings = 0;
                            if (FrameItem.RawData[0] == 1)
                            {
                                Encodings = 1;
                            }
                            Tag.Copyright = Encoding.GetEncoding(ID3v2Properties.Encodings[Encodings]).GetString(FrameItem.RawData, 1, FrameItem.Size - 1);
                            Tag.Copyright = weldaniaGlobal.Global.RemoveNullChar(Tag.Copyright);
                            break;

                        case "WXX":
                            Encodings = 0;
                            if (FrameItem.RawData[0] == 1)
                            {
                                Encodings = 1;
                            }
                            // The URL item receives the body without its encoding byte, plus the
                            // encoding index, and each WXX frame adds another entry.
                            byte[] ByteArrayURL = new byte[FrameItem.RawData.Length - 1];
                            Array.Copy(FrameItem.RawData, 1, ByteArrayURL, 0, ByteArrayURL.Length);
                            Tag.URL.Add(new ID3v2URLItem(ByteArrayURL, Encodings));
                            break;

                        case "TPA":
                            Encodings = 0;
                            if (FrameItem.RawData[0] == 1)
                            {
                                Encodings = 1;
                            }
                            Tag.Disc = Encoding.GetEncoding(ID3v2Properties.Encodings[Encodings]).GetString(FrameItem.RawData, 1, FrameItem.Size - 1);
                            Tag.Disc = weldaniaGlobal.Global.RemoveNullChar(Tag.Disc);

                            // Same split as the track number. For "1/2", Disc becomes "1" and
                            // TotalDiscs becomes "2". Non-numeric parts leave the raw text in
                            // Disc.
                            if (Tag.Disc.IndexOf('/') > 0)
                            {
                                string[] StrDisc = Tag.Disc.Split(new char[] { '/' }, 2);
                                if (StrDisc.Length == 2)
                                {
                                    try
                                    {
                                        int IntDisc = Int32.Parse(StrDisc[0]);
                                        int IntTotalDiscs = Int32.Parse(StrDisc[1]);
                                        Tag.Disc = IntDisc.ToString();
                                        Tag.TotalDiscs = IntTotalDiscs.ToString();
                                    }
                                    catch { }
                                }
                            }
                            break;

                        case "TEN":
                            Encodings = 0;
                            if (FrameItem.RawData[0] == 1)
                            {
                                Encodings = 1;
                            }
                            Tag.Encoded = Encoding.GetEncoding(ID3v2Properties.Encodings[Encodings]).GetString(FrameItem.RawData, 1, FrameItem.Size - 1);
                            Tag.Encoded = weldaniaGlobal.Global.RemoveNullChar(Tag.Encoded);
                            break;

                        case "TBP":
                            Encodings = 0;
                            if (FrameItem.RawData[0] == 1)
                            {
                                Encodings = 1;
                            }
                            Tag.BPM = Encoding.GetEncoding(ID3v2Properties.Encodings[Encodings]).GetString(FrameItem.RawData, 1, FrameItem.Size - 1);
                            Tag.BPM = weldaniaGlobal.Global.RemoveNullChar(Tag.BPM);
                            break;
                        case "POP":
                            // The whole body, including its first byte, goes to
                            // ID3v2PopularimeterItem, because this frame is not decoded with an
                            // encoding byte here.
                            ID3v2PopularimeterItem Popularimeter = new ID3v2PopularimeterItem(FrameItem.RawData);
                            Tag.Popularimeter.Add(Popularimeter);
                            break;
                    }
                }
                catch { }
            }
            return Tag;
        }

        /// <summary>
        /// Collects every PIC frame the scan reaches, using the same scan and the same
        /// resume-after-body rule as the other two methods.
        /// </summary>
        public ID3v2ArtworkTag GetArtworkTag()
        {
            ID3v2ArtworkTag Tag = new ID3v2ArtworkTag();
            List<ID3v2FrameItem> ListID3v2FrameItem = new List<ID3v2FrameItem>();

            for (int i = 0; i < _ListFrameBuffer.Count; i++)
            {
                // Only one first-byte value is checked, because PIC is the only identifier in the
                // list.
                if (_ListFrameBuffer[i] == 0x50 && _ListFrameBuffer.Count > i + 6)
                {
                    byte[] Identifier = new byte[3];
                    _ListFrameBuffer.CopyTo(i, Identifier, 0, 3);
                    string StrIdentifier = Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetString(Identifier);

                    foreach (string _MultimediaTagFrame in _ListArtworkTagFrames)
                    {
                        if (_MultimediaTagFrame == StrIdentifier)
                        {
                            byte[] Length = new byte[3];
                            _ListFrameBuffer.CopyTo(i + 3, Length, 0, 3);

                            int IntLength = (Length[0] << 16) | (Length[1] << 8) | (Length[2]);
                            if (IntLength > 0)
                            {
                                if (_ListFrameBuffer.Count >= i + 6 + IntLength)
                                {
                                    byte[] RawData = new byte[IntLength];
                                    _ListFrameBuffer.CopyTo(i + 6, RawData, 0, IntLength);
                                    ListID3v2FrameItem.Add(new ID3v2FrameItem(StrIdentifier, IntLength, 0, RawData));

                                    // Same skip as in the other scans: scanning resumes IntLength
                                    // + 1 bytes after the frame start.
                                    i = i + IntLength;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            foreach (ID3v2FrameItem FrameItem in ListID3v2FrameItem)
            {
                try
                {
                    switch (FrameItem.Identifier)
                    {
                        case "PIC":
                            // An encoding byte of 1 selects entry 1 of the encoding table, and
                            // anything else selects entry 0.
                            byte Encodings = 0;
                            if (FrameItem.RawData[0] == 1)
                            {
                                Encodings = 1;
                            }
                            byte[] ByteArrayPictures = new byte[FrameItem.RawData.Length - 1];
                            Array.Copy(FrameItem.RawData, 1, ByteArrayPictures, 0, ByteArrayPictures.Length);
                            // Passes the constant 0x02, the item's flags (always 0, since every
                            // item here is created with flags 0), the body without its encoding
                            // byte, and the encoding index.
                            Tag.Pictures.Add(new ID3v2PictureItem((byte)0x02, FrameItem.Flags, ByteArrayPictures, Encodings));
                            break;
                    }
                }
                catch { }
            }
            return Tag;
        }
    }
}
