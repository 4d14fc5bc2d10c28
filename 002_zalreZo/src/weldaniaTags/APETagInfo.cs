/*
 * Turns a list of APE tag items into typed fields. The lower-cased key of each item picks a case.
 * The raw value bytes are decoded as UTF-8, or as ASCII for track, disc and BPM, and stored as a
 * string, an int pair or a list entry. Multi-value keys are split on null characters and appended,
 * so items that repeat a key accumulate, while single-value keys keep the last item seen. Cover
 * items become System.Drawing images. Values that do not parse or decode are skipped without
 * failing the constructor, and unknown keys are ignored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace weldaniaTags
{
    public class APETagInfo
    {
        public List<string> Artists
        {
            get { return _Artists; }
            set { _Artists = value; }
        }
        private List<string> _Artists = new List<string>();
        private string _Title;
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }


        private string _Album;
        public string Album
        {
            get { return _Album; }
            set { _Album = value; }
        }

        private string _Publisher;
        public string Publisher
        {
            get { return _Publisher; }
            set { _Publisher = value; }
        }

        private int _TrackNumber;
        public int TrackNumber
        {
            get { return _TrackNumber; }
            set { _TrackNumber = value; }
        }

        private int _TotalTracks;
        public int TotalTracks
        {
            get { return _TotalTracks; }
            set { _TotalTracks = value; }
        }

        private int _Disc;
        public int Disc
        {
            get { return _Disc; }
            set { _Disc = value; }
        }

        private int _TotalDiscs;
        public int TotalDiscs
        {
            get { return _TotalDiscs; }
            set { _TotalDiscs = value; }
        }

        public List<string> Composers
        {
            get { return _Composers; }
            set { _Composers = value; }
        }
        private List<string> _Composers = new List<string>();

        public List<string> Comments
        {
            get { return _Comments; }
            set { _Comments = value; }
        }
        private List<string> _Comments = new List<string>();

        public List<string> Copyrights
        {
            get { return _Copyrights; }
            set { _Copyrights = value; }
        }
        private List<string> _Copyrights = new List<string>();

        private string _Year;
        public string Year
        {
            get { return _Year; }
            set { _Year = value; }
        }
        public List<string> Genres
        {
            get { return _Genres; }
            set { _Genres = value; }
        }
        private List<string> _Genres = new List<string>();

        public string BeatsPerMinuteText;

        /// <summary>
        /// Reads and writes the public BeatsPerMinuteText field, so a change through either one
        /// shows in both.
        /// </summary>
        public string BPM
        {
            get { return BeatsPerMinuteText; }
            set { BeatsPerMinuteText = value; }
        }
        /// <summary>
        /// Front and back cover items both land in this one list in the order the items appear, so
        /// which side an image came from is not kept.
        /// </summary>
        public List<Image> Covers
        {
            get { return _Covers; }
            set { _Covers = value; }
        }
        private List<Image> _Covers = new List<Image>();


        public APETagInfo(List<weldaniaAPE.APETagItem> prmListAPETagItem)
        {

            foreach (weldaniaAPE.APETagItem TagItem in prmListAPETagItem)
            {
                switch (TagItem.Key.ToLower())
                {
                    case "artist":
                        // APE stores several values in one item separated by null bytes, so "A\0B"
                        // adds two artists; an empty value still adds one empty string.
                        string[] artists = Encoding.UTF8.GetString(TagItem.RawData).Split('\0');
                        foreach (string artist in artists)
                        {
                            Artists.Add(artist);
                        }
                        break;
                    case "title":
                        this._Title = Encoding.UTF8.GetString(TagItem.RawData);
                        break;
                    case "album":
                        this._Album = Encoding.UTF8.GetString(TagItem.RawData);
                        break;
                    case "publisher":
                        this._Publisher = Encoding.UTF8.GetString(TagItem.RawData);
                        break;
                    case "track":
                        // "3/12" sets TrackNumber 3 and TotalTracks 12, and "3" sets only
                        // TrackNumber. "1/2/3" splits into three parts and matches neither branch,
                        // so nothing is set.
                        string[] TrackNo = Encoding.ASCII.GetString(TagItem.RawData).Split('/');
                        if (TrackNo.Length == 2)
                        {
                            try
                            {
                                // int.Parse throws on empty or non-numeric text and the catch
                                // swallows it. For "3/x", TrackNumber is already 3 when the second
                                // parse fails, so TotalTracks keeps its earlier value.
                                this._TrackNumber = int.Parse(TrackNo[0]);
                                this._TotalTracks = int.Parse(TrackNo[1]);
                            }
                            catch { }
                        }
                        else if (TrackNo.Length == 1)
                        {
                            try
                            {
                                this._TrackNumber = int.Parse(TrackNo[0]);
                            }
                            catch { }
                        }
                        break;
                    case "disc":
                        // Parsed the same way as track: "1/2" gives Disc 1 and TotalDiscs 2, a
                        // single number sets only Disc, and text that fails to parse is ignored.
                        string[] DiscNo = Encoding.ASCII.GetString(TagItem.RawData).Split('/');
                        if (DiscNo.Length == 2)
                        {
                            try
                            {
                                this._Disc = int.Parse(DiscNo[0]);
                                this._TotalDiscs = int.Parse(DiscNo[1]);
                            }
                            catch { }
                        }
                        else if (DiscNo.Length == 1)
                        {
                            try
                            {
                                this._Disc = int.Parse(DiscNo[0]);
                            }
                            catch { }
                        }
                        break;
                    case "composer":
                        string[] composers = Encoding.UTF8.GetString(TagItem.RawData).Split('\0');
                        foreach (string com in composers)
                        {
                            Composers.Add(com);
                        }
                        break;
                    case "comment":
                        string[] comments = Encoding.UTF8.GetString(TagItem.RawData).Split('\0');
                        foreach (string com in comments)
                        {
                            Comments.Add(com);
                        }
                        break;
                    case "copyright":
                        string[] copyrights = Encoding.UTF8.GetString(TagItem.RawData).Split('\0');
                        foreach (string copyright in copyrights)
                        {
                            Copyrights.Add(copyright);
                        }
                        break;
                    case "year":
                        // Kept as text without any date parsing, so whatever the item holds, such
                        // as "2001" or a full date, passes through unchanged.
                        this._Year = Encoding.UTF8.GetString(TagItem.RawData);
                        break;
                    case "genre":
                        string[] genres = Encoding.UTF8.GetString(TagItem.RawData).Split('\0');
                        foreach (string genre in genres)
                        {
                            Genres.Add(genre);
                        }
                        break;
                    case "bpm":
                        this.BeatsPerMinuteText = Encoding.ASCII.GetString(TagItem.RawData);
                        break;
                    case "cover art (front)":
                    case "cover art (back)":
                        string fileName = string.Empty;
                        int i = 0;
                        // A cover value starts with a null-terminated description, read one char
                        // per byte, and the image bytes follow it; this loop finds where the image
                        // starts.
                        for (; i < TagItem.RawData.Length; i++)
                        {
                            if (TagItem.RawData[i] != 0x00)
                            {
                                fileName += Convert.ToChar(TagItem.RawData[i]);
                            }
                            else
                            {
                                // Steps past the null terminator so that i points at the first
                                // image byte. For "a.jpg\0…" the loop ends with i = 6. If there is
                                // no null byte, i ends at Length, the stream is empty and no cover
                                // is added.
                                i++;
                                break;
                            }
                        }
                        try
                        {
                            // The stream wraps the item's own array from offset i. It is left
                            // open, which Image.FromStream needs for as long as the image is used.
                            System.IO.MemoryStream stream2 = new System.IO.MemoryStream(TagItem.RawData, i, TagItem.RawData.Length - i);
                            // Bytes that are not a decodable image make FromStream throw; the
                            // catch drops that cover and carries on with the next item.
                            System.Drawing.Image img2 = System.Drawing.Image.FromStream(stream2);
                            this._Covers.Add(img2);
                        }
                        catch { }
                        break;
                }

            }

        }
    }
}
