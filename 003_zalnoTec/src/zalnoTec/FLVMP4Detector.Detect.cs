/*
 * Finds media files in the cache folders of the browsers checked in listViewBrowsers and lists
 * them in the file grid. buttonDetect_Click first gathers candidate paths into _DetectedFiles
 * through GetFiles and the recursive GetDirectories. It then tests each path's content with the
 * weldaniaFormats FLV, MPEG4 and MPEG checks and passes every match to FileToDataGrid, which reads
 * duration and bitrate where it can. All of this runs on the UI thread, kept responsive by
 * Application.DoEvents, and both phases poll _DetectionCanceled.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Management;
using zalreZo;
using weldaniaFormats;


namespace zalnoTec
{
    public partial class FLVMP4Detector
    {
        /// <summary>
        /// Detection is skipped while any other operation runs, because the Ctrl+D shortcut calls
        /// this handler directly. It clears both the grid and the log, so earlier results and any
        /// conversion outputs shown in the grid are dropped.
        /// </summary>
        private void buttonDetect_Click(object sender, EventArgs e)
        {
            if (!this._DetectionRunning && !this._DataGridRunning && !this._ConversionRunning)
            {
                //Everything is ok
                if (this.listViewBrowsers.CheckedItems.Count > 0)
                {
                    this._DetectionRunning = true;
                    this._DetectionCanceled = false;
                    this._DateTimeAllStart = DateTime.Now;
                    this.timerElapsedAll.Start();
                    this.dataGridViewFiles.Rows.Clear();
                    this._DetectedFiles = new List<string>();
                    this.DetectActiveForms(false);
                    this.richTextBoxProcessInfo.Clear();
                    this.richTextBoxProcessInfo.AppendText(string.Format("Software: weldania FLV MP4 Detector (weldania SeldaTix)\n"));
                    this.richTextBoxProcessInfo.AppendText(string.Format("Version: {0}\n", SoftwareProperties.YFMDSoftwareVersion.ToString()));
                    this.richTextBoxProcessInfo.AppendText(string.Format("Date: {0}\n", DateTime.Now.ToString()));
                    this.richTextBoxProcessInfo.AppendText(string.Format("Detecting: \n"));
                    // The first phase counts every browser item, checked or not, so the bar
                    // reaches its maximum after one step per item.
                    ProgressBarStart("Searching", this.listViewBrowsers.Items.Count);

                    foreach (ListViewItem itemBrowser in this.listViewBrowsers.Items)
                    {
                        this.labelProgress.Text = string.Format("Searching: {0}", itemBrowser.Text);

                        // Each item's Tag holds its cache folder path, set in FLVDetector_Load. An
                        // item whose folder no longer exists is skipped but still counted.
                        if (itemBrowser.Checked && Directory.Exists(itemBrowser.Tag.ToString()))
                        {
                            // Files directly in the folder are collected first; GetDirectories
                            // then walks the subfolders.
                            this.GetFiles(itemBrowser.Tag.ToString());
                            this.GetDirectories(itemBrowser.Tag.ToString());
                        }

                        ProgressBarIncrement();
                    }

                    // The second phase's maximum is the number of candidate paths. The step below
                    // runs for each path checked, including paths that turn out not to match.
                    ProgressBarStart("Detecting", this._DetectedFiles.Count);
                    int intCounter = 0;
                    foreach (string strDetectedFile in this._DetectedFiles)
                    {
                        intCounter++;
                        this.labelProgress.Text = string.Format("Detecting: {0} of {1}", intCounter, this._DetectedFiles.Count);

                        // Cancel stops classification. Rows already added stay in the grid, and
                        // the finishing steps below still run.
                        if (this._DetectionCanceled)
                        {
                            break;
                        }

                        // A listed path may have disappeared since the scan; such a path is
                        // skipped.
                        if (File.Exists(strDetectedFile))
                        {
                            // The checks run in this order and the first match wins, so a file
                            // that passes the FLV check is never tested as MPEG4 or MPEG. The type
                            // string passed on decides how FileToDataGrid reads metadata, and it
                            // is later used as the extension of copied files.
                            if (weldaniaFormats.FLV.IsFlv(strDetectedFile))
                            {
                                this.FileToDataGrid(strDetectedFile, ".flv");
                                richTextBoxProcessInfo.AppendText(string.Format("\n{0} (FLV)", strDetectedFile));
                                richTextBoxProcessInfo.ScrollToCaret();
                                Application.DoEvents();
                            }
                            else if (weldaniaFormats.MPEG4.IsMPEG4(strDetectedFile))
                            {
                                this.FileToDataGrid(strDetectedFile, ".mp4");
                                richTextBoxProcessInfo.AppendText(string.Format("\n{0} (MP4)", strDetectedFile));
                                richTextBoxProcessInfo.ScrollToCaret();
                                Application.DoEvents();
                            }
                            else if (weldaniaFormats.MPEG.IsMPEG(strDetectedFile))
                            {
                                this.FileToDataGrid(strDetectedFile, ".mp3");
                                richTextBoxProcessInfo.AppendText(string.Format("\n{0} (MP3)", strDetectedFile));
                                richTextBoxProcessInfo.ScrollToCaret();
                            }
                        }
                        ProgressBarIncrement();
                    }

                    // Moving the caret to the end makes ScrollToCaret show the last logged file.
                    this.richTextBoxProcessInfo.SelectionStart = this.richTextBoxProcessInfo.Text.Length;
                    this.richTextBoxProcessInfo.ScrollToCaret();
                    this.labelProgress.Text = string.Format("Results: {0} files found", this.dataGridViewFiles.Rows.Count);
                    this.DetectActiveForms(true);
                    // Once detection ends, rows are sorted by the Created column, newest first.
                    this.dataGridViewFiles.Sort(this.ColumnFileCreated, ListSortDirection.Descending);
                    this.timerElapsedAll.Stop();
                    this._DetectionRunning = false;
                    // _DetectionRunning is cleared before the selection refresh so that Clear and
                    // Delete can come back.
                    this.dataGridViewFiles_SelectionChanged(null, EventArgs.Empty);
                }
                else
                {
                    MessageBox.Show(this, "Select at least one browser", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }


        /// <summary>
        /// Only raises the flag. The loops in buttonDetect_Click and GetDirectories check it
        /// between items, so the file currently being read is finished first.
        /// </summary>
        private void buttonDetectCancel_Click(object sender, EventArgs e)
        {
            this._DetectionCanceled = true;
        }


        /// <summary>
        /// Opens the double-clicked browser's cache folder. Any error, including having no selected
        /// item, is ignored.
        /// </summary>
        private void listViewBrowsers_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                Process.Start(this.listViewBrowsers.SelectedItems[0].Tag.ToString());
            }
            catch
            { }
        }


        /// <summary>
        /// Counterpart of ConvertActiveForms for detection. The Detect Cancel button is enabled
        /// exactly while everything else is disabled, and the grid's output cells are left alone.
        /// </summary>
        private void DetectActiveForms(bool prmShow)
        {
            this.listViewBrowsers.Enabled = prmShow;
            this.buttonDetect.Enabled = prmShow;
            this.buttonDetectCancel.Enabled = !prmShow;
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
        /// Adds one grid row for a detected or user-added file. The File cell shows the name and
        /// keeps the full path in its tooltip. The Size cell shows formatted text and keeps the
        /// byte count as a long in its Tag. Created gets the creation time. Conversion, deletion
        /// and opening all read these fields. Duration and bitrate are filled only when the format
        /// parser succeeds, and any exception there is swallowed so the row is still added with the
        /// basic fields.
        /// </summary>
        private void FileToDataGrid(string prmDetectedFile, string prmFileType)
        {
            if (File.Exists(prmDetectedFile))
            {
                FileInfo fiDetected = new FileInfo(prmDetectedFile);
                DataGridViewRow DataGridViewRowNow = new DataGridViewRow();
                DataGridViewRowNow.CreateCells(this.dataGridViewFiles);
                DataGridViewRowNow.Height = 18;
                DataGridViewRowNow.Cells[this.ColumnFilePath.Index].Value = fiDetected.Name;
                DataGridViewRowNow.Cells[this.ColumnFilePath.Index].ToolTipText = fiDetected.FullName;
                DataGridViewRowNow.Cells[this.ColumnFileSize.Index].Value = Methods.FileLengthToString(fiDetected.Length);
                DataGridViewRowNow.Cells[this.ColumnFileSize.Index].Tag = fiDetected.Length;
                DataGridViewRowNow.Cells[this.ColumnFileCreated.Index].Value = fiDetected.CreationTime;
                // Try to discover the versions (attributes)
                try
                {
                    switch (prmFileType)
                    {
                        // FLV ///////////////////////////////////////////////////////////////////////////////////////////////
                        case ".flv":
                            DataGridViewRowNow.Cells[this.ColumnFileType.Index].Value = ".flv";
                            
                            // The parser reports problems through _ErrorMessage, and only an empty
                            // message is treated as a successful read.
                            weldaniaFormats.FLV flvDetected = new weldaniaFormats.FLV(fiDetected.FullName, out _ErrorMessage);
                            
                            if (_ErrorMessage == string.Empty)
                            {
                                if (flvDetected.FLVInfo != null)
                                {
                                    DataGridViewRowNow.Cells[this.ColumnFileDuration.Index].Value = Methods.TimeSpanToString(flvDetected.FLVInfo.Duration);
                                    // Bitrate is shown only when it is positive; otherwise the
                                    // Bitrate cell stays empty.
                                    if (flvDetected.FLVInfo.Bitrate > 0)
                                    {
                                        DataGridViewRowNow.Cells[this.ColumnFileBitrate.Index].Value = string.Format("{0} kbps", flvDetected.FLVInfo.Bitrate);
                                    }
                                }
                            }
                            break;
                        // MP4 ///////////////////////////////////////////////////////////////////////////////////////////////
                        case ".mp4":
                            DataGridViewRowNow.Cells[this.ColumnFileType.Index].Value = ".mp4";
                            weldaniaFormats.MPEG4 mp4Detected = new weldaniaFormats.MPEG4(fiDetected.FullName, false, out _ErrorMessage);
                            if (_ErrorMessage == string.Empty)
                            {
                                if (mp4Detected.Moov != null)
                                {
                                    if (mp4Detected.Moov.Tracks.Count > 0)
                                    {
                                        // Every track is examined. Each track whose first codec is
                                        // audio overwrites Duration and possibly Bitrate, so with
                                        // several audio tracks the last one decides. Other tracks
                                        // contribute nothing.
                                        foreach (MPEG4Trak mp4Trak in mp4Detected.Moov.Tracks)
                                        {
                                            if (mp4Trak.Stsd != null)
                                            {
                                                if (mp4Trak.Stsd.Codecs.Count > 0)
                                                {
                                                    if (mp4Trak.Stsd.Codecs[0].CodecType == MPEG4Properties.CodecTypes.Audio)
                                                    {
                                                        if (mp4Trak.Mdhd != null)
                                                        {
                                                            DataGridViewRowNow.Cells[this.ColumnFileDuration.Index].Value = Methods.TimeSpanToString(mp4Trak.Mdhd.Duration);
                                                        }

                                                        switch (mp4Trak.Stsd.Codecs[0].BoxType)
                                                        {
                                                            case "mp4a":
                                                                if (mp4Trak.Stsd.Codecs[0].Esds != null)
                                                                {
                                                                    // The average bitrate is preferred, and the maximum
                                                                    // is used when the average is 0. If both are 0, the
                                                                    // cell stays empty.
                                                                    if (mp4Trak.Stsd.Codecs[0].Esds.AvgBitrate != 0)
                                                                    {
                                                                        DataGridViewRowNow.Cells[this.ColumnFileBitrate.Index].Value = string.Format("{0} kbps", mp4Trak.Stsd.Codecs[0].Esds.AvgBitrate);
                                                                    }
                                                                    else if (mp4Trak.Stsd.Codecs[0].Esds.MaxBitrate != 0)
                                                                    {
                                                                        DataGridViewRowNow.Cells[this.ColumnFileBitrate.Index].Value = string.Format("{0} kbps", mp4Trak.Stsd.Codecs[0].Esds.MaxBitrate);
                                                                    }
                                                                }
                                                                break;
                                                            case "alac":
                                                                if (mp4Trak.Stsd.Codecs[0].Alac != null)
                                                                {
                                                                    DataGridViewRowNow.Cells[this.ColumnFileBitrate.Index].Value = string.Format("{0} kbps", mp4Trak.Stsd.Codecs[0].Alac.Bitrate);
                                                                }
                                                                break;
                                                            case "ac-3":
                                                                // An ac-3 track takes its bitrate from Dac3, and
                                                                // falls back to Dec3 only when Dac3 is absent.
                                                                if (mp4Trak.Stsd.Codecs[0].Dac3 != null)
                                                                {
                                                                    DataGridViewRowNow.Cells[this.ColumnFileBitrate.Index].Value = string.Format("{0} kbps", mp4Trak.Stsd.Codecs[0].Dac3.Bitrate);
                                                                }
                                                                else if (mp4Trak.Stsd.Codecs[0].Dec3 != null)
                                                                {
                                                                    DataGridViewRowNow.Cells[this.ColumnFileBitrate.Index].Value = string.Format("{0} kbps", mp4Trak.Stsd.Codecs[0].Dec3.Bitrate);
                                                                }
                                                                break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        // MP3 ///////////////////////////////////////////////////////////////////////////////////////////////
                        case ".mp3":
                            DataGridViewRowNow.Cells[this.ColumnFileType.Index].Value = ".mp3";
                            weldaniaFormats.MPEG mp3Detected = new weldaniaFormats.MPEG(fiDetected.FullName, out _ErrorMessage);
                            if (_ErrorMessage == string.Empty)
                            {
                                if (mp3Detected.MPEGInfo != null)
                                {
                                    // For MP3 the duration and the bitrate are written together,
                                    // with no zero check on the bitrate.
                                    DataGridViewRowNow.Cells[this.ColumnFileDuration.Index].Value = Methods.TimeSpanToString(mp3Detected.MPEGInfo.Duration);
                                    DataGridViewRowNow.Cells[this.ColumnFileBitrate.Index].Value = string.Format("{0} kbps", mp3Detected.MPEGInfo.Bitrate);
                                }
                            }
                            break;
                    }//End switch 

                }
                catch
                {
                }

                this.dataGridViewFiles.Rows.Add(DataGridViewRowNow);
            }
        }


        /// <summary>
        /// Collects the files in one folder, not its subfolders, whose names end in any extension
        /// from SoftwareProperties.FLVMP4DetectorExtensions, and appends them to _DetectedFiles.
        /// When the folder can't be read for an extension, that extension simply adds nothing.
        /// </summary>
        private void GetFiles(string prmDirectory)
        {
            List<string> lstFiles = new List<string>();
            foreach (string strExtensions in SoftwareProperties.FLVMP4DetectorExtensions)
            {
                try
                {
                    lstFiles.AddRange(Directory.GetFiles(prmDirectory, "*" + strExtensions));
                }
                catch
                { }
            }

            foreach (string strFile in lstFiles)
            {
                this._DetectedFiles.Add(strFile);
                Application.DoEvents();
            }
        }


        /// <summary>
        /// Walks the folder tree depth first: for each subfolder it gathers that folder's files and
        /// then recurses into it. An unreadable folder yields no subfolders. The cancel flag is
        /// checked before each subfolder, so after a cancel every level stops descending as the
        /// recursion unwinds.
        /// </summary>
        private void GetDirectories(string prmDirectory)
        {
            List<string> lstDirectories = new List<string>();
            try
            {
                lstDirectories.AddRange(Directory.GetDirectories(prmDirectory));
            }
            catch
            { }

            foreach (string strDirectory in lstDirectories)
            {
                if (this._DetectionCanceled)
                {
                    break;
                }
                this.GetFiles(strDirectory);
                this.GetDirectories(strDirectory);
                Application.DoEvents();
            }
        }
    }
}
