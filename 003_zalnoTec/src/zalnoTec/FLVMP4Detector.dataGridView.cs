/*
 * Handles the file grid and the buttons around it. Each row keeps its input path in the File
 * cell's tooltip and its output path in the Output file cell's tooltip, and most handlers read
 * those paths and check File.Exists before acting. dataGridViewFiles_SelectionChanged works out
 * which buttons are usable; the grid calls it, and so does every operation when it finishes. The
 * add, clear and delete handlers set _DataGridRunning while they work and poll _DataGridCanceled,
 * which FormClosing sets.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;


namespace zalnoTec
{
    public partial class FLVMP4Detector
    {
        /// <summary>
        /// Column indexes follow the designer order. Columns 0 (Output) and 7 (Output file) open
        /// the converted file, and columns 1 to 6 describe the input and open a copy of it. Row
        /// index -1 is the header row and is ignored.
        /// </summary>
        private void dataGridViewFLVFiles_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (e.ColumnIndex > 0 && e.ColumnIndex < 7)
                {
                    this.buttonInputOpen_Click(this.dataGridViewFiles, EventArgs.Empty);
                }
                else if (e.ColumnIndex == 0 || e.ColumnIndex == 7)
                {
                    this.buttonOutputOpen_Click(this.dataGridViewFiles, EventArgs.Empty);
                }
            }
        }


        /// <summary>
        /// Update the output file name cell
        /// </summary>
        private void dataGridViewFiles_CellToolTipTextChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the Output file column is synced: its visible value becomes the file name from
            // the tooltip path, or empty when that file doesn't exist. The selection refresh runs
            // for every column, because the output path decides whether the output buttons are
            // usable.
            if (e.ColumnIndex == this.ColumnOutputFile.Index)
            {
                if (File.Exists(this.dataGridViewFiles.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText))
                {
                    try
                    {
                        FileInfo fiOutput = new FileInfo(this.dataGridViewFiles.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText);
                        this.dataGridViewFiles.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = fiOutput.Name;
                    }
                    catch
                    {
                        this.dataGridViewFiles.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = string.Empty;
                    }
                }
                else
                {
                    this.dataGridViewFiles.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = string.Empty;
                }
            }
            this.dataGridViewFiles_SelectionChanged(null, EventArgs.Empty);
        }


        /// <summary>
        /// Open input and the output panel need exactly one selected row whose file exists. Clear
        /// and Delete need at least one selected row and no running operation.
        /// </summary>
        private void dataGridViewFiles_SelectionChanged(object sender, EventArgs e)
        {
            // Input and output button
            if (this.dataGridViewFiles.SelectedRows.Count == 1)
            {
                string strInput = this.dataGridViewFiles.SelectedRows[0].Cells[this.ColumnFilePath.Index].ToolTipText;
                this.buttonInputOpen.Enabled = File.Exists(strInput);
                string strOutput = this.dataGridViewFiles.SelectedRows[0].Cells[this.ColumnOutputFile.Index].ToolTipText;
                this.panelOutput.Enabled = File.Exists(strOutput);
            }
            else
            {
                this.buttonInputOpen.Enabled = false;
                this.panelOutput.Enabled = false;
            }

            // Selection
            if (this.dataGridViewFiles.SelectedRows.Count > 0 && !_DetectionRunning && !_DataGridRunning && !_ConversionRunning)
            {
                this.buttonFileClear.Enabled = true;
                this.buttonFileDelete.Enabled = true;
            }
            else
            {
                this.buttonFileClear.Enabled = false;
                this.buttonFileDelete.Enabled = false;
            }
        }


        /// <summary>
        /// Sorting is turned off while an operation runs, because conversion addresses rows by
        /// index and a re-sort would change which row _CurrentFileIndex points at.
        /// </summary>
        private void DataGridViewFilesSortable(bool prmSortable)
        {
            if (prmSortable)
            {
                foreach (Object objColumn in this.dataGridViewFiles.Columns)
                {
                    DataGridViewColumn ColumnHeaderNow = (DataGridViewColumn)objColumn;
                    ColumnHeaderNow.SortMode = DataGridViewColumnSortMode.Automatic;
                }
            }
            else
            {
                foreach (Object objColumn in this.dataGridViewFiles.Columns)
                {
                    DataGridViewColumn ColumnHeaderNow = (DataGridViewColumn)objColumn;
                    ColumnHeaderNow.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
        }


        /// <summary>
        /// Locking used by the grid operations; it disables the whole detection panel rather than
        /// its single controls.
        /// </summary>
        private void DataGridActiveForms(bool prmShow)
        {
            this.panelDetection.Enabled = prmShow;
            this.buttonFileAdd.Enabled = prmShow;
            if (!prmShow)
            {
                this.buttonFileClear.Enabled = false;
                this.buttonFileDelete.Enabled = false;
            }
            this.DataGridViewFilesSortable(prmShow);
            this.panelOutputFormat.Enabled = prmShow;
            this.panelOutputOptions.Enabled = prmShow;
            this.panelConversion.Enabled = prmShow;
        }


        /// <summary>
        /// Opens a temporary copy of the selected input rather than the file itself, using the
        /// shell's association for the extension. The same temp name is reused every time, so each
        /// open overwrites the previous copy, and a copy failure, such as the old copy still being
        /// open, ends in the error box.
        /// </summary>
        private void buttonInputOpen_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewFiles.SelectedRows.Count > 0)
            {
                if (this.dataGridViewFiles.SelectedRows.Count == 1)
                {
                    try
                    {
                        string strInput = this.dataGridViewFiles.SelectedRows[0].Cells[this.ColumnFilePath.Index].ToolTipText;
                        if (File.Exists(strInput))
                        {
                            // The extension comes from the detected type, not from the file name,
                            // and .mp4 is opened as .m4v.
                            string strExtension = this.dataGridViewFiles.SelectedRows[0].Cells[this.ColumnFileType.Index].Value.ToString();
                            if (strExtension == ".mp4")
                            {
                                strExtension = ".m4v";
                            }
                            // Path.GetTempPath ends with a separator, so the name is appended
                            // directly, e.g. "<temp>FLVMP4Temp.flv".
                            string strTempInputFile = string.Format("{0}FLVMP4Temp{1}", Path.GetTempPath(), strExtension);
                            this.FileCopy(strInput, strTempInputFile, true);
                            Application.DoEvents();
                            Process.Start(strTempInputFile);
                        }
                        else
                        {
                            MessageBox.Show(this, "Input file does not exist", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, string.Format("Cannot open file! \n{0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(this, "Select only one file", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show(this, "Select file", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// _DataGridRunning is set before the dialog opens and cleared after it, whether or not any
        /// files were chosen. The chosen files are routed by their lower-cased extension.
        /// </summary>
        private void buttonFileAdd_Click(object sender, EventArgs e)
        {
            if (!this._DetectionRunning && !this._ConversionRunning && !this._DataGridRunning)
            {
                this._DataGridRunning = true;
                this._DataGridCanceled = false;
                OpenFileDialog ofdAdd = new OpenFileDialog();
                ofdAdd.Multiselect = true;
                ofdAdd.Filter = "All (*.flv;*.m4v;*.mp4;*.mp3;) | *.flv;*.m4v;*.mp4;*.mp3;";

                DialogResult drOFD = ofdAdd.ShowDialog();
                if (drOFD == DialogResult.OK)
                {
                    this._DateTimeAllStart = DateTime.Now;
                    this.timerElapsedAll.Start();
                    this.DataGridActiveForms(false);
                    this.ProgressBarStart("Adding", ofdAdd.FileNames.Length);
                    foreach (string strFile in ofdAdd.FileNames)
                    {
                        // A cancel from FormClosing stops adding here; rows already added stay in
                        // the grid.
                        if (this._DataGridCanceled)
                        {
                            break;
                        }
                        if (File.Exists(strFile))
                        {
                            this.labelProgress.Text = string.Format("Adding ({0}/{1})", this.progressBar.Value + 1, ofdAdd.FileNames.Length);
                            FileInfo fiFile = new FileInfo(strFile);

                            // .m4v is read as MP4. Other extensions get no row but still advance
                            // the bar, so the bar still ends at its maximum.
                            switch (fiFile.Extension.ToLower())
                            {
                                case ".flv":
                                    this.FileToDataGrid(fiFile.FullName, ".flv");
                                    break;
                                case ".m4v":
                                case ".mp4":
                                    this.FileToDataGrid(fiFile.FullName, ".mp4");
                                    break;
                                case ".mp3":
                                    this.FileToDataGrid(fiFile.FullName, ".mp3");
                                    break;
                            }

                            this.ProgressBarIncrement();
                        }
                    }
                    this.DataGridActiveForms(true);
                    this.timerElapsedAll.Stop();
                }
                ofdAdd.Dispose();
                this._DataGridRunning = false;
                this.dataGridViewFiles_SelectionChanged(null, EventArgs.Empty);
            }
        }


        /// <summary>
        /// Removes the selected rows from the list only; the files stay on disk.
        /// </summary>
        private void buttonFileClear_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewFiles.SelectedRows.Count > 0 && !this._DetectionRunning && !this._ConversionRunning && !this._DataGridRunning)
            {
                this._DataGridRunning = true;
                this._DataGridCanceled = false;
                this._DateTimeAllStart = DateTime.Now;
                this.timerElapsedAll.Start();
                this.ProgressBarStart("Clearing", this.dataGridViewFiles.SelectedRows.Count);
                // When every row is selected, the grid is cleared in one step. Otherwise rows are
                // removed one at a time with progress, and a cancel stops the removal early.
                if (this.dataGridViewFiles.SelectedRows.Count == this.dataGridViewFiles.Rows.Count)
                {
                    this.labelProgress.Text = string.Format("Clearing ({0}/{1})", this.progressBar.Maximum, this.progressBar.Maximum);
                    this.dataGridViewFiles.Rows.Clear();
                    this.progressBar.Value = this.progressBar.Maximum;
                }
                else
                {
                    foreach (DataGridViewRow SelectedRow in this.dataGridViewFiles.SelectedRows)
                    {
                        if (this._DataGridCanceled)
                        {
                            break;
                        }
                        this.labelProgress.Text = string.Format("Clearing ({0}/{1})", this.progressBar.Value + 1, this.progressBar.Maximum);
                        this.dataGridViewFiles.Rows.Remove(SelectedRow);
                        this.ProgressBarIncrement();
                    }
                }
                this.timerElapsedAll.Stop();
                this._DataGridRunning = false;
                this.dataGridViewFiles_SelectionChanged(null, EventArgs.Empty);
            }
        }


        /// <summary>
        /// Deletes the selected files from disk, and their rows from the grid, after one
        /// confirmation.
        /// </summary>
        private void buttonFileDelete_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewFiles.SelectedRows.Count > 0 && !this._DetectionRunning && !this._ConversionRunning && !this._DataGridRunning)
            {
                this._DataGridRunning = true;
                this._DataGridCanceled = false;
                // _DataGridRunning is already set when the question is asked, so the finishing
                // steps below run even when the answer is No.
                DialogResult drDelete = MessageBox.Show(this, "Delete selected files permanently?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (drDelete == DialogResult.Yes)
                {
                    this._DateTimeAllStart = DateTime.Now;
                    this.timerElapsedAll.Start();
                    this.DataGridActiveForms(false);
                    this.ProgressBarStart("Deleting", this.dataGridViewFiles.SelectedRows.Count);
                    foreach (DataGridViewRow SelectedRow in this.dataGridViewFiles.SelectedRows)
                    {
                        if (this._DataGridCanceled)
                        {
                            break;
                        }
                        // Each file is retried until it is deleted or the user cancels. On cancel
                        // the row stays in the grid and the loop moves on to the next selected
                        // row. File.Delete doesn't fail for a missing file in an existing folder,
                        // so such rows are simply removed.
                        while (true)
                        {
                            try
                            {
                                string strFile = SelectedRow.Cells[this.ColumnFilePath.Index].ToolTipText;
                                File.Delete(strFile);
                                this.dataGridViewFiles.Rows.Remove(SelectedRow);
                                this.labelProgress.Text = string.Format("Deleting: {0} of {1}", this.progressBar.Value + 1, this.progressBar.Maximum);
                                this.ProgressBarIncrement();
                                break;
                            }
                            catch (Exception ex)
                            {
                                // Possible sharing violation
                                drDelete = MessageBox.Show(this, string.Format("Cannot delete file! \n{0}", ex.Message), "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                                if (drDelete == DialogResult.Retry)
                                {
                                    continue;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                this.DataGridActiveForms(true);
                this.timerElapsedAll.Stop();
                this._DataGridRunning = false;
                this.dataGridViewFiles_SelectionChanged(null, EventArgs.Empty);
            }
        }


        /// <summary>
        /// Double-clicking the log saves and opens it, the same as the Log button.
        /// </summary>
        private void richTextBoxProcessInfo_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            buttonLog_Click(null, EventArgs.Empty); 
        }


        /// <summary>
        /// Focus a control so user can't (accidently) select text in richTextBoxProcessInfo
        /// </summary>
        private void richTextBoxProcessInfo_Enter(object sender, EventArgs e)
        {
            this.statusStrip.Focus(); 
        }


        /// <summary>
        /// Opens the selected row's output file with its associated program; when that file no
        /// longer exists, nothing happens.
        /// </summary>
        private void buttonOutputOpen_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewFiles.SelectedRows.Count > 0)
            {
                if (this.dataGridViewFiles.SelectedRows.Count == 1)
                {
                    try
                    {
                        string strOutput = this.dataGridViewFiles.SelectedRows[0].Cells[this.ColumnOutputFile.Index].ToolTipText;
                        if (File.Exists(strOutput))
                        {
                            Process.Start(strOutput);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, string.Format("Cannot open file! \n{0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(this, "Select only one file", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show(this, "Select file", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// Renames the selected output file but keeps its folder and extension. The dialog starts
        /// with the name minus its extension, and an unchanged name does nothing. The loop retries
        /// the move after a failure when the user asks. When the new name is already taken, it
        /// offers to delete that file and then tries the move again.
        /// </summary>
        private void buttonOutputRename_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewFiles.SelectedRows.Count > 0)
            {
                if (this.dataGridViewFiles.SelectedRows.Count == 1)
                {
                    try
                    {
                        string strOutput = this.dataGridViewFiles.SelectedRows[0].Cells[this.ColumnOutputFile.Index].ToolTipText;
                        if (File.Exists(strOutput))
                        {
                            FileInfo fiOutput = new FileInfo(strOutput);
                            InputTextBox itbNow = new InputTextBox("Rename", fiOutput.Name.Remove(fiOutput.Name.Length - fiOutput.Extension.Length));
                            DialogResult drItb = itbNow.ShowDialog();
                            if (drItb == DialogResult.OK)
                            {
                                if (itbNow.Input != fiOutput.Name.Remove(fiOutput.Name.Length - fiOutput.Extension.Length))
                                {
                                    while (true)
                                    {
                                        try
                                        {
                                            // Example: for "song_123.mp3" in the target folder and
                                            // the input "song", the new path is
                                            // "<folder>\song.mp3".
                                            string strFullName = string.Format("{0}\\{1}{2}", fiOutput.DirectoryName, itbNow.Input, fiOutput.Extension);
                                            if (!File.Exists(strFullName))
                                            {
                                                // MoveTo updates fiOutput to the new path, so
                                                // FullName here is the renamed file. The tooltip
                                                // change is pushed through the handler so the
                                                // visible name updates as well.
                                                fiOutput.MoveTo(strFullName);
                                                this.dataGridViewFiles.SelectedRows[0].Cells[this.ColumnOutputFile.Index].ToolTipText = fiOutput.FullName;
                                                this.dataGridViewFiles_CellToolTipTextChanged(this.dataGridViewFiles, new DataGridViewCellEventArgs(this.ColumnOutputFile.Index, this.dataGridViewFiles.SelectedRows[0].Index));
                                                
                                            }
                                            else
                                            {
                                                // Answering No leaves both files untouched and ends
                                                // the loop at the break below.
                                                drItb = MessageBox.Show(this, string.Format("The filename file already exists. Do you want to overwrite it?"),
                                                "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                                if (drItb == DialogResult.Yes)
                                                {
                                                    bool boolDeleted = false;
                                                    while (true)
                                                    {
                                                        try
                                                        {
                                                            File.Delete(strFullName);
                                                            boolDeleted = true;
                                                            break;
                                                        }
                                                        catch (Exception exInner)
                                                        {
                                                            drItb = MessageBox.Show(this, string.Format("Cannot delete file! \n{0}", exInner.Message), "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                                                            if (drItb == DialogResult.Retry)
                                                            {
                                                                continue;
                                                            }
                                                            else
                                                            {
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    // Try the rename again now that the target is gone
                                                    if (boolDeleted)
                                                    {
                                                        // Goes back to the top of the rename loop, where the
                                                        // target no longer exists and the move is tried
                                                        // again.
                                                        continue;
                                                    }
                                                }
                                            }   
                                            // Reached after a successful move, or when overwriting
                                            // was declined or the delete was canceled.
                                            break;
                                        }
                                        catch (Exception ex)
                                        {
                                            drItb = MessageBox.Show(this, string.Format("Cannot rename file! \n{0}", ex.Message), "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                                            if (drItb == DialogResult.Retry)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            // Any exception not handled inside the loop is swallowed by the outer
                            // catch without a message.
                            itbNow.Dispose();
                        }
                        else
                        {
                            MessageBox.Show(this, "Output file does not exist", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    MessageBox.Show(this, "Select only one file", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show(this, "Select file", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// Writes the log box as plain text to FLVMP4Detector.log in the startup folder, replacing
        /// any earlier log, and then opens it with the associated program.
        /// </summary>
        private void buttonLog_Click(object sender, EventArgs e)
        {
            if (this.richTextBoxProcessInfo.Text.Length > 0)
            {
                try
                {
                    string strSavedFile = string.Format("{0}\\FLVMP4Detector.log", Application.StartupPath);
                    this.richTextBoxProcessInfo.SaveFile(strSavedFile, RichTextBoxStreamType.PlainText);
                    Process.Start(strSavedFile);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, string.Format("Cannot open file! \n{0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(this, "Empty log", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
