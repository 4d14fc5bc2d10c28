using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using weldaniaID3;
using weldaniaGlobal;

namespace zalreZo
{
    /// <summary>
    /// The iTunes item list (ilst). Each item is a box named after its field that holds a data box:
    /// 4 bytes of version and type (1 text, 0 binary, 21 integer, 13 JPEG, 14 PNG), 4 bytes of
    /// locale, then the value. A freeform item ("----") names its field with a mean and a name box.
    /// Items that no property reads are kept and written back unchanged.
    /// </summary>
    public class MPEG4Ilst
    {
        #region Private Members

        // Box types are single bytes per character, e.g. 0xA9 for the leading "©".
        private static readonly Encoding _Latin1 = Encoding.GetEncoding(28591);

        private const string ArtistKey = "\u00A9ART";
        private const string TitleKey = "\u00A9nam";
        private const string AlbumKey = "\u00A9alb";
        private const string GenreKey = "\u00A9gen";
        private const string YearKey = "\u00A9day";
        private const string AlbumArtistKey = "aART";
        private const string ComposerKey = "\u00A9wrt";
        private const string CopyrightKey = "cprt";
        private const string EncodedKey = "\u00A9too";
        private const string CommentsKey = "\u00A9cmt";
        // iTunes has no item for these three; they are freeform items named as the Vorbis comments
        // of this library name them.
        private const string OriginalArtistKey = "----:com.apple.iTunes:ORIGINALARTIST";
        private const string PublisherKey = "----:com.apple.iTunes:PUBLISHER";
        private const string URLKey = "----:com.apple.iTunes:URL";

        private static readonly string[] _TextKeys =
        {
            ArtistKey, TitleKey, AlbumKey, GenreKey, YearKey, AlbumArtistKey, ComposerKey,
            CopyrightKey, EncodedKey, CommentsKey, OriginalArtistKey, PublisherKey, URLKey
        };

        private Dictionary<string, string> _Texts = new Dictionary<string, string>();
        private int _TrackNumber;
        private int _TotalTracks;
        private int _Disc;
        private int _TotalDiscs;
        private int _BPM;
        private Image _ArtworkImage;
        // The covr value as read; written back as is while ArtworkImage is still the image read.
        private byte[] _ArtworkRawData;
        private List<MPEG4Box> _ItemsNotParsed = new List<MPEG4Box>();

        #endregion

        #region Public Members

        public string Artist { get { return GetText(ArtistKey); } set { _Texts[ArtistKey] = value; } }
        public string Title { get { return GetText(TitleKey); } set { _Texts[TitleKey] = value; } }
        public string Album { get { return GetText(AlbumKey); } set { _Texts[AlbumKey] = value; } }
        public string Genre { get { return GetText(GenreKey); } set { _Texts[GenreKey] = value; } }
        public string Year { get { return GetText(YearKey); } set { _Texts[YearKey] = value; } }
        public string AlbumArtist { get { return GetText(AlbumArtistKey); } set { _Texts[AlbumArtistKey] = value; } }
        public string OriginalArtist { get { return GetText(OriginalArtistKey); } set { _Texts[OriginalArtistKey] = value; } }
        public string Composer { get { return GetText(ComposerKey); } set { _Texts[ComposerKey] = value; } }
        public string Publisher { get { return GetText(PublisherKey); } set { _Texts[PublisherKey] = value; } }
        public string URL { get { return GetText(URLKey); } set { _Texts[URLKey] = value; } }
        public string Copyright { get { return GetText(CopyrightKey); } set { _Texts[CopyrightKey] = value; } }
        public string Encoded { get { return GetText(EncodedKey); } set { _Texts[EncodedKey] = value; } }
        public string Comments { get { return GetText(CommentsKey); } set { _Texts[CommentsKey] = value; } }
        public int TrackNumber { get { return _TrackNumber; } set { _TrackNumber = value; } }
        public int TotalTracks { get { return _TotalTracks; } set { _TotalTracks = value; } }
        public int Disc { get { return _Disc; } set { _Disc = value; } }
        public int TotalDiscs { get { return _TotalDiscs; } set { _TotalDiscs = value; } }
        public int BPM { get { return _BPM; } set { _BPM = value; } }
        public Image ArtworkImage
        {
            get { return _ArtworkImage; }
            set
            {
                _ArtworkImage = value;
                _ArtworkRawData = null;
            }
        }

        #endregion

        #region Constructor

        internal MPEG4Ilst()
        {
        }

        /// <summary>
        /// prmRawData is the ilst payload, without its box header.
        /// </summary>
        internal MPEG4Ilst(byte[] prmRawData)
        {
            foreach (MPEG4Box tmpItem in ReadBoxes(prmRawData, 0))
            {
                if (!ReadItem(tmpItem))
                {
                    _ItemsNotParsed.Add(tmpItem);
                }
            }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// The complete ilst box: text items, trkn, disk, tmpo, covr, then the items kept as read.
        /// Empty texts and zero numbers are left out.
        /// </summary>
        internal byte[] ToArray()
        {
            List<byte> tmpItems = new List<byte>();
            foreach (string tmpKey in _TextKeys)
            {
                if (!string.IsNullOrEmpty(GetText(tmpKey)))
                {
                    tmpItems.AddRange(ItemToArray(tmpKey, 1, Encoding.UTF8.GetBytes(GetText(tmpKey))));
                }
            }
            if (_TrackNumber > 0 || _TotalTracks > 0)
            {
                tmpItems.AddRange(ItemToArray("trkn", 0, new byte[] { 0, 0, (byte)(_TrackNumber >> 8), (byte)_TrackNumber, (byte)(_TotalTracks >> 8), (byte)_TotalTracks, 0, 0 }));
            }
            if (_Disc > 0 || _TotalDiscs > 0)
            {
                tmpItems.AddRange(ItemToArray("disk", 0, new byte[] { 0, 0, (byte)(_Disc >> 8), (byte)_Disc, (byte)(_TotalDiscs >> 8), (byte)_TotalDiscs }));
            }
            if (_BPM > 0)
            {
                tmpItems.AddRange(ItemToArray("tmpo", 21, new byte[] { (byte)(_BPM >> 8), (byte)_BPM }));
            }
            if (_ArtworkImage != null)
            {
                byte[] tmpArtwork = ArtworkToArray();
                // PNG data starts with 0x89 "PNG"; anything else is written as JPEG.
                tmpItems.AddRange(ItemToArray("covr", tmpArtwork[0] == 0x89 ? 14 : 13, tmpArtwork));
            }
            foreach (MPEG4Box tmpItem in _ItemsNotParsed)
            {
                tmpItems.AddRange(BoxToArray(tmpItem.Type, tmpItem.RawData));
            }
            return BoxToArray("ilst", tmpItems.ToArray());
        }

        /// <summary>
        /// Splits a run of boxes starting at prmOffset; children are not parsed.
        /// </summary>
        internal static List<MPEG4Box> ReadBoxes(byte[] prmRawData, int prmOffset)
        {
            List<MPEG4Box> tmpBoxes = new List<MPEG4Box>();
            MemoryStream ms = new MemoryStream(prmRawData);
            ms.Position = prmOffset;
            while (ms.Position + 8 <= ms.Length)
            {
                uint tmpOffset = (uint)ms.Position;
                byte[] tmpHeader = new byte[8];
                ms.Read(tmpHeader, 0, tmpHeader.Length);
                uint tmpSize = weldaniaBitConverter.BE.ToUInt32(tmpHeader);
                if (tmpSize < 8 || tmpSize - 8 > ms.Length - ms.Position)
                    throw new InvalidDataException(string.Format("MPEG4Ilst: Invalid box size = {0}", tmpSize));
                byte[] tmpContent = new byte[tmpSize - 8];
                ms.Read(tmpContent, 0, tmpContent.Length);
                tmpBoxes.Add(new MPEG4Box(tmpSize, _Latin1.GetString(tmpHeader, 4, 4), tmpOffset, tmpContent));
            }
            return tmpBoxes;
        }

        /// <summary>
        /// A box with its 8-byte header.
        /// </summary>
        internal static byte[] BoxToArray(string prmType, byte[] prmRawData)
        {
            List<byte> tmpBox = new List<byte>();
            tmpBox.AddRange(weldaniaBitConverter.BE.GetBytes(prmRawData.Length + 8));
            tmpBox.AddRange(_Latin1.GetBytes(prmType));
            tmpBox.AddRange(prmRawData);
            return tmpBox.ToArray();
        }

        #endregion

        #region Private Methods

        private string GetText(string prmKey)
        {
            string tmpText;
            return _Texts.TryGetValue(prmKey, out tmpText) ? tmpText : null;
        }

        /// <summary>
        /// Takes the value of the first data box into the matching property; false for an item that
        /// no property reads.
        /// </summary>
        private bool ReadItem(MPEG4Box prmItem)
        {
            string tmpKey = prmItem.Type;
            byte[] tmpData = null;
            if (tmpKey == "----" || tmpKey == "trkn" || tmpKey == "disk" || tmpKey == "tmpo" || tmpKey == "gnre" || tmpKey == "covr" || Array.IndexOf(_TextKeys, tmpKey) >= 0)
            {
                foreach (MPEG4Box tmpChild in ReadBoxes(prmItem.RawData, 0))
                {
                    // mean and name carry 4 bytes of version and flags before the text.
                    if (tmpChild.Type == "mean" || tmpChild.Type == "name")
                        tmpKey += ":" + Encoding.UTF8.GetString(tmpChild.RawData, 4, tmpChild.RawData.Length - 4);
                    if (tmpChild.Type == "data" && tmpData == null && tmpChild.RawData.Length >= 8)
                    {
                        tmpData = new byte[tmpChild.RawData.Length - 8];
                        Array.Copy(tmpChild.RawData, 8, tmpData, 0, tmpData.Length);
                    }
                }
            }
            if (tmpData == null)
                return false;

            switch (tmpKey)
            {
                case "trkn":
                    _TrackNumber = ToInt(tmpData, 2, 2);
                    _TotalTracks = ToInt(tmpData, 4, 2);
                    return true;
                case "disk":
                    _Disc = ToInt(tmpData, 2, 2);
                    _TotalDiscs = ToInt(tmpData, 4, 2);
                    return true;
                case "tmpo":
                    _BPM = ToInt(tmpData, 0, tmpData.Length);
                    return true;
                case "gnre":
                    // The ID3v1 genre index plus one; a text genre (\u00A9gen) is preferred.
                    int tmpGenre = ToInt(tmpData, 0, 2) - 1;
                    if (tmpGenre >= 0 && tmpGenre < ID3v1Properties.Genres.Length && GetText(GenreKey) == null)
                        _Texts[GenreKey] = ID3v1Properties.Genres[tmpGenre];
                    return true;
                case "covr":
                    try
                    {
                        _ArtworkImage = Image.FromStream(new MemoryStream(tmpData));
                        _ArtworkRawData = tmpData;
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                default:
                    // Freeform keys are matched without case; the property's spelling is kept.
                    foreach (string tmpTextKey in _TextKeys)
                    {
                        if (string.Equals(tmpTextKey, tmpKey, StringComparison.OrdinalIgnoreCase))
                        {
                            _Texts[tmpTextKey] = Encoding.UTF8.GetString(tmpData);
                            return true;
                        }
                    }
                    return false;
            }
        }

        /// <summary>
        /// A big-endian number of prmLength bytes at prmOffset, 0 when the data is shorter.
        /// </summary>
        private static int ToInt(byte[] prmData, int prmOffset, int prmLength)
        {
            int tmpValue = 0;
            if (prmOffset + prmLength <= prmData.Length)
            {
                for (int i = prmOffset; i < prmOffset + prmLength; i++)
                {
                    tmpValue = (tmpValue << 8) | prmData[i];
                }
            }
            return tmpValue;
        }

        /// <summary>
        /// An item box with one data box; a freeform key "----:mean:name" adds the mean and name
        /// boxes first.
        /// </summary>
        private static byte[] ItemToArray(string prmKey, int prmDataType, byte[] prmValue)
        {
            List<byte> tmpItem = new List<byte>();
            string[] tmpKeyParts = prmKey.Split(new char[] { ':' }, 3);
            if (tmpKeyParts.Length == 3)
            {
                tmpItem.AddRange(BoxToArray("mean", Join(new byte[4], Encoding.UTF8.GetBytes(tmpKeyParts[1]))));
                tmpItem.AddRange(BoxToArray("name", Join(new byte[4], Encoding.UTF8.GetBytes(tmpKeyParts[2]))));
            }
            tmpItem.AddRange(BoxToArray("data", Join(weldaniaBitConverter.BE.GetBytes(prmDataType), Join(new byte[4], prmValue))));
            return BoxToArray(tmpKeyParts[0], tmpItem.ToArray());
        }

        private static byte[] Join(byte[] prmFirst, byte[] prmSecond)
        {
            byte[] tmpJoined = new byte[prmFirst.Length + prmSecond.Length];
            prmFirst.CopyTo(tmpJoined, 0);
            prmSecond.CopyTo(tmpJoined, prmFirst.Length);
            return tmpJoined;
        }

        /// <summary>
        /// The image read is written back as read; a new one is encoded as PNG when it was read
        /// from PNG, as JPEG otherwise.
        /// </summary>
        private byte[] ArtworkToArray()
        {
            if (_ArtworkRawData != null)
                return _ArtworkRawData;
            using (MemoryStream ms = new MemoryStream())
            using (Bitmap tmpBitmap = new Bitmap(_ArtworkImage))
            {
                tmpBitmap.Save(ms, _ArtworkImage.RawFormat.Equals(ImageFormat.Png) ? ImageFormat.Png : ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        #endregion
    }
}
