/*
 * Holds the starting values for the application's settings as public static fields: control
 * states, encoder choices, tag options and grid column flags. Fields ending in _SelectedIndex are
 * zero-based positions in the matching lists of SoftwareOptions, so each one stays valid only
 * while its list keeps at least that many entries. None of the fields are readonly, so any code
 * can overwrite a default for the rest of the process.
 */
namespace zalnoTec {
    public class DefaultValues {
        public static bool checkBoxCheckForUpdates_Checked = true;
        public static int comboBoxWindowState_SelectedIndex = 0;
        /// <summary>
        /// Read once, when the type's static fields are initialized; later changes to
        /// SoftwareProperties.ZalnoTecOutputDir are not reflected here.
        /// </summary>
        public static string labelTargetFolder_Text = SoftwareProperties.ZalnoTecOutputDir;
        /// <summary>
        /// Compared by value, not by label: "mp3" is the Value of the first entry in
        /// SoftwareOptions.Encdec.General.ListOutputFileType.
        /// </summary>
        public static string comboBoxOutputFileType_SelectedValue = "mp3";
        /// <summary>
        /// Both pairs start with exactly one flag set: vbrnew rather than vbrold, and faac rather
        /// than neroAacEnc.
        /// </summary>
        public static bool vbrnewToolStripMenuItem_Checked = true;
        public static bool vbroldToolStripMenuItem_Checked = false;
        public static bool faacToolStripMenuItem_Checked = true;
        public static bool neroAacEncToolStripMenuItem_Checked = false;

        /// <summary>
        /// Index 2 in both Mp3 portable lists is the entry labelled "Good (R)", which is "5.8" for
        /// VBR and "128" for CBR.
        /// </summary>
        public static int comboBoxMp3PortableVBR_SelectedIndex = 2;
        public static int comboBoxMp3PortableCBR_SelectedIndex = 2;
        /// <summary>
        /// Index 0 selects the first advanced entry, "V9 ≈ 65 kbps" for VBR and "32 kbps" for CBR.
        /// </summary>
        public static int comboBoxMp3AdvancedVBR_SelectedIndex = 0;
        public static int comboBoxMp3AdvancedCBR_SelectedIndex = 0;
        /// <summary>
        /// Index 3 is the last of the four Mp3 channel entries, "Auto (R)", whose value is empty;
        /// the Faac, Nero and Wav channel lists have three entries, so index 2 reaches their "Auto
        /// (R)".
        /// </summary>
        public static int comboBoxMp3Channels_SelectedIndex = 3;

        /// <summary>
        /// Index 2 selects "67 -c 22050" for VBR and "135 -c 22050" for ABR in the Faac portable
        /// lists.
        /// </summary>
        public static int comboBoxMp4FaacPortableVBR_SelectedIndex = 2;
        public static int comboBoxMp4FaacPortableABR_SelectedIndex = 2;
        public static int comboBoxMp4FaacAdvancedVBR_SelectedIndex = 0;
        public static int comboBoxMp4FaacAdvancedABR_SelectedIndex = 0;
        public static int comboBoxMp4FaacChannels_SelectedIndex = 2;

        /// <summary>
        /// Index 2 selects "0.41" for VBR and "128000" for ABR in the Nero portable lists.
        /// </summary>
        public static int comboBoxMp4NeroPortableVBR_SelectedIndex = 2;
        public static int comboBoxMp4NeroPortableABR_SelectedIndex = 2;
        public static int comboBoxMp4NeroAdvancedVBR_SelectedIndex = 0;
        public static int comboBoxMp4NeroAdvancedABR_SelectedIndex = 0;
        public static int comboBoxMp4NeroChannels_SelectedIndex = 2;

        /// <summary>
        /// Index 1 is the "16" entry with value "pcm_s16le"; index 9 in the frequency list is
        /// "44100".
        /// </summary>
        public static int comboBoxWavAdvancedBit_SelectedIndex = 1;
        public static int comboBoxWavAdvancedFrequency_SelectedIndex = 9;
        public static int comboBoxWavChannels_SelectedIndex = 2;

        public static bool checkBoxID3v1_Checked = true;

        public static bool checkBoxID3v2_Checked = true;
        /// <summary>
        /// Index 1 selects "v2.3" (value "3"). The text-encoding index below is stored as a byte
        /// rather than an int, and 1 selects "UTF-16" (value "1").
        /// </summary>
        public static int comboBoxID3v2Version_SelectedIndex = 1;
        public static byte comboBoxID3v2TextEncoding_SelectedIndex = 1;
        public static bool checkBoxArtwork_Checked = true;
        public static bool checkBoxArtworkSize_Checked = true;
        /// <summary>
        /// Held as int values; the default artwork size is 300 by 300.
        /// </summary>
        public static int maskedTextBoxArtworkSizeWidth_Text = 300;
        public static int maskedTextBoxArtworkSizeHeight_Text = 300;
        public static bool checkBoxiTunes_Checked = true;

        /// <summary>
        /// SoftwareOptions.Metadata.Columns lists 17 columns and has no Tags or Artwork entry, so
        /// ColumnTagInfoTags_Tag and ColumnTagInfoArtwork_Tag have no counterpart there.
        /// </summary>
        public static bool ColumnTagInfoTags_Tag = true;
        public static bool ColumnTagInfoArtist_Tag = true;
        public static bool ColumnTagInfoTitle_Tag = true;
        public static bool ColumnTagInfoAlbum_Tag = true;
        public static bool ColumnTagInfoGenre_Tag = true;
        public static bool ColumnTagInfoYear_Tag = true;
        public static bool ColumnTagInfoRating_Tag = true;
        public static bool ColumnTagInfoTrack_Tag = true;
        public static bool ColumnTagInfoDisc_Tag = true;
        public static bool ColumnTagInfoArtwork_Tag = true;
        public static bool ColumnTagInfoBPM_Tag = true;
        public static bool ColumnTagInfoAlbumArtist_Tag = true;
        public static bool ColumnTagInfoOriginalArtist_Tag = true;
        public static bool ColumnTagInfoComposer_Tag = true;
        public static bool ColumnTagInfoPublisher_Tag = true;
        public static bool ColumnTagInfoURL_Tag = true;
        public static bool ColumnTagInfoCopyright_Tag = true;
        public static bool ColumnTagInfoEncoded_Tag = true;
        public static bool ColumnTagInfoComments_Tag = true;

        /// <summary>
        /// Visibility defaults for the 30 grid columns, in the same order as
        /// SoftwareOptions.DataGridView.Columns.ListColumns. Six start hidden: FilePath, Channels,
        /// Frequency, Description, Tags and Encoded.
        /// </summary>
        public static bool ColumnSoftwareInfoOutput = true;
        public static bool ColumnFileInfoFilePath = false;
        public static bool ColumnFileInfoFileName = true;
        public static bool ColumnFileInfoFileType = true;
        public static bool ColumnFileInfoFileSize = true;
        public static bool ColumnAudioInfoBitrate = true;
        public static bool ColumnAudioInfoChannels = false;
        public static bool ColumnAudioInfoFrequency = false;
        public static bool ColumnAudioInfoDuration = true;
        public static bool ColumnAudioInfoDescription = false;
        public static bool ColumnTagInfoTags = false;
        public static bool ColumnTagInfoArtist = true;
        public static bool ColumnTagInfoTitle = true;
        public static bool ColumnTagInfoAlbum = true;
        public static bool ColumnTagInfoGenre = true;
        public static bool ColumnTagInfoYear = true;
        public static bool ColumnTagInfoRating = true;
        public static bool ColumnTagInfoTrack = true;
        public static bool ColumnTagInfoDisc = true;
        public static bool ColumnTagInfoArtwork = true;
        public static bool ColumnTagInfoBPM = true;
        public static bool ColumnTagInfoAlbumArtist = true;
        public static bool ColumnTagInfoOriginalArtist = true;
        public static bool ColumnTagInfoComposer = true;
        public static bool ColumnTagInfoPublisher = true;
        public static bool ColumnTagInfoURL = true;
        public static bool ColumnTagInfoCopyright = true;
        public static bool ColumnTagInfoEncoded = false;
        public static bool ColumnTagInfoComments = true;
        public static bool ColumnSoftwareInfoInput = true;

        /// <summary>
        /// Index 1 selects "Good" (value "1") in SoftwareOptions.FLVDetector.Quality.ListQuality.
        /// </summary>
        public static int comboBoxQuality_SelectedIndex = 1;
    }
}
