using System;
using System.Text;
using System.Diagnostics;
using System.Collections.Generic;

namespace weldaniaID3
{
    public class ID3v24Reader
    {
        public List<string> _ListMainTagFrames = new List<string>(new string[] { "TIT2", "TPE1", "TALB", "TDRC", "COMM", "TCON", "TRCK" }); // default frames to be handled when received
        public List<string> _ListExtendedTagFrames = new List<string>(new string[] { "TPE2", "TCOM", "TPUB", "TOPE", "TCOP", "WXXX", "TPOS", "TENC", "TBPM", "POPM" }); // default frames to be handled when received
        public List<string> _ListArtworkTagFrames = new List<string>(new string[] { "APIC" }); // default frames to be handled when received

        private List<byte> _ListFrameBuffer;

        public ID3v24Reader(List<byte> prmListFrameBuffer) { _ListFrameBuffer = prmListFrameBuffer; }

        /// <summary>
        /// ID3v2.4 frame sizes are syncsafe: 7 bits in each of the four bytes.
        /// </summary>
        protected virtual int FrameSize(byte[] prmFrameSize)
        {
            return ID3v2Properties.ID3v2TagSize4BytesToInt(prmFrameSize);
        }

        public ID3v2MainTag GetMainTag()
        {
            ID3v2MainTag Tag = new ID3v2MainTag();

            List<ID3v2FrameItem> FrameItems = new List<ID3v2FrameItem>();

            for (int i = 0; i < _ListFrameBuffer.Count; i++)
            {
                if ((_ListFrameBuffer[i] == 0x54 || _ListFrameBuffer[i] == 0x43) && _ListFrameBuffer.Count > i + 10)
                {
                    byte[] byteArray1 = new byte[4];

                    _ListFrameBuffer.CopyTo(i, byteArray1, 0, 4);
                    string FrameIdentifier = Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetString(byteArray1);

                    foreach (string _Identifier in _ListMainTagFrames)
                    {
                        if (_Identifier == FrameIdentifier)
                        {
                            byteArray1 = new byte[4];
                            _ListFrameBuffer.CopyTo(i + 4, byteArray1, 0, 4);
                            int TagSize = FrameSize(byteArray1);

                            byteArray1 = new byte[2];
                            _ListFrameBuffer.CopyTo(i + 8, byteArray1, 0, 2);
                            int Flags = (byteArray1[0] << 8) | byteArray1[1];

                            Debug.WriteLine(FrameIdentifier);

                            if (TagSize > 0) { if (_ListFrameBuffer.Count >= i + 10 + TagSize)
                                {
                                    byteArray1 = new byte[TagSize];
                                    _ListFrameBuffer.CopyTo(i + 10, byteArray1, 0, byteArray1.Length);

                                    FrameItems.Add(new ID3v2FrameItem(_Identifier, TagSize, Flags, byteArray1));

                                    // COMM might be multiple times in the ID3v2 tag
                                    if (FrameIdentifier != "COMM") { _ListMainTagFrames.Remove(FrameIdentifier); } // Frame handled, remove it

                                    i += TagSize;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            foreach (ID3v2FrameItem FrameItem in FrameItems)
            {
                try
                {
                    switch (FrameItem.Identifier)
                    {
                        case "TIT2":
                            {
                                byte Encoding = 0;

                                if (FrameItem.RawData[0] == 1)
                                {
                                    Encoding = 1;

                                    if (FrameItem.RawData.Length > 2)
                                    {
                                        byte[] byteArray1 = new byte[3];
                                        Array.Copy(FrameItem.RawData, 0, byteArray1, 0, 3);
                                        Encoding = ID3v2Properties.GetEncoding(byteArray1);
                                    }
                                }
                                else { Encoding = ID3v2Properties.GetEncoding(FrameItem.RawData); }

                                Tag.Title = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[Encoding]).GetString(FrameItem.RawData, 1, FrameItem.RawData.Length - 1);
                                Tag.Title = weldaniaGlobal.Global.RemoveNullChar(Tag.Title);
                                break;
                            }
                        case "TPE1":
                            {
                                byte Encoding = 0;

                                if (FrameItem.RawData[0] == 1)
                                {
                                    Encoding = 1;

                                    if (FrameItem.RawData.Length > 2)
                                    {
                                        byte[] byteArray1 = new byte[3];
                                        Array.Copy(FrameItem.RawData, 0, byteArray1, 0, 3);
                                        Encoding = ID3v2Properties.GetEncoding(byteArray1);
                                    }
                                }
                                else { Encoding = ID3v2Properties.GetEncoding(FrameItem.RawData); }

                                Tag.Artist = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[Encoding]).GetString(FrameItem.RawData, 1, FrameItem.RawData.Length - 1);
                                Tag.Artist = weldaniaGlobal.Global.RemoveNullChar(Tag.Artist);
                                break;
                            }
                        case "TALB":
                            {
                                byte Encoding = 0;

                                if (FrameItem.RawData[0] == 1)
                                {
                                    Encoding = 1;

                                    if (FrameItem.RawData.Length > 2)
                                    {
                                        byte[] byteArray1 = new byte[3];
                                        Array.Copy(FrameItem.RawData, 0, byteArray1, 0, 3);
                                        Encoding = ID3v2Properties.GetEncoding(byteArray1);
                                    }
                                }
                                else { Encoding = ID3v2Properties.GetEncoding(FrameItem.RawData); }

                                Tag.Album = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[Encoding]).GetString(FrameItem.RawData, 1, FrameItem.RawData.Length - 1);
                                Tag.Album = weldaniaGlobal.Global.RemoveNullChar(Tag.Album);
                                break;
                            }
                        case "TDRC":
                        case "TYER":
                            {
                                byte Encoding = 0;

                                if (FrameItem.RawData[0] == 1)
                                {
                                    Encoding = 1;

                                    if (FrameItem.RawData.Length > 2)
                                    {
                                        byte[] byteArray1 = new byte[3];
                                        Array.Copy(FrameItem.RawData, 0, byteArray1, 0, 3);
                                        Encoding = ID3v2Properties.GetEncoding(byteArray1);
                                    }
                                }
                                else { Encoding = ID3v2Properties.GetEncoding(FrameItem.RawData); }

                                Tag.Year = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[Encoding]).GetString(FrameItem.RawData, 1, FrameItem.RawData.Length - 1);
                                Tag.Year = weldaniaGlobal.Global.RemoveNullChar(Tag.Year);
                                break;
                            }
                        case "COMM":
                            {
                                byte Encoding = 0;

                                if (FrameItem.RawData[0] == 1)
                                {
                                    Encoding = 1;

                                    if (FrameItem.RawData.Length > 5)
                                    {
                                        byte[] byteArray1 = new byte[3];
                                        byteArray1[0] = 1;
                                        Array.Copy(FrameItem.RawData, 4, byteArray1, 1, 2);
                                        Encoding = ID3v2Properties.GetEncoding(byteArray1);
                                    }
                                }
                                else { Encoding = ID3v2Properties.GetEncoding(FrameItem.RawData); }

                                byte[] byteArray2 = new byte[FrameItem.RawData.Length - 1];
                                Array.Copy(FrameItem.RawData, 1, byteArray2, 0, byteArray2.Length);
                                Tag.Comment.Add(new ID3v2CommentItem(byteArray2, Encoding));

                                break;
                            }
                        case "TCON":
                            {
                                byte Encoding = 0;

                                if (FrameItem.RawData[0] == 1)
                                {
                                    Encoding = 1;

                                    if (FrameItem.RawData.Length > 2)
                                    {
                                        byte[] byteArray1 = new byte[3];
                                        Array.Copy(FrameItem.RawData, 0, byteArray1, 0, 3);
                                        Encoding = ID3v2Properties.GetEncoding(byteArray1);
                                    }
                                }
                                else { Encoding = ID3v2Properties.GetEncoding(FrameItem.RawData); }

                                Tag.Genre = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[Encoding]).GetString(FrameItem.RawData, 1, FrameItem.RawData.Length - 1);
                                Tag.Genre = weldaniaGlobal.Global.RemoveNullChar(Tag.Genre);

                                if (Tag.Genre.Length > 0 && Tag.Genre[0] == '(' && Tag.Genre.IndexOf(')') > 0)
                                {
                                    string T = Tag.Genre;
                                    T = T.Remove(0, 1);
                                    T = T.Remove(T.IndexOf(')'));
                                    try
                                    {
                                        byte B = byte.Parse(T);
                                        if (B < ID3v1Properties.Genres.Length)
                                        {
                                            Tag.Genre = ID3v1Properties.Genres[B];
                                        }
                                    }
                                    catch { }
                                }

                                break;
                            }
                        case "TRCK":
                            {
                                byte Encoding = 0;

                                if (FrameItem.RawData[0] == 1)
                                {
                                    Encoding = 1;

                                    if (FrameItem.RawData.Length > 2)
                                    {
                                        byte[] byteArray1 = new byte[3];
                                        Array.Copy(FrameItem.RawData, 0, byteArray1, 0, 3);
                                        Encoding = ID3v2Properties.GetEncoding(byteArray1);
                                    }
                                }
                                else { Encoding = ID3v2Properties.GetEncoding(FrameItem.RawData); }

                                Tag.TrackNumber = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[Encoding]).GetString(FrameItem.RawData, 1, FrameItem.RawData.Length - 1);
                                Tag.TrackNumber = weldaniaGlobal.Global.RemoveNullChar(Tag.TrackNumber);

                                if (Tag.TrackNumber.IndexOf('/') > 0)
                                {
                                    string[] Arr = Tag.TrackNumber.Split(new char[] { '/' }, 2);
                                    if (Arr.Length == 2)
                                    {
                                        try
                                        {
                                            int Nr = int.Parse(Arr[0]);
                                            int Tt = int.Parse(Arr[1]);
                                            Tag.TrackNumber = Nr.ToString();
                                            Tag.TotalTracks = Tt.ToString();
                                        }
                                        catch { }
                                    }
                                }

                                break;
                            }
                    }
                }
                catch
                {
#if DEBUG
                    throw;
#endif
                }
            }

            return Tag;
        }

        public ID3v2ExtendedTag GetExtendedTag()
        {
            ID3v2ExtendedTag Tag = new ID3v2ExtendedTag();

            List<ID3v2FrameItem> FrameItems = new List<ID3v2FrameItem>();

            for (int i = 0; i < _ListFrameBuffer.Count; i++)
            {
                if ((_ListFrameBuffer[i] == 0x54 || _ListFrameBuffer[i] == 0x57 || _ListFrameBuffer[i] == 0x50) && _ListFrameBuffer.Count > i + 10)
                {
                    byte[] byteArray1 = new byte[4];

                    _ListFrameBuffer.CopyTo(i, byteArray1, 0, 4);
                    string FrameIdentifier = Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetString(byteArray1);

                    foreach (string _Identifier in _ListExtendedTagFrames)
                    {
                        if (_Identifier == FrameIdentifier)
                        {
                            byteArray1 = new byte[4];
                            _ListFrameBuffer.CopyTo(i + 4, byteArray1, 0, 4);
                            int TagSize = FrameSize(byteArray1);

                            byteArray1 = new byte[2];
                            _ListFrameBuffer.CopyTo(i + 8, byteArray1, 0, 2);
                            int Flags = (byteArray1[0] << 8) | byteArray1[1];

                            Debug.WriteLine(FrameIdentifier);

                            if (TagSize > 0) { if (_ListFrameBuffer.Count >= i + 10 + TagSize)
                                {
                                    byteArray1 = new byte[TagSize];
                                    _ListFrameBuffer.CopyTo(i + 10, byteArray1, 0, byteArray1.Length);

                                    FrameItems.Add(new ID3v2FrameItem(_Identifier, TagSize, Flags, byteArray1));

                                    // POPM might be multiple times in the ID3v2 tag
                                    if (_Identifier != "POPM") { _ListExtendedTagFrames.Remove(_Identifier); } // Frame handled, remove it

                                    i += TagSize;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            foreach (ID3v2FrameItem FrameItem in FrameItems)
            {
                try
                {
                    switch (FrameItem.Identifier)
                    {
                        case "TPE2":
                            {
                                byte Encoding = 0;

                                if (FrameItem.RawData[0] == 1)
                                {
                                    Encoding = 1;

                                    if (FrameItem.RawData.Length > 2)
                                    {
                                        byte[] byteArray1 = new byte[3];
                                        Array.Copy(FrameItem.RawData, 0, byteArray1, 0, 3);
                                        Encoding = ID3v2Properties.GetEncoding(byteArray1);
                                    }
                                }
                                else { Encoding = ID3v2Properties.GetEncoding(FrameItem.RawData); }

                                Tag.AlbumArtist = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[Encoding]).GetString(FrameItem.RawData, 1, FrameItem.RawData.Length - 1);
                                Tag.AlbumArtist = weldaniaGlobal.Global.RemoveNullChar(Tag.AlbumArtist);
                                break;
                            }
                        case "TCOM":
                            {
                                byte Encoding = 0;

                                if (FrameItem.RawData[0] == 1)
                                {
                                    Encoding = 1;

                                    if (FrameItem.RawData.Length > 2)
                                    {
                                        byte[] byteArray1 = new byte[3];
                                        Array.Copy(FrameItem.RawData, 0, byteArray1, 0, 3);
                                        Encoding = ID3v2Properties.GetEncoding(byteArray1);
                                    }
                                }
                                else { Encoding = ID3v2Properties.GetEncoding(FrameItem.RawData); }

                                Tag.Composer = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[Encoding]).GetString(FrameItem.RawData, 1, FrameItem.RawData.Length - 1);
                                Tag.Composer = weldaniaGlobal.Global.RemoveNullChar(Tag.Composer);
                                break;
                            }
                        case "TPUB":
                            {
                                byte Encoding = 0;

                                if (FrameItem.RawData[0] == 1)
                                {
                                    Encoding = 1;

                                    if (FrameItem.RawData.Length > 2)
                                    {
                                        byte[] byteArray1 = new byte[3];
                                        Array.Copy(FrameItem.RawData, 0, byteArray1, 0, 3);
                                        Encoding = ID3v2Properties.GetEncoding(byteArray1);
                                    }
                                }
                                else { Encoding = ID3v2Properties.GetEncoding(FrameItem.RawData); }

                                Tag.Publisher = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[Encoding]).GetString(FrameItem.RawData, 1, FrameItem.RawData.Length - 1);
                                Tag.Publisher = weldaniaGlobal.Global.RemoveNullChar(Tag.Publisher);
                                break;
                            }
                        case "TOPE":
                            {
                                byte Encoding = 0;

                                if (FrameItem.RawData[0] == 1)
                                {
                                    Encoding = 1;

                                    if (FrameItem.RawData.Length > 2)
                                    {
                                        byte[] byteArray1 = new byte[3];
                                        Array.Copy(FrameItem.RawData, 0, byteArray1, 0, 3);
                                        Encoding = ID3v2Properties.GetEncoding(byteArray1);
                                    }
                                }
                                else { Encoding = ID3v2Properties.GetEncoding(FrameItem.RawData); }

                                Tag.OriginalArtist = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[Encoding]).GetString(FrameItem.RawData, 1, FrameItem.RawData.Length - 1);
                                Tag.OriginalArtist = weldaniaGlobal.Global.RemoveNullChar(Tag.OriginalArtist);
                                break;
                            }
                        case "TCOP":
                            {
                                byte Encoding = 0;

                                if (FrameItem.RawData[0] == 1)
                                {
                                    Encoding = 1;

                                    if (FrameItem.RawData.Length > 2)
                                    {
                                        byte[] byteArray1 = new byte[3];
                                        Array.Copy(FrameItem.RawData, 0, byteArray1, 0, 3);
                                        Encoding = ID3v2Properties.GetEncoding(byteArray1);
                                    }
                                }
                                else { Encoding = ID3v2Properties.GetEncoding(FrameItem.RawData); }
                            
                                Tag.Copyright = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[Encoding]).GetString(FrameItem.RawData, 1, FrameItem.RawData.Length - 1);
                                Tag.Copyright = weldaniaGlobal.Global.RemoveNullChar(Tag.Copyright);
                                break;
                            }
                        case "WXXX":
                            {
                                byte Encoding = 0;

                                if (FrameItem.RawData[0] == 1)
                                {
                                    Encoding = 1;

                                    if (FrameItem.RawData.Length > 2)
                                    {
                                        byte[] byteArray1 = new byte[3];
                                        Array.Copy(FrameItem.RawData, 0, byteArray1, 0, 3);
                                        Encoding = ID3v2Properties.GetEncoding(byteArray1);
                                    }
                                }
                                else { Encoding = ID3v2Properties.GetEncoding(FrameItem.RawData); }

                                byte[] byteArray2 = new byte[FrameItem.RawData.Length - 1];
                                Array.Copy(FrameItem.RawData, 1, byteArray2, 0, byteArray2.Length);
                                Tag.URL.Add(new ID3v2URLItem(byteArray2, Encoding));

                                break;
                            }
                        case "TPOS":
                            {
                                byte Encoding = 0;

                                if (FrameItem.RawData[0] == 1)
                                {
                                    Encoding = 1;

                                    if (FrameItem.RawData.Length > 2)
                                    {
                                        byte[] byteArray1 = new byte[3];
                                        Array.Copy(FrameItem.RawData, 0, byteArray1, 0, 3);
                                        Encoding = ID3v2Properties.GetEncoding(byteArray1);
                                    }
                                }
                                else { Encoding = ID3v2Properties.GetEncoding(FrameItem.RawData); }

                                Tag.Disc = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[Encoding]).GetString(FrameItem.RawData, 1, FrameItem.RawData.Length - 1);
                                Tag.Disc = weldaniaGlobal.Global.RemoveNullChar(Tag.Disc);

                                if (Tag.Disc.IndexOf('/') > 0)
                                {
                                    string[] Arr = Tag.Disc.Split(new char[] { '/' }, 2);
                                    if (Arr.Length == 2)
                                    {
                                        try
                                        {
                                            int Nr = int.Parse(Arr[0]);
                                            int Tt = int.Parse(Arr[1]);
                                            Tag.Disc = Nr.ToString();
                                            Tag.TotalDiscs = Tt.ToString();
                                        }
                                        catch { }
                                    }
                                }

                                break;
                            }
                        case "TENC":
                            {
                                byte Encoding = 0;

                                if (FrameItem.RawData[0] == 1)
                                {
                                    Encoding = 1;

                                    if (FrameItem.RawData.Length > 2)
                                    {
                                        byte[] byteArray1 = new byte[3];
                                        Array.Copy(FrameItem.RawData, 0, byteArray1, 0, 3);
                                        Encoding = ID3v2Properties.GetEncoding(byteArray1);
                                    }
                                }
                                else { Encoding = ID3v2Properties.GetEncoding(FrameItem.RawData); }

                                Tag.Encoded = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[Encoding]).GetString(FrameItem.RawData, 1, FrameItem.RawData.Length - 1);
                                Tag.Encoded = weldaniaGlobal.Global.RemoveNullChar(Tag.Encoded);
                                break;
                            }
                        case "TBPM":
                            {
                                byte Encoding = 0;

                                if (FrameItem.RawData[0] == 1)
                                {
                                    Encoding = 1;

                                    if (FrameItem.RawData.Length > 2)
                                    {
                                        byte[] byteArray1 = new byte[3];
                                        Array.Copy(FrameItem.RawData, 0, byteArray1, 0, 3);
                                        Encoding = ID3v2Properties.GetEncoding(byteArray1);
                                    }
                                }
                                else { Encoding = ID3v2Properties.GetEncoding(FrameItem.RawData); }

                                Tag.BPM = System.Text.Encoding.GetEncoding(ID3v2Properties.Encodings[Encoding]).GetString(FrameItem.RawData, 1, FrameItem.RawData.Length - 1);
                                Tag.BPM = weldaniaGlobal.Global.RemoveNullChar(Tag.BPM);
                                break;
                            }
                        case "POPM":
                            {
                                Tag.Popularimeter.Add(new ID3v2PopularimeterItem(FrameItem.RawData));
                                break;
                            }
                    }
                }
                catch
                {
#if DEBUG
                    throw;
#endif
                }
            }

            return Tag;
        }

        public ID3v2ArtworkTag GetArtworkTag()
        {
            ID3v2ArtworkTag Tag = new ID3v2ArtworkTag();

            List<ID3v2FrameItem> FrameItems = new List<ID3v2FrameItem>();

            for (int i = 0; i < _ListFrameBuffer.Count; i++)
            {
                if (_ListFrameBuffer[i] == 0x41 && _ListFrameBuffer.Count > i + 10)
                {
                    byte[] byteArray1 = new byte[4];

                    _ListFrameBuffer.CopyTo(i, byteArray1, 0, 4);
                    string FrameIdentifier = Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetString(byteArray1);

                    foreach (string _Identifier in _ListArtworkTagFrames)
                    {
                        if (_Identifier == FrameIdentifier)
                        {
                            byteArray1 = new byte[4];
                            _ListFrameBuffer.CopyTo(i + 4, byteArray1, 0, 4);

                            int Flags = 0;
                            byte[] byteArray2 = new byte[2];
                            _ListFrameBuffer.CopyTo(i + 8, byteArray2, 0, 2);
                            Flags = (byteArray2[0] << 8) | byteArray2[1];

                            int TagSize = FrameSize(byteArray1);

                            if (TagSize > 0) { if (_ListFrameBuffer.Count >= i + 10 + TagSize)
                                {
                                    byteArray1 = new byte[TagSize];
                                    _ListFrameBuffer.CopyTo(i + 10, byteArray1, 0, TagSize);
                                    FrameItems.Add(new ID3v2FrameItem(_Identifier, TagSize, Flags, byteArray1));

                                    i += TagSize;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            foreach (ID3v2FrameItem FrameItem in FrameItems)
            {
                try
                {
                    switch (FrameItem.Identifier)
                    {
                        case "APIC":
                            {
                                byte Encoding = 0;

                                if (FrameItem.RawData[0] == 1) { Encoding = 1; } else { Encoding = ID3v2Properties.GetEncoding(FrameItem.RawData); }

                                byte[] byteArray1 = new byte[FrameItem.RawData.Length - 1];
                                Array.Copy(FrameItem.RawData, 1, byteArray1, 0, byteArray1.Length);
                                Tag.Pictures.Add(new ID3v2PictureItem(4, FrameItem.Flags, byteArray1, Encoding));

                                break;
                            }
                    }
                }
                catch
                {
#if DEBUG
                    throw;
#endif
                }
            }

            return Tag;
        }
    }
}
