/*
 * Reads and writes the tag fields of an ASF extended content description block. The constructor
 * splits the raw bytes into name, type and value descriptors, maps the known WM/ names onto string
 * fields, artwork objects and a star rating, and sets every other descriptor aside. Callers then
 * change those fields through the properties and Clear. ASFExtendedContentDesciptionToByteBuffer
 * rebuilds the block from the current fields, followed by the artwork and the set-aside
 * descriptors, so names the class does not understand survive a read-modify-write cycle. Star
 * ratings are converted in both directions through ASFProperties.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace weldaniaASF
{
    public class ASFExtendedContentDescription
    {
        #region private attributes...

        /// <summary>
        /// Every descriptor cut out of the raw block, in file order, known or not; only the
        /// constructor reads it.
        /// </summary>
        private List<ASFContentDescriptor> _ListASFContentDescriptors = new List<ASFContentDescriptor>();
        /// <summary>
        /// Descriptors whose names match no case in the constructor's switch. They are appended,
        /// after the known fields and the artwork, when the block is serialized. Clear leaves this
        /// list as it is.
        /// </summary>
        private List<ASFContentDescriptor> _ListASFContentDescriptorsNOTParsed = new List<ASFContentDescriptor>();

        /// <summary>
        /// Read from the first two bytes of the block; on write it is overwritten with the number
        /// of descriptors actually emitted.
        /// </summary>
        private ushort _DescriptorsCount;

        private string _Album = string.Empty;
        private string _Year = string.Empty;
        private string _Genre = string.Empty;
        private string _TrackNumber = string.Empty;
        private string _AlbumArtist = string.Empty;
        private string _Composer = string.Empty;
        private string _Publisher = string.Empty;
        private string _Disc = string.Empty;
        private string _TotalDiscs = string.Empty;
        private string _BPM = string.Empty;
        private string _URL = string.Empty;
        /// <summary>
        /// Holds the decimal text of the 32-bit value read. Serialization ignores it and writes the
        /// value derived from SharedUserRatingStars instead.
        /// </summary>
        private string _SharedUserRating = string.Empty;
        /// <summary>
        /// Zero, the default and what Clear sets, means no rating, and nothing is written; any
        /// value outside 1 to 5 is skipped the same way.
        /// </summary>
        private int _SharedUserRatingStars; // 1 to 5 (XPlayer/WMP)

        /// <summary>
        /// One entry per WM/Picture descriptor, in file order; each is written back as its own
        /// descriptor from its RawData.
        /// </summary>
        private List<ASFArtwork> _ASFArtwork = new List<ASFArtwork>();

        #endregion

        #region public attributes...

        public string Album
        {
            get { return _Album; }
            set { _Album = value; }
        }

        public string Year
        {
            get { return _Year; }
            set { _Year = value; }
        }

        public string Genre
        {
            get { return _Genre; }
            set { _Genre = value; }
        }

        public string TrackNumber
        {
            get { return _TrackNumber; }
            set { _TrackNumber = value; }
        }

        public string AlbumArtist
        {
            get { return _AlbumArtist; }
            set { _AlbumArtist = value; }
        }

        public string Composer
        {
            get { return _Composer; }
            set { _Composer = value; }
        }

        public string Publisher
        {
            get { return _Publisher; }
            set { _Publisher = value; }
        }

        public string Disc
        {
            get { return _Disc; }
            set { _Disc = value; }
        }

        public string TotalDiscs
        {
            get { return _TotalDiscs; }
            set { _TotalDiscs = value; }
        }

        public string BPM
        {
            get { return _BPM; }
            set { _BPM = value; }
        }

        public string URL
        {
            get { return _URL; }
            set { _URL = value; }
        }

        /// <summary>
        /// Setting this does not change the written block; only SharedUserRatingStars is
        /// serialized.
        /// </summary>
        public string SharedUserRating
        {
            // 1 to 99
            get { return _SharedUserRating; }
            set { _SharedUserRating = value; }
        }

        public int SharedUserRatingStars
        {
            // 1 to 5 (XPlayer/WMP)
            get { return _SharedUserRatingStars; }
            set { _SharedUserRatingStars = value; }
        }

        /// <summary>
        /// There is only a getter: callers add or remove pictures through the returned list itself,
        /// which serialization reads directly.
        /// </summary>
        public List<ASFArtwork> ASFArtwork
        {
            get { return _ASFArtwork; }
        }

        #endregion

        #region methods...

        /// <summary>
        /// Parses in two passes: first every descriptor is cut out of the buffer, then each one is
        /// decoded by name. Multi-byte numbers go through BitConverter, which uses host byte order;
        /// ASF stores them little-endian.
        /// </summary>
        public ASFExtendedContentDescription(byte[] prmRawData)
        {
            // A buffer of two bytes or fewer holds no descriptors, and every field stays empty.
            if (prmRawData.Length > 2) // 2 bytes descriptorsCount
            {
                byte[] descriptorsCountRawData;

                descriptorsCountRawData = new byte[2];
                Array.Copy(prmRawData, 0, descriptorsCountRawData, 0, 2);

                _DescriptorsCount = BitConverter.ToUInt16(descriptorsCountRawData, 0);

                int i;
                int j;

                byte[] descriptorNameLengthRawData;
                ushort descriptorNameLength;
                byte[] descriptorNameRawData;
                string descriptorName;
                byte[] descriptorDataTypeRawData;
                ushort descriptorDataType;
                byte[] descriptorValueLengthRawData;
                ushort descriptorValueLength;
                byte[] descriptorValueRawData;

                // Each descriptor is a 2-byte name length in bytes, the UTF-16LE name, a 2-byte
                // data type, a 2-byte value length and the value. Example at i = 2 with name
                // "WM/Year" plus its null (8 chars, 16 bytes) and a 10-byte value: j goes 4, 20,
                // 22, 24, 34, so i is set to 33 and the increment lands on 34, the next
                // descriptor. The loop stops at the buffer end, not after the stored count.
                for (i = 2; i < prmRawData.Length; i++)
                {
                    try
                    {
                        j = i;

                        descriptorNameLengthRawData = new byte[2];
                        Array.Copy(prmRawData, j, descriptorNameLengthRawData, 0, 2);
                        descriptorNameLength = BitConverter.ToUInt16(descriptorNameLengthRawData, 0);
                        j += 2;

                        descriptorNameRawData = new byte[descriptorNameLength];
                        Array.Copy(prmRawData, j, descriptorNameRawData, 0, descriptorNameRawData.Length);
                        descriptorName = Encoding.Unicode.GetString(descriptorNameRawData);
                        j += descriptorNameLength;

                        descriptorDataTypeRawData = new byte[2];
                        Array.Copy(prmRawData, j, descriptorDataTypeRawData, 0, 2);
                        descriptorDataType = BitConverter.ToUInt16(descriptorDataTypeRawData, 0);
                        j += 2;

                        descriptorValueLengthRawData = new byte[2];
                        Array.Copy(prmRawData, j, descriptorValueLengthRawData, 0, 2);
                        descriptorValueLength = BitConverter.ToUInt16(descriptorValueLengthRawData, 0);
                        j += 2;

                        descriptorValueRawData = new byte[descriptorValueLength];
                        Array.Copy(prmRawData, j, descriptorValueRawData, 0, descriptorValueRawData.Length);

                        _ListASFContentDescriptors.Add(new ASFContentDescriptor(
                            descriptorName,
                            descriptorDataType,
                            descriptorValueRawData));

                        j += descriptorValueLength;

                        // One less than j because the for loop increments i. If any copy runs past
                        // the buffer, the exception skips this assignment, so scanning resumes one
                        // byte later and goes on until the buffer ends.
                        i = j - 1;
                    }
                    catch { }
                }

                foreach (ASFContentDescriptor contentDescriptor in _ListASFContentDescriptors)
                {
                    try
                    {
                        string strValue;
                        string[] strValues;
                        uint ratingValue;
                        bool isDWord;

                        // Names are matched after RemoveNullChar, so a name stored with a
                        // terminating null, as the serializer below writes them, still reaches its
                        // case.
                        switch (weldaniaGlobal.Global.RemoveNullChar(contentDescriptor.Name))
                        {
                            case "WM/AlbumTitle":
                                _Album = weldaniaGlobal.Global.RemoveNullChar(Encoding.Unicode.GetString(contentDescriptor.Value));
                                break;
                            case "WM/Year":
                                _Year = weldaniaGlobal.Global.RemoveNullChar(Encoding.Unicode.GetString(contentDescriptor.Value));
                                break;
                            case "WM/Genre":
                                _Genre = weldaniaGlobal.Global.RemoveNullChar(Encoding.Unicode.GetString(contentDescriptor.Value));
                                break;
                            case "WM/TrackNumber":
                                // Type 0 is a UTF-16 string; type 3 is a 32-bit unsigned number,
                                // e.g. bytes 05 00 00 00 give "5". A type-3 value that is not
                                // exactly 4 bytes, or any other type, leaves the field as it was.
                                if (contentDescriptor.DataType == 0)
                                {
                                    _TrackNumber = weldaniaGlobal.Global.RemoveNullChar(Encoding.Unicode.GetString(contentDescriptor.Value));
                                }
                                else
                                {
                                    if (contentDescriptor.DataType == 3)
                                    {
                                        if (contentDescriptor.Value.Length == 4)
                                        {
                                            _TrackNumber = BitConverter.ToUInt32(contentDescriptor.Value, 0).ToString();
                                        }
                                    }
                                }
                                break;
                            case "WM/AlbumArtist":
                                _AlbumArtist = weldaniaGlobal.Global.RemoveNullChar(Encoding.Unicode.GetString(contentDescriptor.Value));
                                break;
                            case "WM/Composer":
                                _Composer = weldaniaGlobal.Global.RemoveNullChar(Encoding.Unicode.GetString(contentDescriptor.Value));
                                break;
                            case "WM/Publisher":
                                _Publisher = weldaniaGlobal.Global.RemoveNullChar(Encoding.Unicode.GetString(contentDescriptor.Value));
                                break;
                            case "WM/PartOfSet":
                                strValue = weldaniaGlobal.Global.RemoveNullChar(Encoding.Unicode.GetString(contentDescriptor.Value));

                                // The test is greater than 0, so a slash in first place is not
                                // taken as a separator: "1/2" gives disc 1 of 2, while "/2" goes
                                // whole into Disc. The split is capped at two parts, so "1/2/3"
                                // gives "1" and "2/3".
                                if (strValue.IndexOf('/') > 0)
                                {
                                    strValues = strValue.Split(new char[] { '/' }, 2);

                                    _Disc = strValues[0].ToString();
                                    _TotalDiscs = strValues[1].ToString();
                                }
                                else
                                {
                                    _Disc = strValue;
                                }
                                break;
                            case "WM/BeatsPerMinute":
                                _BPM = weldaniaGlobal.Global.RemoveNullChar(Encoding.Unicode.GetString(contentDescriptor.Value));
                                break;
                            case "WM/PromotionURL":
                                _URL = weldaniaGlobal.Global.RemoveNullChar(Encoding.Unicode.GetString(contentDescriptor.Value));
                                break;
                            case "WM/SharedUserRating":
                                // Only a 4-byte DWORD is read; any other form leaves both rating
                                // fields unchanged. Example: a stored 60 gives the text "60" and 3
                                // stars, and is later written back as 50.
                                isDWord = contentDescriptor.DataType == 3 && contentDescriptor.Value.Length == 4;

                                if (isDWord)
                                {
                                    ratingValue = BitConverter.ToUInt32(contentDescriptor.Value, 0);
                                    _SharedUserRating = ratingValue.ToString();

                                    _SharedUserRatingStars = ASFProperties.RatingValueToStars(BitConverter.ToInt32(contentDescriptor.Value, 0));
                                }
                                break;
                            case "WM/Picture":
                                // The whole value goes to ASFArtwork, which does its own parsing.
                                _ASFArtwork.Add(new ASFArtwork(contentDescriptor.Value));
                                break;
                            default:
                                // Unknown names keep the descriptor as read, name included, so the
                                // serializer writes its name, type and value back.
                                _ListASFContentDescriptorsNOTParsed.Add(contentDescriptor);
                                break;
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Builds the descriptor list in a fixed order: the string fields, the disc number, the
        /// rating, the pictures, then the unparsed descriptors. Empty strings are left out, and
        /// every new name and string value gets a trailing null, so "WM/Year" becomes 8 UTF-16
        /// characters, 16 bytes.
        /// </summary>
        private List<ASFContentDescriptor> ASFExtendedContentDescriptionToObjectsList()
        {
            List<ASFContentDescriptor> functionReturnValue = new List<ASFContentDescriptor>();

            if (_Album != string.Empty)
            {
                functionReturnValue.Add(new ASFContentDescriptor(
                    "WM/AlbumTitle" + '\0',
                    0, // unicode string
                    Encoding.Unicode.GetBytes(_Album + '\0')));
            }

            if (_Year != string.Empty)
            {
                functionReturnValue.Add(new ASFContentDescriptor(
                    "WM/Year" + '\0',
                    0, // unicode string
                    Encoding.Unicode.GetBytes(_Year + '\0')));
            }

            if (_Genre != string.Empty)
            {
                functionReturnValue.Add(new ASFContentDescriptor(
                    "WM/Genre" + '\0',
                    0, // unicode string
                    Encoding.Unicode.GetBytes(_Genre + '\0')));
            }

            if (_TrackNumber != string.Empty)
            {
                functionReturnValue.Add(new ASFContentDescriptor(
                    "WM/TrackNumber" + '\0',
                    0, // unicode string
                    Encoding.Unicode.GetBytes(_TrackNumber + '\0')));
            }

            if (_AlbumArtist != string.Empty)
            {
                functionReturnValue.Add(new ASFContentDescriptor(
                    "WM/AlbumArtist" + '\0',
                    0, // unicode string
                    Encoding.Unicode.GetBytes(_AlbumArtist + '\0')));
            }

            if (_Composer != string.Empty)
            {
                functionReturnValue.Add(new ASFContentDescriptor(
                    "WM/Composer" + '\0',
                    0, // unicode string
                    Encoding.Unicode.GetBytes(_Composer + '\0')));
            }

            if (_Publisher != string.Empty)
            {
                functionReturnValue.Add(new ASFContentDescriptor(
                    "WM/Publisher" + '\0',
                    0, // unicode string
                    Encoding.Unicode.GetBytes(_Publisher + '\0')));
            }

            // With a total, the disc is written as "Disc/TotalDiscs", e.g. "1/2"; if only the
            // total is set this gives "/2". Without a total, Disc alone is written when it is not
            // empty.
            if (_TotalDiscs != string.Empty)
            {
                functionReturnValue.Add(new ASFContentDescriptor(
                        "WM/PartOfSet" + '\0',
                        0, // unicode string
                        Encoding.Unicode.GetBytes(string.Format("{0}/{1}", _Disc, _TotalDiscs) + '\0')));
            }
            else
            {
                if (_Disc != string.Empty)
                {
                    functionReturnValue.Add(new ASFContentDescriptor(
                        "WM/PartOfSet" + '\0',
                        0, // unicode string
                        Encoding.Unicode.GetBytes(_Disc + '\0')));
                }
            }

            if (_BPM != string.Empty)
            {
                functionReturnValue.Add(new ASFContentDescriptor(
                    "WM/BeatsPerMinute" + '\0',
                    0, // unicode string
                    Encoding.Unicode.GetBytes(_BPM + '\0')));
            }

            if (_URL != string.Empty)
            {
                functionReturnValue.Add(new ASFContentDescriptor(
                    "WM/PromotionURL" + '\0',
                    0, // unicode string
                    Encoding.Unicode.GetBytes(_URL + '\0')));
            }

            // The stored value comes from the table, not from SharedUserRating: 4 stars is written
            // as the DWORD 75.
            if (_SharedUserRatingStars > 0 &&
                _SharedUserRatingStars <= 5)
            {
                functionReturnValue.Add(new ASFContentDescriptor(
                    "WM/SharedUserRating" + '\0',
                    3, // dWORD
                    BitConverter.GetBytes(ASFProperties.RatingStarsToValue[_SharedUserRatingStars])));
            }

            foreach (ASFArtwork artwork in _ASFArtwork)
            {
                functionReturnValue.Add(new ASFContentDescriptor(
                    "WM/Picture" + '\0',
                    1, // bytes
                    artwork.RawData));
            }

            foreach (ASFContentDescriptor contentDescriptor in _ListASFContentDescriptorsNOTParsed)
            {
                functionReturnValue.Add(contentDescriptor);
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Resets the known fields and pictures, so serialization emits none of them. The
        /// descriptor lists are not touched, so unknown descriptors are still written.
        /// </summary>
        public void Clear()
        {
            _Album = string.Empty;
            _Year = string.Empty;
            _Genre = string.Empty;
            _TrackNumber = string.Empty;
            _AlbumArtist = string.Empty;
            _Composer = string.Empty;
            _Publisher = string.Empty;
            _Disc = string.Empty;
            _TotalDiscs = string.Empty;
            _BPM = string.Empty;
            _URL = string.Empty;
            _SharedUserRating = string.Empty;
            _SharedUserRatingStars = 0;
            _ASFArtwork.Clear();
        }

        /// <summary>
        /// Produces the block in the layout the constructor reads: a 2-byte count, then for each
        /// descriptor the name length in bytes, the UTF-16 name, the data type, the value length
        /// and the value. Lengths are cast to ushort, so a name or value must stay under 65,536
        /// bytes to be described correctly.
        /// </summary>
        public byte[] ASFExtendedContentDesciptionToByteBuffer()
        {
            List<byte> functionReturnValue = new List<byte>();

            List<ASFContentDescriptor> ListASFContentDescription = ASFExtendedContentDescriptionToObjectsList();

            // The count is taken from the built list, so it always matches the descriptors written
            // after it.
            _DescriptorsCount = (ushort)ListASFContentDescription.Count;

            functionReturnValue.AddRange(BitConverter.GetBytes(_DescriptorsCount));

            foreach (ASFContentDescriptor contentDescriptor in ListASFContentDescription)
            {
                functionReturnValue.AddRange(BitConverter.GetBytes((ushort)Encoding.Unicode.GetBytes(contentDescriptor.Name).Length));
                functionReturnValue.AddRange(Encoding.Unicode.GetBytes(contentDescriptor.Name));
                functionReturnValue.AddRange(BitConverter.GetBytes(contentDescriptor.DataType));
                functionReturnValue.AddRange(BitConverter.GetBytes((ushort)contentDescriptor.Value.Length));
                functionReturnValue.AddRange(contentDescriptor.Value);
            }

            return functionReturnValue.ToArray();
        }

        /// <summary>
        /// Empty instance for building a block from scratch; all fields start empty and no
        /// descriptors are carried over.
        /// </summary>
        public ASFExtendedContentDescription()
        {
        }

        #endregion
    }
}
