/*
 * Builds the ordered list of metadata fields shown in Options' Metadata checklist. There, each
 * entry's Value is used as an appSettings key, and the entry starts checked when that key is
 * missing or unparseable.
 */
using System.Collections.Generic;

namespace SoftwareOptions.Metadata
{
    class Columns
    {
        List<OptionItem> lst = new List<OptionItem>();

        public Columns()
        {
            // Entries that match the DataGridView column list, such as FILE_NAME/FileName and
            // GENRE/Genre, share one appSettings key with it. This checklist's choice for them is
            // overwritten when Options saves the columns after it.
            lst.Add(new OptionItem("FILE_NAME", "FileName"));
            lst.Add(new OptionItem("TITLE", "Title"));
            lst.Add(new OptionItem("ARTIST", "Artist"));
            lst.Add(new OptionItem("ALBUM_ARTIST", "AlbumArtist"));
            lst.Add(new OptionItem("ALBUM", "Album"));
            lst.Add(new OptionItem("YEAR", "Year"));
            lst.Add(new OptionItem("TRACK_NUMBER", "TrackNumber"));
            lst.Add(new OptionItem("COMMENT", "Comment"));
            lst.Add(new OptionItem("GENRE", "Genre"));
            lst.Add(new OptionItem("COMPOSER", "Composer"));
            lst.Add(new OptionItem("PERFORMERS", "Performers"));
            lst.Add(new OptionItem("CONDUCTOR", "Conductor"));
            lst.Add(new OptionItem("DESCRIPTION", "Description"));
            lst.Add(new OptionItem("COPYRIGHT", "Copyright"));
            lst.Add(new OptionItem("LYRICS", "Lyris"));
            lst.Add(new OptionItem("DISC_NUMBER", "DiscNumber"));
            lst.Add(new OptionItem("REPLAY_GAIN", "ReplayGain"));
            lst.Add(new OptionItem("REPLAY_GAIN_TRACK_GAIN", "ReplayGainTrackGain"));
            lst.Add(new OptionItem("REPLAY_GAIN_TRACK_PEAK", "ReplayGainTrackPeak"));
        }

        public List<OptionItem> ListColumns
        {
            get { return lst; }
            set { lst = value; }
        }

    }
}
