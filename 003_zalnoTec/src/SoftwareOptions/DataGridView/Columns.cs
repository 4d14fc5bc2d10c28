/*
 * Builds the fixed, ordered list of entries that Options shows in its Columns checklist, each an
 * OptionItem made from a key and a second string. ListColumns hands out this same list instance,
 * not a copy.
 */
using System.Collections.Generic;
using SoftwareOptions;

namespace SoftwareOptions.DataGridView
{
    class Columns
    {
        /// <summary>
        /// This order is the checklist order, and Options' column Default button unchecks by index.
        /// Positions 1, 9, 10 and 27 are DIRECTORY, GENRE, YEAR and REPLAY_GAIN, so inserting or
        /// moving an entry shifts which columns that button clears.
        /// </summary>
        List<OptionItem> lstColumns = new List<OptionItem>();

        public Columns()
        {

            lstColumns.Add(new OptionItem("PIC", "Pic"));
            lstColumns.Add(new OptionItem("DIRECTORY", "Directory"));
            // This entry and nine others down to REPLAY_GAIN/ReplayGain are identical to entries
            // in the Metadata list, so Options reads and writes one shared appSettings key for
            // each pair. On save this list is written last, so its state wins.
            lstColumns.Add(new OptionItem("FILE_NAME", "FileName"));
            lstColumns.Add(new OptionItem("TITLE", "Title"));
            lstColumns.Add(new OptionItem("ARTIST", "Artist"));
            lstColumns.Add(new OptionItem("ALBUM_ARTIST", "AlbumArtist"));
            lstColumns.Add(new OptionItem("TRACK_NUMBER", "Track"));
            lstColumns.Add(new OptionItem("ALBUM", "Album"));
            lstColumns.Add(new OptionItem("DURATION", "Duration"));

            lstColumns.Add(new OptionItem("GENRE", "Genre"));
            lstColumns.Add(new OptionItem("YEAR", "Year"));
            lstColumns.Add(new OptionItem("TAG_TYPE", "TagType"));
            lstColumns.Add(new OptionItem("BITRATE", "Bitrate"));

            lstColumns.Add(new OptionItem("XING_HEADER", "XingHeader"));
            lstColumns.Add(new OptionItem("BIT_RATE_TYPE", "BitrateType"));
            lstColumns.Add(new OptionItem("PLAYING_TIME_CHECK", "PlayingTimeCheck"));
            lstColumns.Add(new OptionItem("VBR_SCALE", "VbrScale"));
            lstColumns.Add(new OptionItem("VBR_INDEX", "VbrIndex"));
            lstColumns.Add(new OptionItem("BYTE_SIZE", "FileByteSize"));
            lstColumns.Add(new OptionItem("TAGS", "Tags"));
            lstColumns.Add(new OptionItem("ID3v1", "ID3v1"));
            lstColumns.Add(new OptionItem("ID3v2_3", "ID3v2_3"));
            lstColumns.Add(new OptionItem("ID3v2_4", "ID3v2_4"));
            lstColumns.Add(new OptionItem("APEv2", "APEv2"));
            lstColumns.Add(new OptionItem("ID3v2_2", "ID3v2_2"));
            lstColumns.Add(new OptionItem("COMPOSER", "Composer"));

            lstColumns.Add(new OptionItem("COMMENT", "Comment"));
            lstColumns.Add(new OptionItem("REPLAY_GAIN", "ReplayGain"));
            lstColumns.Add(new OptionItem("SAMPLING_RATE", "SamplingRate"));
            lstColumns.Add(new OptionItem("DISC_NUMBER", "Disc"));
            lstColumns.Add(new OptionItem("SWITCHES", "Switches"));
            lstColumns.Add(new OptionItem("ID3v2_PADDING", "ID3v2Padding"));
            lstColumns.Add(new OptionItem("CHANNEL_MODE", "ChannelMode"));
        }

        public List<OptionItem> ListColumns
        {
            get { return lstColumns; }
            set { lstColumns = value; }
        }
    }
}
