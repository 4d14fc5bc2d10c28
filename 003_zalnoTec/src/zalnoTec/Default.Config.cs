using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace zalnoTec
{
    public partial class Default : Form
    {
        #region -> Configuration <-

        /// <summary>
        /// Each key is read on its own. A missing key, a value that does not parse or one the
        /// control refuses applies the default from DefaultValues instead.
        /// </summary>
        private void ReadSoftwareConfig()
        {
            // A missing file only shows this message. Every lookup below then gets a null setting,
            // the access throws, and each catch applies its default.
            Configuration config = ConfigurationManager.OpenExeConfiguration(SoftwareProperties.ZalnoTecExe);
            if (!File.Exists(config.FilePath))
            {
                MessageBox.Show(this, "Cannot find configuration file, loading default values!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Check for updates
            try
            {
                // bool.Parse accepts "True" and "False" in any case, which matches what
                // SaveConfigFile writes with ToString.
                _CheckForUpdates = bool.Parse(config.AppSettings.Settings["checkBoxCheckForUpdates.Checked"].Value);
            }
            catch
            {
                _CheckForUpdates = DefaultValues.checkBoxCheckForUpdates_Checked;
            }
            // Window state: the stored value is a position in SoftwareProperties.WindowState
            try
            {
                // The stored number indexes SoftwareProperties.WindowState, and the name found
                // there is parsed into FormWindowState. An index out of range throws and takes the
                // default. SaveConfigFile writes WindowStateToInt, which must use the same order.
                WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), SoftwareProperties.WindowState[int.Parse(config.AppSettings.Settings["Default.WindowState"].Value)]);
            }
            catch
            {
                WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), SoftwareProperties.WindowState[DefaultValues.comboBoxWindowState_SelectedIndex]);
            }
            // Target folder
            try
            {
                // A stored empty text is kept as it is; only a missing key takes the default.
                labelTargetFolder.Text = config.AppSettings.Settings["labelTargetFolder.Text"].Value;
            }
            catch
            {
                labelTargetFolder.Text = DefaultValues.labelTargetFolder_Text;
            }

            // The encoder menus come before the output type, whose change handler shows the panel
            // of the checked encoder and resets the tabs and channels to their defaults.
            try
            {
                vbrnewToolStripMenuItem.Checked = bool.Parse(config.AppSettings.Settings["vbrnewToolStripMenuItem.Checked"].Value);
            }
            catch
            {
                vbrnewToolStripMenuItem.Checked = DefaultValues.vbrnewToolStripMenuItem_Checked;
            }
            try
            {
                vbroldToolStripMenuItem.Checked = bool.Parse(config.AppSettings.Settings["vbroldToolStripMenuItem.Checked"].Value);
            }
            catch
            {
                vbroldToolStripMenuItem.Checked = DefaultValues.vbroldToolStripMenuItem_Checked;
            }
            try
            {
                faacToolStripMenuItem.Checked = bool.Parse(config.AppSettings.Settings["faacToolStripMenuItem.Checked"].Value);
            }
            catch
            {
                faacToolStripMenuItem.Checked = DefaultValues.faacToolStripMenuItem_Checked;
            }
            try
            {
                neroAacEncToolStripMenuItem.Checked = bool.Parse(config.AppSettings.Settings["neroAacEncToolStripMenuItem.Checked"].Value);
            }
            catch
            {
                neroAacEncToolStripMenuItem.Checked = DefaultValues.neroAacEncToolStripMenuItem_Checked;
            }
            try
            {
                // The stored text must equal an item's value as SaveConfigFile wrote it with
                // ToString.
                comboBoxOutputFileType.SelectedValue = config.AppSettings.Settings["comboBoxOutputFileType.SelectedValue"].Value;
            }
            catch
            {
                comboBoxOutputFileType.SelectedValue = DefaultValues.comboBoxOutputFileType_SelectedValue;
            }
            // This is called by hand because SelectedIndexChanged fires only when the selection
            // changes. Without this call, a value equal to the current one would skip the panel
            // and channel reset.
            comboBoxOutputFileType_SelectedIndexChanged(comboBoxOutputFileType, EventArgs.Empty);

            // Encoder options
            try
            {
                // An index outside the item list throws and takes the default. A saved -1 is
                // accepted and restores no selection.
                comboBoxMp3PortableVBR.SelectedIndex = int.Parse(config.AppSettings.Settings["comboBoxMp3PortableVBR.SelectedIndex"].Value);
            }
            catch
            {
                comboBoxMp3PortableVBR.SelectedIndex = DefaultValues.comboBoxMp3PortableVBR_SelectedIndex;
            }
            try
            {
                comboBoxMp3PortableCBR.SelectedIndex = int.Parse(config.AppSettings.Settings["comboBoxMp3PortableCBR.SelectedIndex"].Value);
            }
            catch
            {
                comboBoxMp3PortableCBR.SelectedIndex = DefaultValues.comboBoxMp3PortableCBR_SelectedIndex;
            }
            try
            {
                comboBoxMp3AdvancedVBR.SelectedIndex = int.Parse(config.AppSettings.Settings["comboBoxMp3AdvancedVBR.SelectedIndex"].Value);
            }
            catch
            {
                comboBoxMp3AdvancedVBR.SelectedIndex = DefaultValues.comboBoxMp3AdvancedVBR_SelectedIndex;
            }
            try
            {
                comboBoxMp3AdvancedCBR.SelectedIndex = int.Parse(config.AppSettings.Settings["comboBoxMp3AdvancedCBR.SelectedIndex"].Value);
            }
            catch
            {
                comboBoxMp3AdvancedCBR.SelectedIndex = DefaultValues.comboBoxMp3AdvancedCBR_SelectedIndex;
            }
            try
            {
                comboBoxMp4FaacPortableVBR.SelectedIndex = int.Parse(config.AppSettings.Settings["comboBoxMp4FaacPortableVBR.SelectedIndex"].Value);
            }
            catch
            {
                comboBoxMp4FaacPortableVBR.SelectedIndex = DefaultValues.comboBoxMp4FaacPortableVBR_SelectedIndex;
            }
            try
            {
                comboBoxMp4FaacPortableABR.SelectedIndex = int.Parse(config.AppSettings.Settings["comboBoxMp4FaacPortableABR.SelectedIndex"].Value);
            }
            catch
            {
                comboBoxMp4FaacPortableABR.SelectedIndex = DefaultValues.comboBoxMp4FaacPortableABR_SelectedIndex;
            }
            try
            {
                comboBoxMp4FaacAdvancedVBR.SelectedIndex = int.Parse(config.AppSettings.Settings["comboBoxMp4FaacAdvancedVBR.SelectedIndex"].Value);
            }
            catch
            {
                comboBoxMp4FaacAdvancedVBR.SelectedIndex = DefaultValues.comboBoxMp4FaacAdvancedVBR_SelectedIndex;
            }
            try
            {
                comboBoxMp4FaacAdvancedABR.SelectedIndex = int.Parse(config.AppSettings.Settings["comboBoxMp4FaacAdvancedABR.SelectedIndex"].Value);
            }
            catch
            {
                comboBoxMp4FaacAdvancedABR.SelectedIndex = DefaultValues.comboBoxMp4FaacAdvancedABR_SelectedIndex;
            }
            try
            {
                comboBoxMp4NeroPortableVBR.SelectedIndex = int.Parse(config.AppSettings.Settings["comboBoxMp4NeroPortableVBR.SelectedIndex"].Value);
            }
            catch
            {
                comboBoxMp4NeroPortableVBR.SelectedIndex = DefaultValues.comboBoxMp4NeroPortableVBR_SelectedIndex;
            }
            try
            {
                comboBoxMp4NeroPortableABR.SelectedIndex = int.Parse(config.AppSettings.Settings["comboBoxMp4NeroPortableABR.SelectedIndex"].Value);
            }
            catch
            {
                comboBoxMp4NeroPortableABR.SelectedIndex = DefaultValues.comboBoxMp4NeroPortableABR_SelectedIndex;
            }
            try
            {
                comboBoxMp4NeroAdvancedVBR.SelectedIndex = int.Parse(config.AppSettings.Settings["comboBoxMp4NeroAdvancedVBR.SelectedIndex"].Value);
            }
            catch
            {
                comboBoxMp4NeroAdvancedVBR.SelectedIndex = DefaultValues.comboBoxMp4NeroAdvancedVBR_SelectedIndex;
            }
            try
            {
                comboBoxMp4NeroAdvancedABR.SelectedIndex = int.Parse(config.AppSettings.Settings["comboBoxMp4NeroAdvancedABR.SelectedIndex"].Value);
            }
            catch
            {
                comboBoxMp4NeroAdvancedABR.SelectedIndex = DefaultValues.comboBoxMp4NeroAdvancedABR_SelectedIndex;
            }
            try
            {
                comboBoxWavAdvancedBit.SelectedIndex = int.Parse(config.AppSettings.Settings["comboBoxWavAdvancedBit.SelectedIndex"].Value);
            }
            catch
            {
                comboBoxWavAdvancedBit.SelectedIndex = DefaultValues.comboBoxWavAdvancedBit_SelectedIndex;
            }
            try
            {
                comboBoxWavAdvancedFrequency.SelectedIndex = int.Parse(config.AppSettings.Settings["comboBoxWavAdvancedFrequency.SelectedIndex"].Value);
            }
            catch
            {
                comboBoxWavAdvancedFrequency.SelectedIndex = DefaultValues.comboBoxWavAdvancedFrequency_SelectedIndex;
            }
            // Channels
            try
            {
                // This must come after the output-type handler, which resets the channel list;
                // read earlier, the stored index would be overwritten.
                comboBoxChannels.SelectedIndex = int.Parse(config.AppSettings.Settings["comboBoxChannels.SelectedIndex"].Value);
            }
            catch
            {
                // The channel list depends on the output type; its default is the one the handler
                // above selected.
            }

            // Metadata
            try
            {
                checkBoxID3v1.Checked = bool.Parse(config.AppSettings.Settings["checkBoxID3v1.Checked"].Value);
            }
            catch
            {
                checkBoxID3v1.Checked = DefaultValues.checkBoxID3v1_Checked;
            }
            try
            {
                checkBoxID3v2.Checked = bool.Parse(config.AppSettings.Settings["checkBoxID3v2.Checked"].Value);
            }
            catch
            {
                checkBoxID3v2.Checked = DefaultValues.checkBoxID3v2_Checked;
            }
            try
            {
                comboBoxID3v2Version.SelectedIndex = int.Parse(config.AppSettings.Settings["comboBoxID3v2Version.SelectedIndex"].Value);
            }
            catch
            {
                comboBoxID3v2Version.SelectedIndex = DefaultValues.comboBoxID3v2Version_SelectedIndex;
            }
            try
            {
                // byte.Parse refuses negative values and values above 255, which then take the
                // default.
                _ID3v2TextEncoding = byte.Parse(config.AppSettings.Settings["comboBoxID3v2TextEncoding.SelectedIndex"].Value);
            }
            catch
            {
                _ID3v2TextEncoding = DefaultValues.comboBoxID3v2TextEncoding_SelectedIndex;
            }
            try
            {
                checkBoxiTunes.Checked = bool.Parse(config.AppSettings.Settings["checkBoxiTunes.Checked"].Value);
            }
            catch
            {
                checkBoxiTunes.Checked = DefaultValues.checkBoxiTunes_Checked;
            }
            // Artwork
            try
            {
                checkBoxArtwork.Checked = bool.Parse(config.AppSettings.Settings["checkBoxArtwork.Checked"].Value);
            }
            catch
            {
                checkBoxArtwork.Checked = DefaultValues.checkBoxArtwork_Checked;
            }
            try
            {
                _ArtworkSize = bool.Parse(config.AppSettings.Settings["checkBoxArtworkSize.Checked"].Value);
            }
            catch
            {
                _ArtworkSize = DefaultValues.checkBoxArtworkSize_Checked;
            }
            try
            {
                // Width and height are parsed as plain integers; zero and negative values are
                // accepted as read.
                _ArtworkSizeWidth = int.Parse(config.AppSettings.Settings["maskedTextBoxArtworkSizeWidth.Text"].Value);
            }
            catch
            {
                _ArtworkSizeWidth = DefaultValues.maskedTextBoxArtworkSizeWidth_Text;
            }
            try
            {
                _ArtworkSizeHeight = int.Parse(config.AppSettings.Settings["maskedTextBoxArtworkSizeHeight.Text"].Value);
            }
            catch
            {
                _ArtworkSizeHeight = DefaultValues.maskedTextBoxArtworkSizeHeight_Text;
            }

            // Columns: their menu items and defaults are in the order of ListColumns.
            ToolStripMenuItem[] columnMenuItems = ColumnMenuItems();
            // The order must match ListColumns and ColumnMenuItems, because all three share the
            // index i.
            bool[] columnDefaults = new bool[] {
                DefaultValues.ColumnSoftwareInfoOutput, DefaultValues.ColumnFileInfoFilePath, DefaultValues.ColumnFileInfoFileName, DefaultValues.ColumnFileInfoFileType,
                DefaultValues.ColumnFileInfoFileSize, DefaultValues.ColumnAudioInfoBitrate, DefaultValues.ColumnAudioInfoChannels, DefaultValues.ColumnAudioInfoFrequency,
                DefaultValues.ColumnAudioInfoDuration, DefaultValues.ColumnAudioInfoDescription, DefaultValues.ColumnTagInfoTags, DefaultValues.ColumnTagInfoArtist,
                DefaultValues.ColumnTagInfoTitle, DefaultValues.ColumnTagInfoAlbum, DefaultValues.ColumnTagInfoGenre, DefaultValues.ColumnTagInfoYear,
                DefaultValues.ColumnTagInfoRating, DefaultValues.ColumnTagInfoTrack, DefaultValues.ColumnTagInfoDisc, DefaultValues.ColumnTagInfoArtwork,
                DefaultValues.ColumnTagInfoBPM, DefaultValues.ColumnTagInfoAlbumArtist, DefaultValues.ColumnTagInfoOriginalArtist, DefaultValues.ColumnTagInfoComposer,
                DefaultValues.ColumnTagInfoPublisher, DefaultValues.ColumnTagInfoURL, DefaultValues.ColumnTagInfoCopyright, DefaultValues.ColumnTagInfoEncoded,
                DefaultValues.ColumnTagInfoComments, DefaultValues.ColumnSoftwareInfoInput };
            int i = 0;
            // ListColumns must not have more entries than these arrays. An extra entry indexes
            // past their end, and that exception escapes this method.
            foreach (object obj in new SoftwareOptions.DataGridView.Columns().ListColumns)
            {
                // Each entry must be an OptionItem; otherwise item is null and the column lookup
                // below throws out of this method.
                SoftwareOptions.OptionItem item = obj as SoftwareOptions.OptionItem;
                bool blnVisible;
                try
                {
                    blnVisible = bool.Parse(config.AppSettings.Settings[item.Value].Value);
                }
                catch
                {
                    blnVisible = columnDefaults[i];
                }
                // The key names its column: "X.Visible" selects column "X". Replace removes every
                // ".Visible" in the key, not only a trailing one.
                dataGridViewFiles.Columns[item.Value.Replace(".Visible", string.Empty)].Visible = blnVisible;
                // The menu check mirrors the column, so that toggling the item later starts from
                // the shown state.
                columnMenuItems[i].Checked = blnVisible;
                i++;
            }

            // Tag columns offered for editing, with their defaults in the order of ListColumns
            bool[] metadataDefaults = new bool[] {
                DefaultValues.ColumnTagInfoArtist_Tag, DefaultValues.ColumnTagInfoTitle_Tag, DefaultValues.ColumnTagInfoAlbum_Tag, DefaultValues.ColumnTagInfoGenre_Tag,
                DefaultValues.ColumnTagInfoYear_Tag, DefaultValues.ColumnTagInfoRating_Tag, DefaultValues.ColumnTagInfoTrack_Tag, DefaultValues.ColumnTagInfoDisc_Tag,
                DefaultValues.ColumnTagInfoBPM_Tag, DefaultValues.ColumnTagInfoAlbumArtist_Tag, DefaultValues.ColumnTagInfoOriginalArtist_Tag, DefaultValues.ColumnTagInfoComposer_Tag,
                DefaultValues.ColumnTagInfoPublisher_Tag, DefaultValues.ColumnTagInfoURL_Tag, DefaultValues.ColumnTagInfoCopyright_Tag, DefaultValues.ColumnTagInfoEncoded_Tag,
                DefaultValues.ColumnTagInfoComments_Tag };
            i = 0;
            foreach (object obj in new SoftwareOptions.Metadata.Columns().ListColumns)
            {
                SoftwareOptions.OptionItem item = obj as SoftwareOptions.OptionItem;
                bool blnTag;
                try
                {
                    blnTag = bool.Parse(config.AppSettings.Settings[item.Value].Value);
                }
                catch
                {
                    blnTag = metadataDefaults[i];
                }
                // A key "X.Tag" marks column "X" with a boxed bool in its Tag.
                dataGridViewFiles.Columns[item.Value.Replace(".Tag", string.Empty)].Tag = blnTag;
                i++;
            }
        }

        /// <summary>
        /// Every key must already exist in the file, because the indexer returns null for a missing
        /// one. The resulting exception aborts the whole save before config.Save, so nothing is
        /// written.
        /// </summary>
        private void SaveConfigFile()
        {
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(SoftwareProperties.ZalnoTecExe);
                KeyValueConfigurationCollection settings = config.AppSettings.Settings;

                // This number is read back as an index into SoftwareProperties.WindowState.
                settings["Default.WindowState"].Value = WindowStateToInt().ToString();
                settings["labelTargetFolder.Text"].Value = labelTargetFolder.Text;
                settings["vbrnewToolStripMenuItem.Checked"].Value = vbrnewToolStripMenuItem.Checked.ToString();
                settings["vbroldToolStripMenuItem.Checked"].Value = vbroldToolStripMenuItem.Checked.ToString();
                settings["faacToolStripMenuItem.Checked"].Value = faacToolStripMenuItem.Checked.ToString();
                settings["neroAacEncToolStripMenuItem.Checked"].Value = neroAacEncToolStripMenuItem.Checked.ToString();
                // A null SelectedValue throws here and aborts the whole save.
                settings["comboBoxOutputFileType.SelectedValue"].Value = comboBoxOutputFileType.SelectedValue.ToString();
                settings["comboBoxMp3PortableVBR.SelectedIndex"].Value = comboBoxMp3PortableVBR.SelectedIndex.ToString();
                settings["comboBoxMp3PortableCBR.SelectedIndex"].Value = comboBoxMp3PortableCBR.SelectedIndex.ToString();
                settings["comboBoxMp3AdvancedVBR.SelectedIndex"].Value = comboBoxMp3AdvancedVBR.SelectedIndex.ToString();
                settings["comboBoxMp3AdvancedCBR.SelectedIndex"].Value = comboBoxMp3AdvancedCBR.SelectedIndex.ToString();
                settings["comboBoxMp4FaacPortableVBR.SelectedIndex"].Value = comboBoxMp4FaacPortableVBR.SelectedIndex.ToString();
                settings["comboBoxMp4FaacPortableABR.SelectedIndex"].Value = comboBoxMp4FaacPortableABR.SelectedIndex.ToString();
                settings["comboBoxMp4FaacAdvancedVBR.SelectedIndex"].Value = comboBoxMp4FaacAdvancedVBR.SelectedIndex.ToString();
                settings["comboBoxMp4FaacAdvancedABR.SelectedIndex"].Value = comboBoxMp4FaacAdvancedABR.SelectedIndex.ToString();
                settings["comboBoxMp4NeroPortableVBR.SelectedIndex"].Value = comboBoxMp4NeroPortableVBR.SelectedIndex.ToString();
                settings["comboBoxMp4NeroPortableABR.SelectedIndex"].Value = comboBoxMp4NeroPortableABR.SelectedIndex.ToString();
                settings["comboBoxMp4NeroAdvancedVBR.SelectedIndex"].Value = comboBoxMp4NeroAdvancedVBR.SelectedIndex.ToString();
                settings["comboBoxMp4NeroAdvancedABR.SelectedIndex"].Value = comboBoxMp4NeroAdvancedABR.SelectedIndex.ToString();
                settings["comboBoxWavAdvancedBit.SelectedIndex"].Value = comboBoxWavAdvancedBit.SelectedIndex.ToString();
                settings["comboBoxWavAdvancedFrequency.SelectedIndex"].Value = comboBoxWavAdvancedFrequency.SelectedIndex.ToString();
                settings["comboBoxChannels.SelectedIndex"].Value = comboBoxChannels.SelectedIndex.ToString();
                settings["checkBoxID3v1.Checked"].Value = checkBoxID3v1.Checked.ToString();
                settings["checkBoxID3v2.Checked"].Value = checkBoxID3v2.Checked.ToString();
                settings["comboBoxID3v2Version.SelectedIndex"].Value = comboBoxID3v2Version.SelectedIndex.ToString();
                settings["checkBoxiTunes.Checked"].Value = checkBoxiTunes.Checked.ToString();
                settings["checkBoxArtwork.Checked"].Value = checkBoxArtwork.Checked.ToString();

                // The explicit cast in foreach throws on any entry that is not an OptionItem.
                foreach (SoftwareOptions.OptionItem item in new SoftwareOptions.DataGridView.Columns().ListColumns)
                {
                    settings[item.Value].Value = dataGridViewFiles.Columns[item.Value.Replace(".Visible", string.Empty)].Visible.ToString();
                }

                // Modified mode writes only the values that differ from those loaded.
                config.Save(ConfigurationSaveMode.Modified);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Cannot save configuration file! \n{0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The column menu's items, in the order of SoftwareOptions.DataGridView.Columns.
        /// </summary>
        private ToolStripMenuItem[] ColumnMenuItems()
        {
            // The order must match ListColumns and the column defaults in ReadSoftwareConfig: 30
            // items, indexed together.
            return new ToolStripMenuItem[] {
                outputToolStripMenuItem, filePathToolStripMenuItem, fileNameToolStripMenuItem, typeToolStripMenuItem,
                sizeToolStripMenuItem, bitrateToolStripMenuItem, channelsToolStripMenuItem, frequencyToolStripMenuItem,
                durationToolStripMenuItem, descriptionToolStripMenuItem, tagsToolStripMenuItem, artistToolStripMenuItem,
                titleToolStripMenuItem, albumToolStripMenuItem, genreToolStripMenuItem, yearToolStripMenuItem,
                ratingToolStripMenuItem, trackToolStripMenuItem, discToolStripMenuItem, artworkToolStripMenuItem,
                bPMToolStripMenuItem, albumArtistToolStripMenuItem, originalArtistToolStripMenuItem, composerToolStripMenuItem,
                publisherToolStripMenuItem, uRLToolStripMenuItem, copyrightToolStripMenuItem, encodedToolStripMenuItem,
                commentsToolStripMenuItem, inputToolStripMenuItem };
        }

        #endregion
    }
}
