/*
 * Runs the batch conversion or copy of the file grid's rows, one external process at a time.
 * buttonConvertStart_Click checks the target folder, the free space and the needed executables.
 * ConvertFile then builds a cmd.exe command line for row _CurrentFileIndex and starts it through
 * processCaller. WriteStreamInfo logs the tool's output as it arrives. ProcessCompletedOrCanceled
 * records the row's result, advances _CurrentFileIndex and calls ConvertFile again until the rows
 * run out or _ConversionCanceled is set, then prints the totals. _OutputFileType, set by the
 * format radio buttons, decides which command every file gets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using weldaniaFormats;
using System.Diagnostics;
using System.Management;


namespace zalnoTec
{
    public partial class FLVMP4Detector
    {
        /// <summary>
        /// Start does nothing while detection, a grid operation or a conversion is running. The
        /// Ctrl+S shortcut calls this handler directly even when the button is disabled, so this
        /// flag check is what prevents a second batch from starting over a running one.
        /// </summary>
        private void buttonConvertStart_Click(object sender, EventArgs e)
        {
            if (!this._DetectionRunning && !this._DataGridRunning && !this._ConversionRunning)
            {
                // Create the target directory if it does not exist
                if (!Directory.Exists(this.textBoxTarget.Text))
                {
                    // A failed create is swallowed on purpose. The Exists check that follows
                    // decides whether to go on, and it shows the warning when the folder is still
                    // missing.
                    try
                    {
                        Directory.CreateDirectory(this.textBoxTarget.Text);
                    }
                    catch
                    {
                    }
                }
                // If the target directory exists
                if (Directory.Exists(this.textBoxTarget.Text))
                {
                    // If the file(s) are/is present
                    if (this.dataGridViewFiles.Rows.Count > 0)
                    {
                        // Check for enough free space in the target
                        if (DataGridFilesSize() < FreeTargetDriveSpace())
                        {
                            // Both checks return an empty string when every needed executable is
                            // in the startup folder. Otherwise they return the missing names, each
                            // ending in ';', and that text goes straight into the error box.
                            string strDecoders = CheckDecoders();
                            // If all decoders are present
                            if (strDecoders == string.Empty)
                            {
                                string strEncoder = CheckEncoder();
                                // If the encoder is present
                                if (strEncoder == string.Empty)
                                {
                                    // Everything is ok, start the conversion
                                    this._ConversionRunning = true;
                                    // The cancel flag is reset here so that a cancel left over
                                    // from an earlier run doesn't stop this batch after its first
                                    // file.
                                    this._ConversionCanceled = false;
                                    this._DateTimeAllStart = DateTime.Now;
                                    this.timerElapsedAll.Start();
                                    // Besides locking the controls, this clears the Output and
                                    // Output file cells of every row. The success count at the end
                                    // therefore only sees results from this run.
                                    this.ConvertActiveForms(false);
                                    // _CurrentFileIndex is the row being processed. Rows are
                                    // addressed by index, which is why ConvertActiveForms also
                                    // turns column sorting off.
                                    this._CurrentFileIndex = 0;

                                    // _Operation is reused in the progress label for every
                                    // following file and in the log.
                                    if (this.radioButtonCopy.Checked)
                                    {
                                        this._Operation = "Copying:";
                                    }
                                    else
                                    {
                                        this._Operation = "Converting:";
                                    }
                                    this.richTextBoxProcessInfo.AppendText(string.Format("\n\n{0}", this._Operation));
                                    // The bar's maximum is the row count.
                                    // ProcessCompletedOrCanceled adds one step per file, whether
                                    // that file succeeded or failed.
                                    this.ProgressBarStart(string.Format("{0} {1} of {2}", this._Operation, this._CurrentFileIndex + 1, this.dataGridViewFiles.Rows.Count), 
                                        this.dataGridViewFiles.Rows.Count);

                                    // Start to convert the first file, then continue from exited process
                                    this.ConvertFile(this._CurrentFileIndex);
                                }
                                else
                                {
                                    MessageBox.Show(this, string.Format("Cannot find: {0}", strEncoder), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                MessageBox.Show(this, string.Format("Cannot find: {0}", strDecoders), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        }


        /// <summary>
        /// When no conversion is running, Cancel closes the form. Otherwise it only sets
        /// _ConversionCanceled. The current external process keeps running, and the batch stops
        /// when ProcessCompletedOrCanceled next checks the flag; only then does the results dialog
        /// appear.
        /// </summary>
        private void buttonConvertCancel_Click(object sender, EventArgs e)
        {
            if (!this._ConversionRunning)
            {
                this.Close();
                return;
            }
            this._ConversionCanceled = true;
            MessageBox.Show(this, "Canceled, please wait for \"Results\" dialog", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        /// <summary>
        /// Folder picker for the target. The target text box is read-only, so besides the saved
        /// configuration this dialog is how the target changes. The dialog is disposed whether or
        /// not a folder was chosen.
        /// </summary>
        private void buttonChangeTarget_Click(object sender, EventArgs e)
        {
            if (!this._DetectionRunning && !this._DataGridRunning && !this._ConversionRunning)
            {
                FolderBrowserDialog fbdTarget = new FolderBrowserDialog();
                DialogResult drNow = fbdTarget.ShowDialog();

                if (drNow == DialogResult.OK)
                {
                    this.textBoxTarget.Text = fbdTarget.SelectedPath;
                }
                fbdTarget.Dispose();
            }
        }


        /// <summary>
        /// Opens the target folder through the shell, or offers to create it when it is missing;
        /// after creating it, the folder is not opened. Errors from creating the folder get their
        /// own message, and any other error, such as a failing shell start, reaches the outer
        /// catch.
        /// </summary>
        private void buttonOpenTarget_Click(object sender, EventArgs e)
        {
            try
            {
                if (Directory.Exists(this.textBoxTarget.Text))
                {
                    Process.Start(this.textBoxTarget.Text);
                }
                else
                {
                    DialogResult drTarget = MessageBox.Show(this, "Target folder does not exist, create a new folder?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (drTarget == DialogResult.Yes)
                    {
                        try
                        {
                            Directory.CreateDirectory(this.textBoxTarget.Text);
                        }
                        catch (Exception exCreate)
                        {
                            MessageBox.Show(this, string.Format("Cannot create target folder! \n{0}", exCreate.Message), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Unable to open target folder! \n{0}", ex.Message), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        private void buttonOutputSetup_Click(object sender, EventArgs e)
        {
            if (!this._DetectionRunning && !this._DataGridRunning && !this._ConversionRunning)
            {
                // Shows the encoder menu 20 pixels below the top of the button. buttonOutputSetup
                // is only enabled for .m4a and audio .mp4, as radioButtonFileFormat_CheckedChanged
                // sets it.
                this.contextMenuStripMp4Encoders.Show(this.buttonOutputSetup, 0, 20);
            }
        }


        /// <summary>
        /// The two encoder menu items act as a radio pair, and clicking the item that is already
        /// checked does nothing, so the user can't leave both unchecked from the menu. The saved
        /// configuration can still load both unchecked, and CheckEncoder reports that case.
        /// </summary>
        private void faacToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!this.faacToolStripMenuItem.Checked)
            {
                this.faacToolStripMenuItem.Checked = true;
                this.neroAacEncToolStripMenuItem.Checked = false;
            }
        }


        private void neroAacEncToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!this.neroAacEncToolStripMenuItem.Checked)
            {
                this.faacToolStripMenuItem.Checked = false;
                this.neroAacEncToolStripMenuItem.Checked = true;
            } 
        }


        /// <summary>
        /// Builds and starts the external command for one grid row. The input path is read from the
        /// File column's tooltip, which holds the full path while the cell value holds only the
        /// name. When the file is missing, no process starts; ProcessCompletedOrCanceled is called
        /// directly with _EncodingMessage set, so the batch still moves on to the next row.
        /// </summary>
        private void ConvertFile(int prmDataGridViewIndex)
        {
            string strInputFile = this.dataGridViewFiles.Rows[prmDataGridViewIndex].Cells[this.ColumnFilePath.Index].ToolTipText.ToString();
            // Cleared first so that a missing source leaves no path from the previous file.
            // ProcessCompletedOrCanceled then finds no output and logs the error.
            this._OutputFilePath = string.Empty;
            if (File.Exists(strInputFile))
            {
                this._DateTimeFileStart = DateTime.Now;
                this.timerElapsedFile.Start();

                string strOutputFile = string.Empty;
                string strOutputFull = string.Empty;
                FileInfo fiInputFile = new FileInfo(strInputFile); 
                // The output name is the input name without its extension, an underscore, the
                // current tick count and the output type, so repeated runs don't collide. For
                // example, "clip.flv" converted to .mp3 gives "clip_<ticks>.mp3". A name with no
                // extension is used whole.
                switch (fiInputFile.Extension.Length)
                {
                        // The file doesn't have an extension
                    case 0:
                        strOutputFile = string.Format("{0}_{1}{2}", fiInputFile.Name, DateTime.Now.Ticks, this._OutputFileType);
                        break;
                        // The file has an extension
                    default:
                        strOutputFile = string.Format("{0}_{1}{2}", fiInputFile.Name.Remove(fiInputFile.Name.Length - fiInputFile.Extension.Length), DateTime.Now.Ticks, this._OutputFileType);
                        break;
                }
                strOutputFull = string.Format("{0}\\{1}", this.textBoxTarget.Text, strOutputFile);
                this.richTextBoxProcessInfo.AppendText(string.Format("\n{0}", SoftwareProperties.LogBreakLine));
                // The progress value is the number of files already finished, so adding 1 gives
                // this file's position, e.g. "2 of 5" while the second file runs.
                this.richTextBoxProcessInfo.AppendText(string.Format("\n{0} of {1}", this.progressBar.Value + 1, this.progressBar.Maximum));
                this.richTextBoxProcessInfo.AppendText(string.Format("\n{0}", strInputFile));
                this.richTextBoxProcessInfo.ScrollToCaret();

                // A new ProcessCaller is created for each file, and the handlers are attached
                // further down. The working directory is the startup folder, where CheckDecoders
                // and CheckEncoder looked for the executables, so the bare executable names in the
                // commands are resolved from there.
                this.processCaller = new ProcessCaller(this);
                this.processCaller.WorkingDirectory = Application.StartupPath;

                string strQuality;
                // The two .mp4 radio buttons share the text .mp4. Audio .mp4 is routed through the
                // .m4a branch here, while the video button falls through to the video case.
                string strOutputType = this._OutputFileType;
                // Audio only mp4 is encoded like m4a
                if (strOutputType == ".mp4" && this.radioButtonAudioMp4.Checked)
                {
                    strOutputType = ".m4a";
                }
                // Each branch runs cmd.exe /c so that ffmpeg can decode to WAV on stdout and pipe
                // it into the audio encoder. The quality index "0", "1" or "2" comes from the
                // Value member of comboBoxQuality; any other value leaves the quality arguments
                // empty.
                switch (strOutputType)
                {
                        // Audio (mp3) /////////////////////////////////////////////////////////////////////////////
                    case ".mp3":
                        strQuality = string.Empty;
                        switch (this.comboBoxQuality.SelectedValue.ToString())
                        {
                            case "0":
                                strQuality = "-V 8";
                                break;
                            case "1":
                                strQuality = "-V 4 -ms";
                                break;
                            case "2":
                                strQuality = "-V 0 -ms";
                                break;
                        }//End switch
                        this.processCaller.FileName = string.Format("cmd.exe");
                        this.processCaller.Arguments = string.Format("/c ffmpeg.exe -i \"{0}\" -vn -y -f wav - | lame.exe {1} - \"{2}\" --silent", 
                            strInputFile, strQuality, strOutputFull);
                        break;
                        // Audio (m4a) /////////////////////////////////////////////////////////////////////////////
                    case ".m4a":
                        // The AAC encoder that runs is chosen from the two menu items. If neither
                        // is checked, no FileName is set, but CheckEncoder has already refused to
                        // start the batch in that case.
                        if (this.faacToolStripMenuItem.Checked)
                        {
                            strQuality = string.Empty;
                            switch (this.comboBoxQuality.SelectedValue.ToString())
                            {
                                case "0":
                                    strQuality = "-q 60";
                                    break;
                                case "1":
                                    strQuality = "-q 130 -c 22050";
                                    break;
                                case "2":
                                    strQuality = "-q 300 -c 22050";
                                    break;
                            }//End switch 
                            this.processCaller.FileName = string.Format("cmd.exe");
                            this.processCaller.Arguments = string.Format("/c ffmpeg.exe -i \"{0}\" -vn -y -f wav - | faac.exe - {1} -o \"{2}\" ", strInputFile, strQuality, strOutputFull);
                        }
                        else if (this.neroAacEncToolStripMenuItem.Checked)
                        {
                            strQuality = string.Empty;
                            switch (this.comboBoxQuality.SelectedValue.ToString())
                            {
                                case "0":
                                    strQuality = "-q 0.23";
                                    break;
                                case "1":
                                    strQuality = "-q 0.5";
                                    break;
                                case "2":
                                    strQuality = "-q 0.7";
                                    break;
                            }//End switch 
                            this.processCaller.FileName = string.Format("cmd.exe");
                            this.processCaller.Arguments = string.Format("/c ffmpeg.exe -i \"{0}\" -vn -y -f wav - | neroAacEnc.exe -ignorelength -if - {1} -of \"{2}\" ", 
                                strInputFile, strQuality, strOutputFull);
                        }
                        break;
                    // Video ///////////////////////////////////////////////////////////////////////////////////////
                    case ".avi":
                    case ".mpg":
                    case ".wmv":
                    case ".rm":
                    case ".mp4":
                        // Here ffmpeg does the whole conversion, and the container follows the
                        // output extension. For .mp4 the command is only built when the video .mp4
                        // button is checked; otherwise no FileName is set for this file.
                        if (this._OutputFileType != ".mp4" || this.radioButtonVideoMp4.Checked)
                        {
                            strQuality = string.Empty;
                            switch (this.comboBoxQuality.SelectedValue.ToString())
                            {
                                case "0":
                                    strQuality = "-vb 400k";
                                    break;
                                case "1":
                                    strQuality = "-vb 600k";
                                    break;
                                case "2":
                                    strQuality = "-sameq";
                                    break;
                            }//End switch 
                            // For .avi the -vtag option is put in front of the quality option,
                            // e.g. quality index 1 gives "-vtag xvid -vb 600k".
                            if (this._OutputFileType == ".avi")
                            {
                                strQuality = string.Format("-vtag xvid {0}", strQuality);
                            }
                            this.processCaller.FileName = string.Format("cmd.exe");
                            // -ab 160k is added at every quality level, and -y lets ffmpeg
                            // overwrite an existing output without asking.
                            this.processCaller.Arguments = string.Format("/c ffmpeg.exe -i \"{0}\" -y {1} -ab 160k \"{2}\" ", strInputFile, strQuality, strOutputFull);
                        }
                        break;
                    //////////////////////////////////////////////////////////////////////////////////////////////////////    
                    case "Copy":
                        // Copy keeps the original container by appending the detected type from
                        // the Type column. Because _OutputFileType is the radio text "Copy",
                        // "clip.flv" becomes "clip_<ticks>Copy.flv".
                        string strFileType = this.dataGridViewFiles.Rows[prmDataGridViewIndex].Cells[ColumnFileType.Index].Value.ToString();
                        strOutputFull = strOutputFull + strFileType;
                        this.processCaller.FileName = string.Format("cmd.exe");
                        // copy /Y overwrites an existing target without prompting, so the shell
                        // never waits for an answer.
                        this.processCaller.Arguments = string.Format("/c copy /Y \"{0}\" \"{1}\" ", strInputFile, strOutputFull);
                        break;
                } //End switch

                // Stored before Start so the completion handler can find the output. The same
                // handler serves both completion and cancellation.
                this._OutputFilePath = strOutputFull;
                // Both stdout and stderr go to WriteStreamInfo. ffmpeg's progress lines are
                // recognised by their size= text, whichever stream they arrive on.
                this.processCaller.StdErrReceived += new DataReceivedHandler(this.WriteStreamInfo);
                this.processCaller.StdOutReceived += new DataReceivedHandler(this.WriteStreamInfo);
                this.processCaller.Completed += new EventHandler(this.ProcessCompletedOrCanceled);
                this.processCaller.Cancelled += new EventHandler(this.ProcessCompletedOrCanceled);
                this.processCaller.Start();
            }
            else
            {
                // Error
                this._EncodingMessage = "Source file not found";
                ProcessCompletedOrCanceled(null, EventArgs.Empty);
            }
        }


        /// <summary>
        /// Handles each line of tool output. Every non-empty line becomes _EncodingMessage, so when
        /// a file fails, the last line the tool printed is what appears in the Output cell. Lines
        /// containing size= are parsed for their time= position and logged with a timestamp, plus a
        /// percentage when the row has a readable duration. Any parse failure just drops the line.
        /// </summary>
        private void WriteStreamInfo(object sender, DataReceivedEventArgs e)
        {
            string strOutput = e.Text;

            if (strOutput != string.Empty && strOutput != null)
            {
                try
                {
                    this._EncodingMessage = strOutput;
                    // Check if ffmpeg is processing
                    if (!(e.Text.IndexOf("size=") == -1))
                    {
                        try
                        {
                            TimeSpan tsProgress;
                            // The line is cut at bitrate= and split on kB, which leaves the time
                            // part as the second piece. For example, "size= 512kB time=00:01:30.00
                            // bitrate=..." gives "size= 512" and " time=00:01:30.00 "; splitting
                            // that piece on '=' yields "00:01:30.00 " for TimeSpan.Parse.
                            string[] strSize = strOutput.Trim().Remove(e.Text.IndexOf("bitrate=")).Split(new string[] { "kB" }, StringSplitOptions.None);
                            string[] strTime = strSize[1].Split('=');
                            tsProgress = TimeSpan.Parse(strTime[1]);
                            this.richTextBoxProcessInfo.AppendText(string.Format("\n [{0}] = {1}", DateTime.Now.ToString(), Methods.TimeSpanToString(tsProgress)));
                            try
                            {
                                // The row's Duration cell text is parsed back. An empty cell, left
                                // when no metadata was read, throws and the percentage is skipped.
                                // Example: 00:01:30 of 00:03:00 is 90 * 100 / 180 = 50%. Values
                                // outside 0 to 100 are not printed.
                                TimeSpan tsDurationNow = TimeSpan.Parse(this.dataGridViewFiles.Rows[this._CurrentFileIndex].Cells[ColumnFileDuration.Index].Value.ToString());
                                int intPercent = (int)Math.Round(tsProgress.TotalSeconds * 100 / tsDurationNow.TotalSeconds, 0);
                                if (intPercent>=0 && intPercent<=100)
                                {
                                    this.richTextBoxProcessInfo.AppendText(string.Format(" = {0}%", intPercent));
                                }
                            }
                            catch
                            {
                            }
                            this.richTextBoxProcessInfo.ScrollToCaret();
                            // DoEvents lets the form repaint and respond to Cancel while output
                            // keeps arriving.
                            Application.DoEvents();
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// Finishes one file and then either starts the next or ends the batch. Success is decided
        /// only by whether the output file exists. On success, the Output cell shows the formatted
        /// size and its Tag holds the byte count as a string. On failure, the cell shows the last
        /// tool message and the Tag stays as ClearDataGridViewFiles left it, which is how the final
        /// count tells the two apart.
        /// </summary>
        private void ProcessCompletedOrCanceled(object sender, EventArgs e)
        {
            string strOutputFile = this._OutputFilePath;

            if (File.Exists(strOutputFile))
            {
                FileInfo fiOutputFile = new FileInfo(strOutputFile);

                this.dataGridViewFiles.Rows[this._CurrentFileIndex].Cells[this.ColumnOutput.Index].Value = Methods.FileLengthToString(fiOutputFile.Length);
                this.dataGridViewFiles.Rows[this._CurrentFileIndex].Cells[this.ColumnOutput.Index].Tag = fiOutputFile.Length.ToString();
                this.dataGridViewFiles.Rows[this._CurrentFileIndex].Cells[this.ColumnOutputFile.Index].ToolTipText = strOutputFile;
                // Mono raises no CellToolTipTextChanged
                this.dataGridViewFiles_CellToolTipTextChanged(this.dataGridViewFiles, new DataGridViewCellEventArgs(this.ColumnOutputFile.Index, this._CurrentFileIndex));
                this.richTextBoxProcessInfo.AppendText(string.Format("\nOutput = {0}", Methods.FileLengthToString(fiOutputFile.Length)));
                this.richTextBoxProcessInfo.ScrollToCaret();
            }
            else
            {
                // Error
                this.dataGridViewFiles.Rows[this._CurrentFileIndex].Cells[this.ColumnOutput.Index].Value = string.Format("Error: {0}", this._EncodingMessage);
                this.richTextBoxProcessInfo.AppendText(string.Format("\nError: {0}", this._EncodingMessage));
                this.richTextBoxProcessInfo.ScrollToCaret();
            }
            // The per-file timer stops before labelElapsedFile is copied into the log, so the
            // logged time belongs to this file.
            this.timerElapsedFile.Stop();

            // 1 value
            this.ProgressBarIncrement();
            this.richTextBoxProcessInfo.AppendText(string.Format("\nTime: {0}", this.labelElapsedFile.Text));
            this.richTextBoxProcessInfo.ScrollToCaret();

            // Go for next conversion
            this._CurrentFileIndex += 1;
            // Moves on only while rows remain and no cancel was requested. A cancel lets the
            // running file finish and then stops the batch here.
            if (this._CurrentFileIndex < this.dataGridViewFiles.Rows.Count && !_ConversionCanceled)
            {
                this.labelProgress.Text = string.Format("{0} {1} of {2}", this._Operation, this._CurrentFileIndex + 1, this.dataGridViewFiles.Rows.Count);
                this.ConvertFile(this._CurrentFileIndex);
            }
            // Exit conversion - Results
            else
            {
                // Only rows before _CurrentFileIndex were processed. A row counts as successful
                // when its Output Tag parses as a long; the empty Tag set at the start throws and
                // counts as failed. Example: with 3 rows and a cancel during the second,
                // _CurrentFileIndex ends at 2, so rows 0 and 1 are counted and row 2 is not.
                int intSucess = 0, intFailed = 0;

                // Count
                for (int x = 0; x < this._CurrentFileIndex; x++)
                {
                    try
                    {
                        long.Parse(this.dataGridViewFiles.Rows[x].Cells[this.ColumnOutput.Index].Tag.ToString());
                        intSucess += 1;
                    }
                    catch
                    {
                        intFailed += 1;
                    }
                }

                // Delete the source file if the user wants that, only when its output was made
                if (this.checkBoxDeleteSourceFiles.Checked)
                {
                    // A source is deleted only when its row's output file exists, and each
                    // deletion goes through DeleteFile's retry prompt.
                    for (int i = 0; i < this._CurrentFileIndex; i++)
                    {
                        string strInputFile = this.dataGridViewFiles.Rows[i].Cells[this.ColumnFilePath.Index].ToolTipText;
                        if (File.Exists(this.dataGridViewFiles.Rows[i].Cells[this.ColumnOutputFile.Index].ToolTipText))
                        {
                            this.DeleteFile(strInputFile);
                        }
                    }
                    // Removing row 0 _CurrentFileIndex times takes out every processed row,
                    // whether or not its output was made. Unprocessed rows stay in the grid.
                    for (int i = 0; i < this._CurrentFileIndex; i++)
                    {
                        this.dataGridViewFiles.Rows.RemoveAt(0);
                    }
                }

                // Other things
                this.ConvertActiveForms(true);
                this.timerElapsedAll.Stop();
                // _ConversionRunning is cleared before the selection refresh so that Clear and
                // Delete can be enabled again.
                this._ConversionRunning = false;
                this.dataGridViewFiles_SelectionChanged(null, EventArgs.Empty);
                this.richTextBoxProcessInfo.AppendText(string.Format("\n{0}", SoftwareProperties.LogBreakLine));
                this.richTextBoxProcessInfo.AppendText(string.Format("\nResults"));
                this.richTextBoxProcessInfo.AppendText(string.Format("\nSuccessfully: {0}", intSucess));
                this.richTextBoxProcessInfo.AppendText(string.Format("\nFailed: {0}", intFailed)); 
                this.richTextBoxProcessInfo.AppendText(string.Format("\nTime: {0}", this.labelElapsedAll.Text)); 
                // The caret is moved to the end so that ScrollToCaret brings the results into
                // view.
                this.richTextBoxProcessInfo.SelectionStart = this.richTextBoxProcessInfo.Text.Length;
                this.richTextBoxProcessInfo.ScrollToCaret();
                MessageBox.Show(this, string.Format("\nFinished \n\nSuccessfully: {0} \nFailed: {1}", intSucess, intFailed), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// Enables or disables the controls that must not be used during a conversion. The Cancel
        /// button sits outside these and stays usable, so the batch can always be stopped.
        /// Disabling also clears earlier outputs from the grid before the run begins.
        /// </summary>
        private void ConvertActiveForms(bool prmShow)
        {
            this.listViewBrowsers.Enabled = prmShow;
            this.panelDetection.Enabled = prmShow;
            this.buttonFileAdd.Enabled = prmShow;
            if (!prmShow)
            {
                // Clear and Delete are only disabled here. Enabling them again is left to
                // dataGridViewFiles_SelectionChanged, because that depends on the current
                // selection.
                this.buttonFileClear.Enabled = false;
                this.buttonFileDelete.Enabled = false;
            }

            // Clear the conversion file (if conversion has been canceled)
            if (!prmShow)
            {
                this.ClearDataGridViewFiles();
            }
            this.DataGridViewFilesSortable(prmShow);
            this.panelOutputFormat.Enabled = prmShow;
            this.panelOutputOptions.Enabled = prmShow;
            this.checkBoxDeleteSourceFiles.Enabled = prmShow;
            this.buttonConvertStart.Enabled = prmShow;
        }


        /// <summary>
        /// Resets the output columns of every row: the Output text, its Tag (so the success count
        /// sees the row as not yet done) and the output path tooltip. The tooltip handler is then
        /// called directly so the visible output name is cleared too.
        /// </summary>
        private void ClearDataGridViewFiles()
        {
            for (int x = 0; x < this.dataGridViewFiles.Rows.Count; x++)
            {
                this.dataGridViewFiles.Rows[x].Cells[this.ColumnOutput.Index].Value = string.Empty;
                this.dataGridViewFiles.Rows[x].Cells[this.ColumnOutput.Index].Tag = string.Empty;
                this.dataGridViewFiles.Rows[x].Cells[this.ColumnOutputFile.Index].ToolTipText = string.Empty;
                this.dataGridViewFiles_CellToolTipTextChanged(this.dataGridViewFiles, new DataGridViewCellEventArgs(this.ColumnOutputFile.Index, x));
            }
        }
       

        /// <summary>
        /// Sums the byte lengths kept as longs in the Size column Tags; a Tag that can't be cast,
        /// such as a missing one, is skipped by the catch. buttonConvertStart_Click requires this
        /// total to be strictly below the free space, so when free space is 0 (which is also the
        /// error result) the check always fails.
        /// </summary>
        private long DataGridFilesSize()
        {
            long lngTotalSize = 0;
            foreach (DataGridViewRow dataGridViewRow in this.dataGridViewFiles.Rows)
            {
                try
                {
                    lngTotalSize += (long)dataGridViewRow.Cells[this.ColumnFileSize.Index].Tag;
                }
                catch
                {
                }
            }
            return lngTotalSize;
        }


        /// <summary>
        /// Finds the drive from the root of the target path and returns the free space available to
        /// the current user on it. Returns 0 when the path or the drive can't be read.
        /// </summary>
        private long FreeTargetDriveSpace()
        {
            long lngFree = 0;
            try
            {
                DirectoryInfo diTarget = new DirectoryInfo(this.textBoxTarget.Text);
                DriveInfo diDrive = new DriveInfo(diTarget.Root.ToString());
                lngFree = diDrive.AvailableFreeSpace;
            }
            catch
            {

            }
            return lngFree;
        }


        /// <summary>
        /// Only ffmpeg is checked, and only in the startup folder. The result is empty when it is
        /// found and "ffmpeg.exe;" when it is not.
        /// </summary>
        private string CheckDecoders()
        {
            string strNotFound = string.Empty;

            if (!File.Exists(string.Format("{0}\\ffmpeg.exe", Application.StartupPath)))
            {
                strNotFound = "ffmpeg.exe;";
            }

            return strNotFound;
        }


        /// <summary>
        /// Returns the missing encoder's file name with a trailing ';', "No encoder!" when no AAC
        /// encoder is chosen, or an empty string. The video formats and Copy need no extra encoder,
        /// and .mp4 is only checked when the audio .mp4 button is selected.
        /// </summary>
        private string CheckEncoder()
        {
            string strNotFound = string.Empty;
            switch (this._OutputFileType)
            {
                // MP3
                case ".mp3":
                    if (!File.Exists(string.Format("{0}\\lame.exe", Application.StartupPath)))
                    {
                        strNotFound = "lame.exe;";
                    }
                    break;
                // M4A and MP4
                case ".m4a":
                case ".mp4":
                    if (this._OutputFileType == ".mp4" && !this.radioButtonAudioMp4.Checked)
                    {
                        break;
                    }
                    if (this.faacToolStripMenuItem.Checked)
                    {
                        if (!File.Exists(string.Format("{0}\\faac.exe", Application.StartupPath)))
                        {
                            strNotFound = "faac.exe;";
                        }
                    }
                    else if (this.neroAacEncToolStripMenuItem.Checked)
                    {
                        if (!File.Exists(string.Format("{0}\\neroAacEnc.exe", Application.StartupPath)))
                        {
                            strNotFound = "neroAacEnc.exe;";
                        }
                    }
                    else
                    {
                        strNotFound = "No encoder!";
                    }
                    break;
            }
    
            return strNotFound;
        }


        /// <summary>
        /// Wired to every format radio button and raised whether the button became checked or
        /// unchecked; it takes the format from the sender's text. The two .mp4 buttons give the
        /// same value, so code that must tell them apart reads radioButtonAudioMp4.Checked.
        /// </summary>
        private void radioButtonFileFormat_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbSenderObject = sender as RadioButton;
            this._OutputFileType = rbSenderObject.Text;

            // Copy makes no use of quality, so the combo box is disabled for it.
            if (this._OutputFileType == "Copy")
            {
                this.comboBoxQuality.Enabled = false;
            }
            else
            {
                this.comboBoxQuality.Enabled = true;
            }

            // The encoder menu button is only useful where an AAC encoder runs, which is .m4a and
            // audio .mp4.
            switch (this._OutputFileType)
            {
                case ".m4a":
                    this.buttonOutputSetup.Enabled = true;
                    break;
                case ".mp4":
                    this.buttonOutputSetup.Enabled = this.radioButtonAudioMp4.Checked;
                    break;
                default:
                    this.buttonOutputSetup.Enabled = false;
                    break;
            }
        }
    }
}
