/*
 * Handles the main form's commands for the file grid and for one conversion run: selecting and
 * removing rows, choosing or opening the target folder, resetting encoding options, and writing
 * the log. A run starts in startToolStripMenuItem_Click. It checks the target folder, the free
 * space, and that the decoder and encoder executables sit beside the program, then sets
 * _ProcessRunning, resets the progress display and hands row 0 to ConvertFile. Cancel only sets
 * _ProcessCanceled and disables its own controls. ConvertProcessBarStop ends a run by restoring
 * the controls and tallying the rows below _CurrentFileIndex into the log and a Results dialog,
 * while ConvertFormsShow and ColumnsReadOnly switch the form between its idle and running states.
 */
using System.Windows.Forms;

namespace zalnoTec
{
    public partial class Default : Form
    {
        /// <summary>
        /// Removes every selected row from the grid and then refreshes the status strip's file
        /// totals. With no selection nothing happens, not even the status refresh.
        /// </summary>
        private void ClearSelected()
        {
            if (dataGridViewFiles.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow dgr in dataGridViewFiles.SelectedRows)
                {
                    dataGridViewFiles.Rows.Remove(dgr);
                }

                UpdateStatusStripFilesInfo();
            }
        }

        /// <summary>
        /// Asks before removing all rows. The status strip is refreshed whether the answer is Yes
        /// or No, but only when the grid had rows to begin with.
        /// </summary>
        private void ClearAll()
        {
            if (dataGridViewFiles.Rows.Count > 0)
            {
                DialogResult d1 = MessageBox.Show(this, "Clear all?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (d1 == DialogResult.Yes)
                {
                    dataGridViewFiles.Rows.Clear();
                }

                UpdateStatusStripFilesInfo();
            }
        }

        private void selectAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            dataGridViewFiles.SelectAll();
        }

        private void clearSelectionToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            dataGridViewFiles.ClearSelection();
        }

        /// <summary>
        /// Flips each row's selection. If rows 0 and 2 of four are selected, rows 1 and 3 end up
        /// selected.
        /// </summary>
        private void invertSelectionToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            foreach (DataGridViewRow dgr in dataGridViewFiles.Rows)
            {
                dgr.Selected = !dgr.Selected;
            }
        }

        /// <summary>
        /// Lets the user pick a target folder only while no add or conversion is running. A
        /// cancelled dialog leaves SelectedPath empty, so the Exists check keeps the old folder.
        /// Setting the label text also fires labelTargetFolder_TextChanged.
        /// </summary>
        private void targetFolderToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (!_AddRunning && !_ProcessRunning)
            {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                fbd.ShowDialog();
                string folderSelected = fbd.SelectedPath;

                if (System.IO.Directory.Exists(folderSelected))
                {
                    labelTargetFolder.Text = folderSelected;
                }
            }
        }

        /// <summary>
        /// Opens the target folder in the shell, or offers to create it when it is missing.
        /// Creating the folder does not open it afterwards. Creation errors get their own warning,
        /// while the outer catch covers failures of the Exists check or of the shell start.
        /// </summary>
        private void openTargetFolderToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (System.IO.Directory.Exists(labelTargetFolder.Text))
                {
                    System.Diagnostics.Process.Start(labelTargetFolder.Text);
                }
                else
                {
                    DialogResult dr = MessageBox.Show(this, "Target folder does not exist, create a new folder?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (dr == DialogResult.Yes)
                    {
                        try
                        {
                            System.IO.Directory.CreateDirectory(labelTargetFolder.Text);
                        }
                        catch (System.Exception err)
                        {
                            MessageBox.Show(this, string.Format("Cannot create target folder! \n{0}", err.Message), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (System.Exception err)
            {
                MessageBox.Show(this, string.Format("Unable to open target folder! \n{0}", err.Message), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Restores the encoding settings from DefaultValues, and only while no add or conversion
        /// is running.
        /// </summary>
        private void defaultEncodingSettingsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (!_AddRunning && !_ProcessRunning)
            {
                labelTargetFolder.Text = DefaultValues.labelTargetFolder_Text;
                comboBoxOutputFileType.SelectedValue = DefaultValues.comboBoxOutputFileType_SelectedValue;

                // Calls the vbrnew and faac menu handlers directly, with a null sender, so their
                // own logic runs as though those items had been clicked.
                vbrnewToolStripMenuItem_Click(null, System.EventArgs.Empty);
                TabMp3Reset();
                comboBoxChannels.SelectedIndex = DefaultValues.comboBoxMp3Channels_SelectedIndex;
                checkBoxID3v1.Checked = DefaultValues.checkBoxID3v1_Checked;
                checkBoxID3v2.Checked = DefaultValues.checkBoxID3v2_Checked;
                comboBoxID3v2Version.SelectedIndex = DefaultValues.comboBoxID3v2Version_SelectedIndex;

                faacToolStripMenuItem_Click(null, System.EventArgs.Empty);
                checkBoxiTunes.Checked = DefaultValues.checkBoxiTunes_Checked;

                checkBoxArtwork.Checked = DefaultValues.checkBoxArtwork_Checked;
            }
        }

        /// <summary>
        /// Writes the current settings to the config file before opening the Options dialog. Only
        /// an OK result reloads settings through ReadSoftwareConfig; any other result leaves the
        /// form as it was.
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (!_AddRunning && !_ProcessRunning)
            {
                SaveConfigFile();

                DialogResult d1;
                // The using block disposes the dialog, so its result is kept in d1 and checked
                // after disposal.
                using (Options f1 = new Options())
                {
                    d1 = f1.ShowDialog(this);
                }

                if (d1 == DialogResult.OK)
                {
                    ReadSoftwareConfig();
                }
            }
        }

        /// <summary>
        /// Every change to the target folder label, including those from the folder picker and the
        /// defaults reset, refreshes the target drive figures on the status strip.
        /// </summary>
        private void labelTargetFolder_TextChanged(object sender, System.EventArgs e)
        {
            UpdateStatusStripTargetDriveInfo();
        }

        /// <summary>
        /// Starts a conversion run after a chain of checks, each failing with its own message. The
        /// folder must exist or be creatable, the grid must have rows, the status strip's file
        /// figure must be below its drive figure, and the decoder and encoder executables must be
        /// found.
        /// </summary>
        private void startToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Creation failures are swallowed here. The Exists test that follows turns them into
            // the warning at the end of the method.
            if (!System.IO.Directory.Exists(labelTargetFolder.Text))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(labelTargetFolder.Text);
                }
                catch { }
            }

            if (System.IO.Directory.Exists(labelTargetFolder.Text))
            {
                if (dataGridViewFiles.Rows.Count > 0)
                {
                    // Both calls refresh the status strip and return a long. The run continues
                    // only when the first is strictly smaller, so equal values are refused as not
                    // enough free space.
                    long filesInfo = UpdateStatusStripFilesInfo();
                    long targetDriveInfo = UpdateStatusStripTargetDriveInfo();

                    if (filesInfo < targetDriveInfo)
                    {
                        string chkDecoders = CheckDecoders();

                        // Both check methods return an empty string when everything is found.
                        // Otherwise they return the missing names, which are shown in the error
                        // message.
                        if (chkDecoders == string.Empty)
                        {
                            string chkEncoder = CheckEncoder();

                            if (chkEncoder == string.Empty)
                            {
                                // The flags are set first so the guarded handlers in this file,
                                // which test _ProcessRunning, refuse to act during the run.
                                _ProcessRunning = true;
                                _ProcessCanceled = false;

                                // Clears the per-row values and tags left by an earlier run before
                                // the bar's maximum is set to the row count.
                                ConvertProcessBarClear();

                                _ProcessStartDateTime = System.DateTime.Now;
                                timerAllElapsed.Start();

                                ConvertProcessBarStart(dataGridViewFiles.Rows.Count);

                                // Value is 0 here, so the first file shows as 1 of N. With 5 rows
                                // the label reads "1 of 5".
                                labelProgress.Text = string.Format("{0} of {1}", progressBarProcess.Value + 1, progressBarProcess.Maximum);

                                // Starts a fresh log with a header of version, date and the output
                                // label text, replacing any log from an earlier run.
                                richTextBoxProcessInfo.Clear();
                                richTextBoxProcessInfo.AppendText(string.Format("Software: weldania SeldaTix\n"));
                                richTextBoxProcessInfo.AppendText(string.Format("Version: {0}\n", SoftwareProperties.SoftwareVersion.ToString()));
                                richTextBoxProcessInfo.AppendText(string.Format("Date: {0}\n", System.DateTime.Now.ToString()));
                                richTextBoxProcessInfo.AppendText(string.Format("{0}\n", labelTxtOutput.Text));
                                richTextBoxProcessInfo.ScrollToCaret();

                                // Conversion begins at row 0. _CurrentFileIndex later bounds the
                                // rows that ConvertProcessBarStop counts.
                                _CurrentFileIndex = 0;
                                ConvertFile(_CurrentFileIndex);
                            }
                            else
                            {
                                MessageBox.Show(this, string.Format("Cannot find: {0}", chkEncoder), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            MessageBox.Show(this, string.Format("Cannot find: {0}", chkDecoders), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "Not enough free space on target drive!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show(this, "No records", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show(this, "Target folder does not exist and cannot be created!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Only marks the run as canceled and disables both cancel controls so they cannot be
        /// pressed again. The message tells the user to wait for the Results dialog, which
        /// ConvertProcessBarStop shows.
        /// </summary>
        private void cancelToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            _ProcessCanceled = true;
            buttonProcessCancel.Enabled = false;
            cancelToolStripMenuItem.Enabled = false;
            MessageBox.Show(this, "Canceled, please wait for \"Results\" dialog", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// An empty log shows a notice instead of writing a file.
        /// </summary>
        private void logToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (richTextBoxProcessInfo.Text.Length > 0)
            {
                try
                {
                    // The log is written as plain text next to the executable and then opened with
                    // the shell's default handler. A failure of either is shown as a warning.
                    string logFile = string.Format("{0}\\zalnoTec.log", System.Windows.Forms.Application.StartupPath);
                    richTextBoxProcessInfo.SaveFile(logFile, RichTextBoxStreamType.PlainText);
                    System.Diagnostics.Process.Start(logFile);
                }
                catch (System.Exception err)
                {
                    MessageBox.Show(this, string.Format("Unable to open log! \n{0}", err.Message), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show(this, "Empty log", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Moves focus to the status strip whenever the log box is entered, so the box never keeps
        /// keyboard focus.
        /// </summary>
        private void richTextBoxProcessInfo_Enter(object sender, System.EventArgs e)
        {
            statusStripMain.Focus();
        }

        private void richTextBoxProcessInfo_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the log reuses the log button's handler rather than duplicating its
            // logic.
            buttonLog_Click(null, System.EventArgs.Empty);
        }

        /// <summary>
        /// Lists the decoder files missing from the program folder, each followed by "; ". If a and
        /// b are missing it returns "a; b; ", and an empty string means all were found.
        /// </summary>
        private string CheckDecoders()
        {
            string failed = string.Empty;

            foreach (string fn in SoftwareProperties.Decoders)
            {
                if (!System.IO.File.Exists(string.Format("{0}\\{1}", System.Windows.Forms.Application.StartupPath, fn)))
                {
                    failed += string.Format("{0}; ", fn);
                }
            }

            return failed;
        }

        /// <summary>
        /// Checks only the encoder needed by the selected output type. For mp3 that is lame.exe.
        /// For m4a and mp4 it depends on which encoder menu item is checked, with faac tested
        /// first, and with neither checked it reports that there is no encoder. Any other output
        /// type returns an empty string, which the caller treats as success.
        /// </summary>
        private string CheckEncoder()
        {
            string failed = string.Empty;

            switch (comboBoxOutputFileType.SelectedValue.ToString())
            {
                case "mp3":
                    if (!System.IO.File.Exists(string.Format("{0}\\lame.exe", System.Windows.Forms.Application.StartupPath)))
                    {
                        failed = "lame.exe;";
                    }
                    break;

                case "m4a":
                case "mp4":
                    if (faacToolStripMenuItem.Checked)
                    {
                        if (!System.IO.File.Exists(string.Format("{0}\\faac.exe", System.Windows.Forms.Application.StartupPath)))
                        {
                            failed = "faac.exe;";
                        }
                    }
                    else if (neroAacEncToolStripMenuItem.Checked)
                    {
                        if (!System.IO.File.Exists(string.Format("{0}\\neroAacEnc.exe", System.Windows.Forms.Application.StartupPath)))
                        {
                            failed = "neroAacEnc.exe;";
                        }
                    }
                    else
                    {
                        failed = "No encoder!";
                    }
                    break;
            }

            return failed;
        }

        /// <summary>
        /// Resets the progress labels and, on every row, clears the output cell's value and tag and
        /// the file path cell's tag, so sizes from an earlier run are not counted again. DoEvents
        /// lets the form repaint before the run starts.
        /// </summary>
        private void ConvertProcessBarClear()
        {
            progressBarProcess.Value = 0;
            progressBarProcess.Maximum = 0;
            labelFile.Text = string.Empty;
            labelProgress.Text = string.Empty;
            labelFileElapsed.Text = "00:00:00";
            labelAllElapsed.Text = "00:00:00";

            for (int i = 0; i < dataGridViewFiles.Rows.Count; i++)
            {
                dataGridViewFiles.Rows[i].Cells[ColumnSoftwareInfoOutput.Index].Value = string.Empty;
                dataGridViewFiles.Rows[i].Cells[ColumnSoftwareInfoOutput.Index].Tag = string.Empty;
                dataGridViewFiles.Rows[i].Cells[ColumnFileInfoFilePath.Index].Tag = string.Empty;
            }

            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Sets the bar range and switches the form to its running state. It also turns off column
        /// sorting and tag editing, so row order and data stay fixed while files are converted by
        /// row index.
        /// </summary>
        private void ConvertProcessBarStart(int prmMaximum)
        {
            progressBarProcess.Value = 0;
            progressBarProcess.Maximum = prmMaximum;

            ConvertFormsShow(false);

            foreach (DataGridViewColumn col in dataGridViewFiles.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            ColumnsReadOnly(true);

            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Ends a run: restores the controls, sorting and editing, then tallies the results and
        /// shows them both in the log and in a modal Results dialog.
        /// </summary>
        private void ConvertProcessBarStop()
        {
            ConvertFormsShow(true);

            foreach (DataGridViewColumn col in dataGridViewFiles.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.Automatic;
            }

            ColumnsReadOnly(false);

            // One counter per input extension, plus the overall success and failure counts.
            int ofmp1 = 0;
            int ofmp2 = 0;
            int ofmp3 = 0;
            int ofwma = 0;
            int ofogg = 0;
            int ofaac = 0;
            int ofm4a = 0;
            int ofm4v = 0;
            int ofmp4 = 0;
            int of3gp = 0;
            int of3g2 = 0;
            int offlv = 0;
            int ofswf = 0;
            int ofmpc = 0;
            int ofmpp1 = 0;
            int ofmpp2 = 0;
            int offlac = 0;
            int ofwv = 0;
            int ofape = 0;
            int ofaiff = 0;
            int ofaif = 0;
            int ofaifc = 0;
            int ofafc = 0;
            int ofwav = 0;
            int success = 0;
            int failed = 0;

            long outputFileSize = 0;
            long inputFileSize = 0;

            // Only rows below _CurrentFileIndex are counted, so rows never reached after a cancel
            // are left out. With 10 rows and the index at 4, rows 0 to 3 are tallied.
            for (int i = 0; i < _CurrentFileIndex; i++)
            {
                // Counts by the input file type cell. An extension not in the list adds to no
                // counter but is still counted as a success or a failure below.
                switch (dataGridViewFiles.Rows[i].Cells[ColumnFileInfoFileType.Index].Value.ToString())
                {
                    case ".mp1":
                        ofmp1++;
                        break;
                    case ".mp2":
                        ofmp2++;
                        break;
                    case ".mp3":
                        ofmp3++;
                        break;
                    case ".wma":
                        ofwma++;
                        break;
                    case ".ogg":
                        ofogg++;
                        break;
                    case ".aac":
                        ofaac++;
                        break;
                    case ".m4a":
                        ofm4a++;
                        break;
                    case ".m4v":
                        ofm4v++;
                        break;
                    case ".mp4":
                        ofmp4++;
                        break;
                    case ".3gp":
                        of3gp++;
                        break;
                    case ".3g2":
                        of3g2++;
                        break;
                    case ".flv":
                        offlv++;
                        break;
                    case ".swf":
                        ofswf++;
                        break;
                    case ".mpc":
                        ofmpc++;
                        break;
                    case ".mp+":
                        ofmpp1++;
                        break;
                    case ".mpp":
                        ofmpp2++;
                        break;
                    case ".flac":
                        offlac++;
                        break;
                    case ".wv":
                        ofwv++;
                        break;
                    case ".ape":
                        ofape++;
                        break;
                    case ".aiff":
                        ofaiff++;
                        break;
                    case ".aif":
                        ofaif++;
                        break;
                    case ".aifc":
                        ofaifc++;
                        break;
                    case ".afc":
                        ofafc++;
                        break;
                    case ".wav":
                        ofwav++;
                        break;
                }

                // A row counts as a success only when both the output size tag and the input size
                // tag parse as numbers. ConvertProcessBarClear sets the output tag to an empty
                // string, so a row with no recorded output fails the parse and is counted as
                // failed.
                try
                {
                    long ofs = long.Parse(dataGridViewFiles.Rows[i].Cells[ColumnSoftwareInfoOutput.Index].Tag.ToString());
                    outputFileSize += ofs;

                    long ifs = long.Parse(dataGridViewFiles.Rows[i].Cells[ColumnFileInfoFileSize.Index].Tag.ToString());
                    inputFileSize += ifs;

                    success++;
                }
                catch
                {
                    failed++;
                }
            }

            // Appends the per-type counts to the log, listing only the extensions that occurred at
            // least once.
            richTextBoxProcessInfo.AppendText(string.Format("\n\n{0}", SoftwareProperties.LogBreakLine));

            richTextBoxProcessInfo.AppendText(string.Format("\nResults"));
            if (ofmp1 > 0) { richTextBoxProcessInfo.AppendText(string.Format("\n *.mp1 = {0}", ofmp1)); }
            if (ofmp2 > 0) { richTextBoxProcessInfo.AppendText(string.Format("\n *.mp2 = {0}", ofmp2)); }
            if (ofmp3 > 0) { richTextBoxProcessInfo.AppendText(string.Format("\n *.mp3 = {0}", ofmp3)); }
            if (ofwma > 0) { richTextBoxProcessInfo.AppendText(string.Format("\n *.wma = {0}", ofwma)); }
            if (ofogg > 0) { richTextBoxProcessInfo.AppendText(string.Format("\n *.ogg = {0}", ofogg)); }
            if (ofaac > 0) { richTextBoxProcessInfo.AppendText(string.Format("\n *.aac = {0}", ofaac)); }
            if (ofm4a > 0) { richTextBoxProcessInfo.AppendText(string.Format("\n *.m4a = {0}", ofm4a)); }
            if (ofm4v > 0) { richTextBoxProcessInfo.AppendText(string.Format("\n *.m4v = {0}", ofm4v)); }
            if (ofmp4 > 0) { richTextBoxProcessInfo.AppendText(string.Format("\n *.mp4 = {0}", ofmp4)); }
            if (of3gp > 0) { richTextBoxProcessInfo.AppendText(string.Format("\n *.3gp = {0}", of3gp)); }
            if (of3g2 > 0) { richTextBoxProcessInfo.AppendText(string.Format("\n *.3g2 = {0}", of3g2)); }
            if (offlv > 0) { richTextBoxProcessInfo.AppendText(string.Format("\n *.flv = {0}", offlv)); }
            if (ofswf > 0) { richTextBoxProcessInfo.AppendText(string.Format("\n *.swf = {0}", ofswf)); }
            if (ofmpc > 0) { richTextBoxProcessInfo.AppendText(string.Format("\n *.mpc = {0}", ofmpc)); }
            if (ofmpp1 > 0) { richTextBoxProcessInfo.AppendText(string.Format("\n *.mp+ = {0}", ofmpp1)); }
            if (ofmpp2 > 0) { richTextBoxProcessInfo.AppendText(string.Format("\n *.mpp = {0}", ofmpp2)); }
            if (offlac > 0) { richTextBoxProcessInfo.AppendText(string.Format("\n *.flac = {0}", offlac)); }
            if (ofwv > 0) { richTextBoxProcessInfo.AppendText(string.Format("\n *.wv = {0}", ofwv)); }
            if (ofape > 0) { richTextBoxProcessInfo.AppendText(string.Format("\n *.ape = {0}", ofape)); }
            if (ofaiff > 0) { richTextBoxProcessInfo.AppendText(string.Format("\n *.aiff = {0}", ofaiff)); }
            if (ofaif > 0) { richTextBoxProcessInfo.AppendText(string.Format("\n *.aif = {0}", ofaif)); }
            if (ofaifc > 0) { richTextBoxProcessInfo.AppendText(string.Format("\n *.aifc = {0}", ofaifc)); }
            if (ofafc > 0) { richTextBoxProcessInfo.AppendText(string.Format("\n *.afc = {0}", ofafc)); }
            if (ofwav > 0) { richTextBoxProcessInfo.AppendText(string.Format("\n *.wav = {0}", ofwav)); }

            richTextBoxProcessInfo.AppendText(string.Format("\n{0}", SoftwareProperties.LogBreakLine));

            richTextBoxProcessInfo.AppendText(string.Format("\nSuccessfully: {0}", success));
            richTextBoxProcessInfo.AppendText(string.Format("\nFailed: {0}", failed));

            // The ratio is the output size as a whole percent of the input size, computed in long
            // and truncated. For example, 3,000,000 output bytes over 4,000,000 input bytes gives
            // 75. If either total is zero the log shows N/A, which also avoids dividing by zero.
            if (inputFileSize > 0 && outputFileSize > 0)
            {
                richTextBoxProcessInfo.AppendText(string.Format("\nInput:  {0}", Methods.FileLengthToString(inputFileSize)));
                richTextBoxProcessInfo.AppendText(string.Format("\nOutput: {0}", Methods.FileLengthToString(outputFileSize)));
                richTextBoxProcessInfo.AppendText(string.Format("\nRatio: {0}%", (int)(outputFileSize * 100 / inputFileSize)));
            }
            else
            {
                richTextBoxProcessInfo.AppendText(string.Format("\nRatio: N/A"));
            }

            richTextBoxProcessInfo.AppendText(string.Format("\nTime: {0}", labelAllElapsed.Text));

            // The caret is moved to the end of the text before the second scroll so the log shows
            // its last lines.
            richTextBoxProcessInfo.ScrollToCaret();
            richTextBoxProcessInfo.SelectionStart = richTextBoxProcessInfo.Text.Length;
            richTextBoxProcessInfo.ScrollToCaret();

            // Lets the log repaint before the modal Results dialog blocks the form.
            System.Windows.Forms.Application.DoEvents();

            using (Results f1 = new Results(ofmp1, ofmp2, ofmp3, ofwma, ofogg, ofaac, ofm4a, ofm4v, ofmp4, of3gp, of3g2, offlv, ofswf, ofmpc, ofmpp1, ofmpp2, offlac, ofwv, ofape, ofaiff, ofaif, ofaifc, ofafc, ofwav, success, failed, inputFileSize, outputFileSize))
            {
                f1.ShowDialog(this);
            }
        }

        /// <summary>
        /// Advances the bar one step per file and pumps messages so the form stays responsive
        /// between files.
        /// </summary>
        private void ConvertProcessBarIncrement()
        {
            progressBarProcess.Value += 1;
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// True locks the fifteen tag columns against editing and false unlocks them. This method
        /// touches no other columns.
        /// </summary>
        private void ColumnsReadOnly(bool prmShow)
        {
            ColumnTagInfoArtist.ReadOnly = prmShow;
            ColumnTagInfoTitle.ReadOnly = prmShow;
            ColumnTagInfoAlbum.ReadOnly = prmShow;
            ColumnTagInfoGenre.ReadOnly = prmShow;
            ColumnTagInfoYear.ReadOnly = prmShow;
            ColumnTagInfoTrack.ReadOnly = prmShow;
            ColumnTagInfoDisc.ReadOnly = prmShow;
            ColumnTagInfoBPM.ReadOnly = prmShow;
            ColumnTagInfoAlbumArtist.ReadOnly = prmShow;
            ColumnTagInfoOriginalArtist.ReadOnly = prmShow;
            ColumnTagInfoComposer.ReadOnly = prmShow;
            ColumnTagInfoPublisher.ReadOnly = prmShow;
            ColumnTagInfoURL.ReadOnly = prmShow;
            ColumnTagInfoCopyright.ReadOnly = prmShow;
            ColumnTagInfoComments.ReadOnly = prmShow;
        }

        /// <summary>
        /// True restores the idle state and false sets the running state. Every control listed
        /// follows prmShow except the two cancel controls, which take the opposite value, so cancel
        /// is enabled exactly when the rest are disabled.
        /// </summary>
        private void ConvertFormsShow(bool prmShow)
        {
            addFilesToolStripMenuItem.Enabled = prmShow;
            addFolderToolStripMenuItem.Enabled = prmShow;
            clearSelectedToolStripMenuItem.Enabled = prmShow;
            clearAllToolStripMenuItem.Enabled = prmShow;
            selectAllToolStripMenuItem.Enabled = prmShow;
            clearSelectionToolStripMenuItem.Enabled = prmShow;
            invertSelectionToolStripMenuItem.Enabled = prmShow;
            targetFolderToolStripMenuItem.Enabled = prmShow;
            defaultEncodingSettingsToolStripMenuItem.Enabled = prmShow;
            optionsToolStripMenuItem.Enabled = prmShow;
            startToolStripMenuItem.Enabled = prmShow;
            cancelToolStripMenuItem.Enabled = !prmShow;
            buttonProcessStart.Enabled = prmShow;
            buttonProcessCancel.Enabled = !prmShow;
            panelEncodingOptions.Enabled = prmShow;
            groupBoxOptionsChannels.Enabled = prmShow;
            groupBoxMp3Metadata.Enabled = prmShow;
            groupBoxMp4Metadata.Enabled = prmShow;
            panelArtwork.Enabled = prmShow;
        }
    }
}
