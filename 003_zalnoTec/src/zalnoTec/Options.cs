/*
 * Runs the settings dialog. On load it fills each control from the appSettings of the
 * configuration opened for SoftwareProperties.ZalnoTecExe, falling back per setting to
 * DefaultValues, or to checked for checklist entries. The metadata and column checklists come from
 * the two Columns lists, with each item's Value as its key, and combo boxes are stored by selected
 * index. Save writes every control back into the same keys and closes with OK only when the
 * artwork size was valid and the whole save succeeded. Default resets the controls without writing
 * anything.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using System.IO;
using OptionItem = zalnoTec.SoftwareOptions.OptionItem;
using ID3v2 = zalnoTec.SoftwareOptions.Encdec.Mp3.ID3.ID3v2;

namespace zalnoTec
{
    public partial class Options : Form
    {
        public Options()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each combo box gets its data source before its SelectedIndex is restored, because an
        /// index past an empty list throws and would always drop to the default.
        /// </summary>
        private void Options_Load(object sender, EventArgs e)
        {
            comboBoxWindowState.DataSource = SoftwareProperties.WindowState;

            ID3v2 objID3v2 = new ID3v2();
            SoftwareOptions.DataGridView.Columns cols = new SoftwareOptions.DataGridView.Columns();
            SoftwareOptions.Metadata.Columns mcm = new SoftwareOptions.Metadata.Columns();
            
            // Initialize ID3v2 combo boxes
            comboBoxID3v2Version.DisplayMember = "Name";
            // Name is shown and Value is the bound value, but only SelectedIndex is read back and
            // saved.
            comboBoxID3v2Version.ValueMember = "Value";
            comboBoxID3v2Version.DataSource = objID3v2.ListID3v2Versions;

            comboBoxID3v2TextEncoding.DisplayMember = "Name";
            comboBoxID3v2TextEncoding.ValueMember = "Value";
            comboBoxID3v2TextEncoding.DataSource = objID3v2.ListID3v2TextEncoding;


            // Opens the configuration of SoftwareProperties.ZalnoTecExe, which need not be this
            // process's own.
            Configuration cfg = ConfigurationManager.OpenExeConfiguration(SoftwareProperties.ZalnoTecExe);

            // A missing file only warns. OpenExeConfiguration still returns an object, but the
            // lookups below find no keys, so every control ends at its fallback.
            if (!File.Exists(cfg.FilePath))
            {
                MessageBox.Show(this, "Cannot find configuration file, loading default values!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Each setting has its own try, so one bad entry resets only its own control. A
            // missing key makes the indexer return null and .Value throw, text that bool.Parse or
            // int.Parse rejects also throws, and the bare catch handles both the same way.
            try
            {
                checkBoxCheckForUpdates.Checked = bool.Parse(cfg.AppSettings.Settings["checkBoxCheckForUpdates.Checked"].Value);

            }
            catch
            {
                checkBoxCheckForUpdates.Checked = DefaultValues.checkBoxCheckForUpdates_Checked;
            }

            try
            {
                textBoxTargetFolder.Text = cfg.AppSettings.Settings["labelTargetFolder.Text"].Value;
            }
            catch
            {
                textBoxTargetFolder.Text = DefaultValues.labelTargetFolder_Text;
            }

            try
            {
                // A stored -1 is accepted and leaves nothing selected. A stored -2, or an index
                // past the last item, throws on assignment and is caught like a missing key.
                comboBoxWindowState.SelectedIndex = int.Parse(cfg.AppSettings.Settings["Default.WindowState"].Value);
            }
            catch
            {
                comboBoxWindowState.SelectedIndex = DefaultValues.comboBoxWindowState_SelectedIndex;
            }

            // Metadata
            checkedListBoxMetadata.DisplayMember = "Name";
            checkedListBoxMetadata.ValueMember = "Value";

            // Items are added in list order, so checklist position i is entry i of
            // Metadata.Columns. An entry with no stored setting, or a non-boolean one, starts
            // checked rather than at a DefaultValues value.
            foreach (Object obj in mcm.ListColumns)
            {
                OptionItem item = obj as OptionItem;
                bool blnChecked;
                try
                {
                    blnChecked = bool.Parse(cfg.AppSettings.Settings[item.Value].Value);
                }
                catch
                {
                    blnChecked = true;
                }
                checkedListBoxMetadata.Items.Add(item, blnChecked);
            }

            // Artwork
            try
            {
                checkBoxArtwork.Checked = bool.Parse
                    (cfg.AppSettings.Settings["checkBoxArtwork.Checked"].Value);
            }
            catch
            {
                checkBoxArtwork.Checked = DefaultValues.checkBoxArtwork_Checked;
            }

            // CheckedChanged fires only on a real change. If the stored value is false and the box
            // was already false, no event runs and the panel would stay enabled; calling the
            // handler directly syncs it either way.
            checkBoxArtwork_CheckedChanged(checkBoxArtwork, EventArgs.Empty);

            try
            {
                checkBoxArtworkSize.Checked = bool.Parse
                    (cfg.AppSettings.Settings["checkBoxArtworkSize.Checked"].Value);
            }
            catch
            {
                checkBoxArtworkSize.Checked = DefaultValues.checkBoxArtworkSize_Checked;
            }

            // For the same reason, the size text boxes must follow the loaded Size checkbox even
            // when its value did not change.
            checkBoxArtworkSize_CheckedChanged(checkBoxArtworkSize, EventArgs.Empty);

            try
            {
                // The stored text is not validated here; Save parses it only when the Size box is
                // checked.
                maskedTextBoxArtworkSizeWidth.Text =
                        (cfg.AppSettings.Settings["maskedTextBoxArtworkSizeWidth.Text"].Value).ToString();
            }
            catch
            {
                maskedTextBoxArtworkSizeWidth.Text =
                        (DefaultValues.maskedTextBoxArtworkSizeWidth_Text).ToString();
            }

            try
            {
                maskedTextBoxArtworkSizeHeight.Text =
                        (cfg.AppSettings.Settings["maskedTextBoxArtworkSizeHeight.Text"].Value).ToString();
            }
            catch
            {
                maskedTextBoxArtworkSizeHeight.Text =
                        (DefaultValues.maskedTextBoxArtworkSizeHeight_Text).ToString();
            }

            // ID3v2           
            try
            {
                // Restored by index into the ID3v2 list bound above, under the same
                // throw-and-fall-back rule as the window state.
                comboBoxID3v2Version.SelectedIndex =
                        int.Parse((cfg.AppSettings.Settings["comboBoxID3v2Version.SelectedIndex"].Value).ToString());
            }
            catch
            {
                comboBoxID3v2Version.SelectedIndex = DefaultValues.comboBoxID3v2Version_SelectedIndex;
            }

            try
            {
                comboBoxID3v2TextEncoding.SelectedIndex =
                        int.Parse((cfg.AppSettings.Settings["comboBoxID3v2TextEncoding.SelectedIndex"].Value).ToString());
            }
            catch
            {
                comboBoxID3v2TextEncoding.SelectedIndex = (int)DefaultValues.comboBoxID3v2TextEncoding_SelectedIndex;
            }




            // Columns
            checkedListBoxColumns.DisplayMember = "Name";
            checkedListBoxColumns.ValueMember = "Value";

            // Loaded after the metadata list. Entries whose Value equals a metadata entry's Value
            // read the same key, so both boxes start with the same check state for them.
            foreach (object obj in cols.ListColumns)
            {
                OptionItem item = obj as OptionItem;
                bool blnChecked;
                try
                {
                    blnChecked = bool.Parse(cfg.AppSettings.Settings[item.Value].Value);
                }
                catch
                {
                    blnChecked = true;
                }
                checkedListBoxColumns.Items.Add(item, blnChecked);
            }

        }

        /// <summary>
        /// The dialog result is ignored. After Cancel, a fresh dialog's SelectedPath is still
        /// empty, Directory.Exists returns false for it, and the text box keeps its old folder.
        /// </summary>
        private void buttonTargetFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dg = new FolderBrowserDialog();
            dg.ShowDialog();
            string folder = dg.SelectedPath;
            dg.Dispose();

            if (Directory.Exists(folder))
            {
                textBoxTargetFolder.Text = folder;
            }
        }

        private void buttonColumnsAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxColumns.Items.Count; i++)
            {
                checkedListBoxColumns.SetItemChecked(i, true);
            }
        }

        private void buttonColumnsNone_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxColumns.Items.Count; i++)
            {
                checkedListBoxColumns.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Positions 1, 9, 10 and 27 are FilePath, Description, Tags and Encoded in
        /// SoftwareOptions.DataGridView.Columns. Every other column is checked.
        /// </summary>
        private void buttonColumnsDefault_Click(object sender, EventArgs e)
        {
            // Defaults by position, not by key. With the DataGridView list's order, indexes 1, 9,
            // 10 and 27 are DIRECTORY, GENRE, YEAR and REPLAY_GAIN, which end unchecked; every
            // other entry ends checked.
            for (int i = 0; i < checkedListBoxColumns.Items.Count; i++)
            {
                switch (i)
                {
                    case 1:
                    case 9:
                    case 10:
                    case 27:
                        {
                            checkedListBoxColumns.SetItemChecked(i, false);
                            break;
                        }
                    default:
                        {
                            checkedListBoxColumns.SetItemChecked(i, true);
                            break;
                        }
                }
            }
        }

        private void buttonMetadataAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxMetadata.Items.Count; i++)
            {
                checkedListBoxMetadata.SetItemChecked(i, true);
            }
        }

        private void buttonMetadataNone_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxMetadata.Items.Count; i++)
            {
                checkedListBoxMetadata.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Disabling the panel makes all its children unusable, including the Size checkbox and
        /// both size boxes, whatever their own Enabled values. For example, unchecking Artwork
        /// greys out the width box even while Size is checked.
        /// </summary>
        private void checkBoxArtwork_CheckedChanged(object sender, EventArgs e)
        {
            panelArtworkSize.Enabled = checkBoxArtwork.Checked;
        }

        private void checkBoxArtworkSize_CheckedChanged(object sender, EventArgs e)
        {
            maskedTextBoxArtworkSizeWidth.Enabled = checkBoxArtworkSize.Checked;
            maskedTextBoxArtworkSizeHeight.Enabled = checkBoxArtworkSize.Checked;
        }

        /// <summary>
        /// Writes every control into existing appSettings keys and saves once at the end. Any
        /// exception thrown before cfg.Save therefore leaves the file unchanged.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            string strErr = string.Empty;
            // False keeps the dialog open after an invalid artwork size, when the other settings
            // are still saved, and after a failed save.
            bool blnClose = true;
                        
            try
                {
                Configuration cfg = ConfigurationManager.OpenExeConfiguration(SoftwareProperties.ZalnoTecExe);
                // The indexer only finds keys that already exist. A key absent from the file
                // returns null, the assignment throws, and the whole save ends in the error
                // message.
                cfg.AppSettings.Settings["labelTargetFolder.Text"].Value = textBoxTargetFolder.Text;
                cfg.AppSettings.Settings["checkBoxCheckForUpdates.Checked"].Value = checkBoxCheckForUpdates.Checked.ToString();

                cfg.AppSettings.Settings["Default.WindowState"].Value = comboBoxWindowState.SelectedIndex.ToString();
                
                // Metadata
                for (int i = 0; i < checkedListBoxMetadata.Items.Count; i++)
                {
                    OptionItem item = checkedListBoxMetadata.Items[i] as OptionItem;

                    if (checkedListBoxMetadata.GetItemChecked(i))
                    {
                        cfg.AppSettings.Settings[item.Value].Value = "True";
                    }
                    else
                    {
                        cfg.AppSettings.Settings[item.Value].Value = "False";
                    }
                }

                // Artwork
                cfg.AppSettings.Settings["checkBoxArtwork.Checked"].Value = checkBoxArtwork.Checked.ToString();
                cfg.AppSettings.Settings["checkBoxArtworkSize.Checked"].Value = checkBoxArtworkSize.Checked.ToString();

                // With Size unchecked, the stored width and height are left as they were, so the
                // next load still shows them.
                if (checkBoxArtworkSize.Checked)
                {
                    try
                    {
                        // The 0000 mask allows digits only, so "0300" parses to 300 and "0000"
                        // parses to 0, which takes the zero branch. Text that int.Parse rejects
                        // throws into the invalid-size branch.
                        int width = int.Parse(maskedTextBoxArtworkSizeWidth.Text);
                        int height = int.Parse(maskedTextBoxArtworkSizeHeight.Text);

                        // A rejected size is not written, so the config keeps the previous width
                        // and height.
                        if ((width > 0) && (height > 0))
                        {
                            cfg.AppSettings.Settings["maskedTextBoxArtworkSizeWidth.Text"].Value = width.ToString();
                            cfg.AppSettings.Settings["maskedTextBoxArtworkSizeHeight.Text"].Value = height.ToString();
                        }
                        else
                        {
                            MessageBox.Show(this, "Artwork size cannot be zero!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            blnClose = false;
                        }
                    }
                    catch
                    {
                        MessageBox.Show(this, "Invalid artwork size!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        blnClose = false;
                    }

                }

                // ID3v2
                cfg.AppSettings.Settings["comboBoxID3v2Version.SelectedIndex"].Value = comboBoxID3v2Version.SelectedIndex.ToString();
                
                cfg.AppSettings.Settings["comboBoxID3v2TextEncoding.SelectedIndex"].Value = comboBoxID3v2TextEncoding.SelectedIndex.ToString();


                // DataGridView
                for (int i = 0; i < checkedListBoxColumns.Items.Count; i++)
                {
                    // Written after the metadata loop, so for a key both lists share, the Columns
                    // box's check state is the one saved.
                    OptionItem item = checkedListBoxColumns.Items[i] as OptionItem;

                    if (checkedListBoxColumns.GetItemChecked(i))
                    {
                        cfg.AppSettings.Settings[item.Value].Value = "True";
                    }
                    else
                    {
                        cfg.AppSettings.Settings[item.Value].Value = "False";
                    }
                }

                cfg.Save(ConfigurationSaveMode.Modified);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, String.Format("Cannot save configuration file! \n{0}", ex.Message), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnClose = false;
            }

            // The Save button has no DialogResult of its own, so leaving the form's DialogResult
            // unset keeps a modal dialog open. Setting OK closes it.
            if (blnClose)
            {
                this.DialogResult = DialogResult.OK;
            }

        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The button also carries DialogResult Cancel and is the form's CancelButton, so both
            // Escape and a click end with Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Resets controls only; nothing is stored until Save. Metadata returns to all checked,
        /// matching Load's fallback, while columns use the position-based default rather than
        /// Load's all-checked fallback.
        /// </summary>
        private void buttonDefault_Click(object sender, EventArgs e)
        {
            checkBoxCheckForUpdates.Checked = DefaultValues.checkBoxCheckForUpdates_Checked;
            textBoxTargetFolder.Text = DefaultValues.labelTargetFolder_Text;
            comboBoxWindowState.SelectedIndex = DefaultValues.comboBoxWindowState_SelectedIndex;

            buttonMetadataAll_Click(buttonDefault, EventArgs.Empty);

            // Unlike Load, no handler call follows. Enablement already matches the current checks,
            // and any actual change here raises CheckedChanged.
            checkBoxArtwork.Checked = DefaultValues.checkBoxArtwork_Checked;
            checkBoxArtworkSize.Checked = DefaultValues.checkBoxArtworkSize_Checked;

            maskedTextBoxArtworkSizeWidth.Text = DefaultValues.maskedTextBoxArtworkSizeWidth_Text.ToString();
            maskedTextBoxArtworkSizeHeight.Text = DefaultValues.maskedTextBoxArtworkSizeHeight_Text.ToString();

            comboBoxID3v2Version.SelectedIndex = DefaultValues.comboBoxID3v2Version_SelectedIndex;
            comboBoxID3v2TextEncoding.SelectedIndex = (int)DefaultValues.comboBoxID3v2TextEncoding_SelectedIndex;

            buttonColumnsDefault_Click(buttonDefault, EventArgs.Empty);

        }
    }

}
