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
        private void ReadSetting<T>(Configuration prmConfig, string prmKey, T prmDefault, Action<T> prmApply)
        {
            try
            {
                prmApply((T)Convert.ChangeType(prmConfig.AppSettings.Settings[prmKey].Value, typeof(T)));
            }
            catch
            {
                prmApply(prmDefault);
            }
        }

        private void ReadSoftwareConfig()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(SoftwareProperties.ZalnoTecExe);
            if (!File.Exists(config.FilePath))
            {
                MessageBox.Show(this, "Cannot find configuration file, loading default values!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            ReadSetting(config, "checkBoxCheckForUpdates.Checked", DefaultValues.checkBoxCheckForUpdates_Checked, v => _CheckForUpdates = v);
            ReadSetting(config, "Default.WindowState", DefaultValues.comboBoxWindowState_SelectedIndex, v => WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), SoftwareProperties.WindowState[v]));
            ReadSetting(config, "labelTargetFolder.Text", DefaultValues.labelTargetFolder_Text, v => labelTargetFolder.Text = v);

            // The encoder menus come before the output type, whose change handler shows the panel
            // of the checked encoder and resets the tabs and channels to their defaults.
            ReadSetting(config, "vbrnewToolStripMenuItem.Checked", DefaultValues.vbrnewToolStripMenuItem_Checked, v => vbrnewToolStripMenuItem.Checked = v);
            ReadSetting(config, "vbroldToolStripMenuItem.Checked", DefaultValues.vbroldToolStripMenuItem_Checked, v => vbroldToolStripMenuItem.Checked = v);
            ReadSetting(config, "faacToolStripMenuItem.Checked", DefaultValues.faacToolStripMenuItem_Checked, v => faacToolStripMenuItem.Checked = v);
            ReadSetting(config, "neroAacEncToolStripMenuItem.Checked", DefaultValues.neroAacEncToolStripMenuItem_Checked, v => neroAacEncToolStripMenuItem.Checked = v);
            ReadSetting(config, "comboBoxOutputFileType.SelectedValue", DefaultValues.comboBoxOutputFileType_SelectedValue, v => comboBoxOutputFileType.SelectedValue = v);
            comboBoxOutputFileType_SelectedIndexChanged(comboBoxOutputFileType, EventArgs.Empty);

            ReadSetting(config, "comboBoxMp3PortableVBR.SelectedIndex", DefaultValues.comboBoxMp3PortableVBR_SelectedIndex, v => comboBoxMp3PortableVBR.SelectedIndex = v);
            ReadSetting(config, "comboBoxMp3PortableCBR.SelectedIndex", DefaultValues.comboBoxMp3PortableCBR_SelectedIndex, v => comboBoxMp3PortableCBR.SelectedIndex = v);
            ReadSetting(config, "comboBoxMp3AdvancedVBR.SelectedIndex", DefaultValues.comboBoxMp3AdvancedVBR_SelectedIndex, v => comboBoxMp3AdvancedVBR.SelectedIndex = v);
            ReadSetting(config, "comboBoxMp3AdvancedCBR.SelectedIndex", DefaultValues.comboBoxMp3AdvancedCBR_SelectedIndex, v => comboBoxMp3AdvancedCBR.SelectedIndex = v);
            ReadSetting(config, "comboBoxMp4FaacPortableVBR.SelectedIndex", DefaultValues.comboBoxMp4FaacPortableVBR_SelectedIndex, v => comboBoxMp4FaacPortableVBR.SelectedIndex = v);
            ReadSetting(config, "comboBoxMp4FaacPortableABR.SelectedIndex", DefaultValues.comboBoxMp4FaacPortableABR_SelectedIndex, v => comboBoxMp4FaacPortableABR.SelectedIndex = v);
            ReadSetting(config, "comboBoxMp4FaacAdvancedVBR.SelectedIndex", DefaultValues.comboBoxMp4FaacAdvancedVBR_SelectedIndex, v => comboBoxMp4FaacAdvancedVBR.SelectedIndex = v);
            ReadSetting(config, "comboBoxMp4FaacAdvancedABR.SelectedIndex", DefaultValues.comboBoxMp4FaacAdvancedABR_SelectedIndex, v => comboBoxMp4FaacAdvancedABR.SelectedIndex = v);
            ReadSetting(config, "comboBoxMp4NeroPortableVBR.SelectedIndex", DefaultValues.comboBoxMp4NeroPortableVBR_SelectedIndex, v => comboBoxMp4NeroPortableVBR.SelectedIndex = v);
            ReadSetting(config, "comboBoxMp4NeroPortableABR.SelectedIndex", DefaultValues.comboBoxMp4NeroPortableABR_SelectedIndex, v => comboBoxMp4NeroPortableABR.SelectedIndex = v);
            ReadSetting(config, "comboBoxMp4NeroAdvancedVBR.SelectedIndex", DefaultValues.comboBoxMp4NeroAdvancedVBR_SelectedIndex, v => comboBoxMp4NeroAdvancedVBR.SelectedIndex = v);
            ReadSetting(config, "comboBoxMp4NeroAdvancedABR.SelectedIndex", DefaultValues.comboBoxMp4NeroAdvancedABR_SelectedIndex, v => comboBoxMp4NeroAdvancedABR.SelectedIndex = v);
            ReadSetting(config, "comboBoxWavAdvancedBit.SelectedIndex", DefaultValues.comboBoxWavAdvancedBit_SelectedIndex, v => comboBoxWavAdvancedBit.SelectedIndex = v);
            ReadSetting(config, "comboBoxWavAdvancedFrequency.SelectedIndex", DefaultValues.comboBoxWavAdvancedFrequency_SelectedIndex, v => comboBoxWavAdvancedFrequency.SelectedIndex = v);
            // The channel list depends on the output type; its default is the one the handler
            // above selected.
            ReadSetting(config, "comboBoxChannels.SelectedIndex", comboBoxChannels.SelectedIndex, v => comboBoxChannels.SelectedIndex = v);

            ReadSetting(config, "checkBoxID3v1.Checked", DefaultValues.checkBoxID3v1_Checked, v => checkBoxID3v1.Checked = v);
            ReadSetting(config, "checkBoxID3v2.Checked", DefaultValues.checkBoxID3v2_Checked, v => checkBoxID3v2.Checked = v);
            ReadSetting(config, "comboBoxID3v2Version.SelectedIndex", DefaultValues.comboBoxID3v2Version_SelectedIndex, v => comboBoxID3v2Version.SelectedIndex = v);
            ReadSetting(config, "comboBoxID3v2TextEncoding.SelectedIndex", DefaultValues.comboBoxID3v2TextEncoding_SelectedIndex, v => _ID3v2TextEncoding = v);
            ReadSetting(config, "checkBoxiTunes.Checked", DefaultValues.checkBoxiTunes_Checked, v => checkBoxiTunes.Checked = v);
            ReadSetting(config, "checkBoxArtwork.Checked", DefaultValues.checkBoxArtwork_Checked, v => checkBoxArtwork.Checked = v);
            ReadSetting(config, "checkBoxArtworkSize.Checked", DefaultValues.checkBoxArtworkSize_Checked, v => _ArtworkSize = v);
            ReadSetting(config, "maskedTextBoxArtworkSizeWidth.Text", DefaultValues.maskedTextBoxArtworkSizeWidth_Text, v => _ArtworkSizeWidth = v);
            ReadSetting(config, "maskedTextBoxArtworkSizeHeight.Text", DefaultValues.maskedTextBoxArtworkSizeHeight_Text, v => _ArtworkSizeHeight = v);

            // The keys name the column and its property; the defaults are the DefaultValues
            // fields of the same names.
            ToolStripMenuItem[] columnMenuItems = ColumnMenuItems();
            int i = 0;
            foreach (SoftwareOptions.OptionItem item in new SoftwareOptions.DataGridView.Columns().ListColumns)
            {
                DataGridViewColumn column = dataGridViewFiles.Columns[item.Value.Replace(".Visible", string.Empty)];
                ToolStripMenuItem menuItem = columnMenuItems[i++];
                ReadSetting(config, item.Value, (bool)typeof(DefaultValues).GetField(column.Name).GetValue(null), v => column.Visible = menuItem.Checked = v);
            }
            foreach (SoftwareOptions.OptionItem item in new SoftwareOptions.Metadata.Columns().ListColumns)
            {
                DataGridViewColumn column = dataGridViewFiles.Columns[item.Value.Replace(".Tag", string.Empty)];
                ReadSetting(config, item.Value, (bool)typeof(DefaultValues).GetField(item.Value.Replace('.', '_')).GetValue(null), v => column.Tag = v);
            }
        }

        private void SaveConfigFile()
        {
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(SoftwareProperties.ZalnoTecExe);
                KeyValueConfigurationCollection settings = config.AppSettings.Settings;

                settings["Default.WindowState"].Value = WindowStateToInt().ToString();
                settings["labelTargetFolder.Text"].Value = labelTargetFolder.Text;
                settings["vbrnewToolStripMenuItem.Checked"].Value = vbrnewToolStripMenuItem.Checked.ToString();
                settings["vbroldToolStripMenuItem.Checked"].Value = vbroldToolStripMenuItem.Checked.ToString();
                settings["faacToolStripMenuItem.Checked"].Value = faacToolStripMenuItem.Checked.ToString();
                settings["neroAacEncToolStripMenuItem.Checked"].Value = neroAacEncToolStripMenuItem.Checked.ToString();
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

                foreach (SoftwareOptions.OptionItem item in new SoftwareOptions.DataGridView.Columns().ListColumns)
                {
                    settings[item.Value].Value = dataGridViewFiles.Columns[item.Value.Replace(".Visible", string.Empty)].Visible.ToString();
                }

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
