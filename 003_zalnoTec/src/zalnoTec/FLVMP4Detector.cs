/*
 * Holds the form's shared state and its general plumbing. The flags _DetectionRunning,
 * _DataGridRunning and _ConversionRunning keep detection, grid edits and conversion from running
 * at the same time, and each long operation polls its own canceled flag. Load fills the browser
 * list and restores the settings, KeyDown maps shortcuts onto the button handlers, and FormClosing
 * turns a close during work into a cancel request first. The timers, progress helpers and file
 * helpers below are used by the other parts of the class.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using weldaniaFormats;
using System.Configuration;
using System.Management;


namespace zalnoTec
{
    public partial class FLVMP4Detector : Form
    {
        /// <summary>
        /// Receives the out message from the weldaniaFormats readers in FileToDataGrid.
        /// </summary>
        private string _ErrorMessage;
        /// <summary>
        /// Holds the last line of tool output, or the missing-source text, and is shown as the
        /// error when a conversion produces no file.
        /// </summary>
        private string _EncodingMessage;
        /// <summary>
        /// Candidate paths from the folder scan, rebuilt for every detection.
        /// </summary>
        private List<string> _DetectedFiles;
        private bool _DetectionRunning;
        private bool _DetectionCanceled;
        private bool _ConversionRunning;
        private bool _ConversionCanceled;
        /// <summary>
        /// Replaced for each converted file. FormClosing reads its process id to find that
        /// process's children.
        /// </summary>
        private ProcessCaller processCaller;
        private string _Operation;
        /// <summary>
        /// Full path expected for the current file's output; it is empty when no process was
        /// started.
        /// </summary>
        private string _OutputFilePath;
        private bool _DataGridRunning;
        private bool _DataGridCanceled;
        /// <summary>
        /// Text of the format radio button that last raised CheckedChanged, e.g. ".mp3" or "Copy".
        /// </summary>
        private string _OutputFileType;
        /// <summary>
        /// Row index of the file being converted; once the batch ends, it equals the number of rows
        /// processed.
        /// </summary>
        private int _CurrentFileIndex;
        private DateTime _DateTimeFileStart;
        private DateTime _DateTimeAllStart;


        public FLVMP4Detector()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Adds a checked list item for each known browser cache folder that exists, with the
        /// folder path in the item's Tag. It then binds the quality list and loads the saved
        /// settings. When no folder is found the form closes right away, since detection would have
        /// nothing to search.
        /// </summary>
        private void FLVDetector_Load(object sender, EventArgs e)
        {
            // Set the title
            this.Text = string.Format("{0} v{1}.{2}",
                SoftwareProperties.YFMDSoftwareName,
                SoftwareProperties.YFMDSoftwareVersion.Major,
                SoftwareProperties.YFMDSoftwareVersion.Minor);

            // Check for Internet Explorer
            string strIECache = Environment.GetFolderPath(Environment.SpecialFolder.InternetCache);
            if (Directory.Exists(strIECache))
            {
                ListViewItem item = new ListViewItem();
                item.Text = "Internet Explorer";
                item.Tag = strIECache;
                item.Checked = true;
                listViewBrowsers.Items.Add(item);
            }
            // Check for Opera
            string strOperaCache = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Opera";
            if (Directory.Exists(strOperaCache))
            {
                ListViewItem item = new ListViewItem();
                item.Text = "Opera";
                item.Tag = strOperaCache;
                item.Checked = true;
                listViewBrowsers.Items.Add(item);
            }
            // Check for Firefox
            string strMozillaCache = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Mozilla";
            if (Directory.Exists(strMozillaCache))
            {
                ListViewItem item = new ListViewItem();
                item.Text = "Firefox";
                item.Tag = strMozillaCache;
                item.Checked = true;
                listViewBrowsers.Items.Add(item);
            }
            // Check for Chrome
            string strChromeCache = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Google\Chrome";
            if (Directory.Exists(strChromeCache))
            {
                ListViewItem item = new ListViewItem();
                item.Text = "Chrome";
                item.Tag = strChromeCache;
                item.Checked = true;
                listViewBrowsers.Items.Add(item);
            }

            // The combo box shows each entry's Name and returns its Value; ConvertFile compares
            // that Value with "0", "1" and "2".
            SoftwareOptions.FLVDetector.Quality lstQualities = new SoftwareOptions.FLVDetector.Quality();
            comboBoxQuality.DisplayMember = "Name";
            comboBoxQuality.ValueMember = "Value";
            comboBoxQuality.DataSource = lstQualities.ListQuality;

            buttonDetectCancel.Enabled = false;
            // Checking this button raises radioButtonFileFormat_CheckedChanged, which sets
            // _OutputFileType and the state of the quality and encoder controls.
            radioButtonAudioMp3.Checked = true;
            buttonInputOpen.Enabled = false;
            panelOutput.Enabled = false;
            buttonFileClear.Enabled = false;
            buttonFileDelete.Enabled = false;

            // Settings are loaded after the combo box is bound, because a saved SelectedIndex
            // needs the items to exist already.
            ReadConfigFile();

            if (listViewBrowsers.Items.Count == 0)
            {
                MessageBox.Show(this, "Unable to detect any browser", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }


        /// <summary>
        /// Shortcuts call the button handlers directly, even when the buttons are disabled, so each
        /// handler checks the running flags itself. KeyPreview is set on the form, so these keys
        /// arrive here before the focused control gets them.
        /// </summary>
        private void FLVMP4Detector_KeyDown(object sender, KeyEventArgs e)
        {
            // Start detection
            if (e.Control && e.KeyCode == Keys.D)
            {
                this.buttonDetect_Click(null, EventArgs.Empty);
            }
            // Start convert
            else if (e.Control && e.KeyCode == Keys.S)
            {
                this.buttonConvertStart_Click(null, EventArgs.Empty);
            }
            // Open log
            else if (e.Control && e.KeyCode == Keys.L)
            {
                this.buttonLog_Click(null, EventArgs.Empty);
            }
            // Cancel
            else if (e.Control && e.KeyCode == Keys.C)
            {
                // Ctrl+C cancels detection when it is running and otherwise the conversion; grid
                // operations have no cancel shortcut.
                if (_DetectionRunning)
                {
                    this.buttonDetectCancel_Click(null, EventArgs.Empty);
                }
                else if (_ConversionRunning)
                {
                    this.buttonConvertCancel_Click(null, EventArgs.Empty);
                }
            }
            // Change target
            else if (e.Control && !e.Alt && e.KeyCode == Keys.T)
            {
                // The !e.Alt test keeps Ctrl+Alt+T free for the open-target branch below.
                this.buttonChangeTarget_Click(null, EventArgs.Empty);
            }
            // Open target
            else if (e.Control && e.Alt && e.KeyCode == Keys.T)
            {
                this.buttonOpenTarget_Click(null, EventArgs.Empty);
            }
            // Clear the selected files, shift + delete deletes them
            else if (e.KeyCode == Keys.Delete)
            {
                // Plain Delete only removes the selected rows from the list; Shift+Delete also
                // deletes the files from disk after a confirmation.
                if (e.Shift)
                {
                    this.buttonFileDelete_Click(sender, e);
                }
                else
                {
                    this.buttonFileClear_Click(sender, e);
                }
            }
            // Add files
            else if (e.KeyCode == Keys.Insert)
            {
                this.buttonFileAdd_Click(sender, e);
            }
        }


        /// <summary>
        /// A close during detection or a grid operation only requests a cancel and keeps the form
        /// open, so the user must close again. During conversion the first close requests a cancel.
        /// A second close asks for confirmation, detaches the completion handlers so no further
        /// file starts, and ends the child processes of the cmd.exe shell, found through WMI. After
        /// that the settings are saved and the process ends itself.
        /// </summary>
        private void FLVDetector_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_DetectionRunning)
            {
                this.buttonDetectCancel_Click(sender, EventArgs.Empty);
                // Prevents closing 
                e.Cancel = true;
            }
            else if (_DataGridRunning)
            {
                _DataGridCanceled = true;
                // Prevents closing 
                e.Cancel = true;
            }
            else
            {
                if (_ConversionRunning)
                {
                    if (!_ConversionCanceled)
                    {
                        this.buttonConvertCancel_Click(sender, EventArgs.Empty);
                        // Prevents closing 
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        DialogResult = MessageBox.Show(this, "Process is running.\nAre you sure you want to quit?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (DialogResult == DialogResult.Yes)
                        {
                            try
                            {
                                // The handlers are removed first so that the shell ending after
                                // its children are killed doesn't lead into
                                // ProcessCompletedOrCanceled and start the next file.
                                this.processCaller.StdErrReceived -= new DataReceivedHandler(this.WriteStreamInfo);
                                this.processCaller.StdOutReceived -= new DataReceivedHandler(this.WriteStreamInfo);
                                this.processCaller.Completed -= new EventHandler(this.ProcessCompletedOrCanceled);
                                this.processCaller.Cancelled -= new EventHandler(this.ProcessCompletedOrCanceled);

                                // Kill ffmpeg, mp3lame, faac, or neroAacEnc
                                ManagementObjectSearcher mos = new ManagementObjectSearcher("Select * From Win32_Process Where ParentProcessID=" + this.processCaller.Process.Id);
                                // The query returns the processes whose parent is the shell, which
                                // are the tools in the pipe. Any failure, for example a process
                                // that has already exited, ends the loop through the catch.
                                ManagementObjectCollection moc = mos.Get();

                                foreach (ManagementObject mo in moc)
                                {
                                    int intChildProcessID = Convert.ToInt32(mo["ProcessID"]);
                                    Process procChild = Process.GetProcessById(intChildProcessID);
                                    procChild.Kill();
                                }
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            // Prevents closing 
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                // Save configuration
                this.SaveConfigFile();

                try
                {
                    // The part of the stack with our app ends here because of the Process.Kill

                    // Kill FLVMP4Detector
                    Process procCurrent = Process.GetProcessById(Process.GetCurrentProcess().Id);
                    procCurrent.Kill();
                    procCurrent.WaitForExit();
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// Reads the target folder, the quality index and the encoder choice from the executable's
        /// app settings. Each setting falls back to its default on its own when the key is missing
        /// or its value doesn't parse, so one bad entry doesn't reset the others.
        /// </summary>
        private void ReadConfigFile()
        {
            //Read the configuration 
            Configuration config = ConfigurationManager.OpenExeConfiguration(SoftwareProperties.ZalnoTecExe);
            // A missing file is only reported; the lookups below then fail one by one and every
            // setting takes its default.
            if (!File.Exists(config.FilePath))
            {
                MessageBox.Show(this, "Cannot find configuration file, loading default values!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Target button
            try
            {
                textBoxTarget.Text = config.AppSettings.Settings["labelTargetFolder.Text"].Value;
            }
            catch
            {
                textBoxTarget.Text = SoftwareProperties.ZalnoTecOutputDir;
            }
            // Quality
            try
            {
                comboBoxQuality.SelectedIndex = int.Parse(config.AppSettings.Settings["comboBoxQuality.SelectedIndex"].Value);
            }
            catch
            {
                comboBoxQuality.SelectedIndex = DefaultValues.comboBoxQuality_SelectedIndex;
            }
            // faac
            try
            {
                faacToolStripMenuItem.Checked = bool.Parse(config.AppSettings.Settings["faacToolStripMenuItem.Checked"].Value);
            }
            catch
            {
                faacToolStripMenuItem.Checked = DefaultValues.faacToolStripMenuItem_Checked;
            }
            // neroAacEnc
            try
            {
                neroAacEncToolStripMenuItem.Checked = bool.Parse(config.AppSettings.Settings["neroAacEncToolStripMenuItem.Checked"].Value);
            }
            catch
            {
                neroAacEncToolStripMenuItem.Checked = DefaultValues.neroAacEncToolStripMenuItem_Checked;
            }

        }


        /// <summary>
        /// Only the quality index is written back; the target folder and encoder choices read at
        /// startup are not saved here. If the key isn't present in the file, the lookup returns
        /// null and the error box is shown.
        /// </summary>
        private void SaveConfigFile()
        {
            try
            {
                //Update the configuration
                Configuration config = ConfigurationManager.OpenExeConfiguration(SoftwareProperties.ZalnoTecExe);
                config.AppSettings.Settings["comboBoxQuality.SelectedIndex"].Value = comboBoxQuality.SelectedIndex.ToString();
                config.Save(ConfigurationSaveMode.Modified);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Cannot save configuration file! \n{0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Both timers tick once per second and show the time since their start field. ConvertFile
        /// sets _DateTimeFileStart, and each operation sets _DateTimeAllStart before starting its
        /// timer.
        /// </summary>
        private void timerElapsedFile_Tick(object sender, EventArgs e)
        {
            DateTime dtEnd = DateTime.Now;
            TimeSpan tsDiff = dtEnd - _DateTimeFileStart;

            this.labelElapsedFile.Text = Methods.TimeSpanToString(tsDiff);
        }


        private void timerElapsedAll_Tick(object sender, EventArgs e)
        {
            DateTime dtEnd = DateTime.Now;
            TimeSpan tsDiff = dtEnd - _DateTimeAllStart;

            this.labelElapsedAll.Text = Methods.TimeSpanToString(tsDiff);
        }


        /// <summary>
        /// Resets the bar and both elapsed labels for a new phase. Callers must then step no more
        /// than prmMaximum times, because a Value above Maximum throws.
        /// </summary>
        private void ProgressBarStart(string prmOperation, int prmMaximum)
        {
            this.labelProgress.Text = prmOperation;
            this.progressBar.Maximum = prmMaximum;
            this.progressBar.Value = 0;

            this.labelElapsedFile.Text = "00:00:00";
            this.labelElapsedAll.Text = "00:00:00";
            Application.DoEvents();
        }


        /// <summary>
        /// DoEvents after each step lets the bar repaint during loops that run on the UI thread.
        /// </summary>
        private void ProgressBarIncrement()
        {
            this.progressBar.Value += 1;
            Application.DoEvents();
        }


        /// <summary>
        /// Retries the delete until it succeeds or the user chooses Cancel. No exception leaves
        /// this method, and a file that couldn't be deleted is left in place without further
        /// notice.
        /// </summary>
        private void DeleteFile(string prmFilePath)
        {
            while (true)
            {
                try
                {
                    File.Delete(prmFilePath);
                    break;
                }
                catch (Exception ex)
                {
                    // Possible sharing violation
                    DialogResult drRetry = MessageBox.Show(this, string.Format("Cannot delete file! \n{0}", ex.Message), "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                    if (drRetry == DialogResult.Retry)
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


        /// <summary>
        /// Copies a file in 100 KB blocks, calling DoEvents after each block to keep the form
        /// responsive. It throws when the source is missing, or when the target exists and
        /// prmOverwrite is false, and it returns true once the data is flushed.
        /// </summary>
        private bool FileCopy(string prmSourceFile, string prmTargetFile, bool prmOverwrite)
        {
            bool boolCopied = false;

            if (File.Exists(prmSourceFile))
            {
                if (File.Exists(prmTargetFile) && File.Exists(prmTargetFile) && prmOverwrite)
                {
                    // OK to copy
                }
                else if (File.Exists(prmTargetFile) && File.Exists(prmTargetFile) && !prmOverwrite)
                {
                    //No overwrite allowed
                    throw new Exception(string.Format("{0} already exists, use overwite flag to overwrite the target file.", prmTargetFile));
                }

                byte[] Buffer = new byte[1024 * 100];

                //Open the source file
                using (FileStream Input = new FileStream(prmSourceFile, FileMode.Open, FileAccess.Read))
                {
                    //Write each location of the source file into the destination file
                    using (FileStream Output = new FileStream(prmTargetFile, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                    {
                        // OpenOrCreate keeps the old content, so the length is reset to drop any
                        // tail left by a longer earlier file.
                        Output.SetLength(0); //Delete old data

                        // Example: a 250,000-byte file gives 2 full blocks of 102,400 bytes
                        // (204,800 in all) and a remainder of 45,200 bytes, which is copied in its
                        // own exact-size buffer.
                        long Divisions = Input.Length / Buffer.Length;
                        long remain = Input.Length % Buffer.Length;

                        //This reads the whole source file into the buffer in 'Buffer.Length' blocks:
                        for (int i = 0; i < Divisions; i++)
                        {
                            Input.Read(Buffer, 0, Buffer.Length);
                            Output.Write(Buffer, 0, Buffer.Length);
                            Application.DoEvents();
                        }
                        //This reads the rest of the file into the buffer:
                        if (remain > 0)
                        {
                            byte[] Buffer1 = new byte[remain];
                            Input.Read(Buffer1, 0, Buffer1.Length);
                            Output.Write(Buffer1, 0, Buffer1.Length);
                            Application.DoEvents();
                        }
                        Output.Flush();
                        boolCopied = true;
                    }
                }
            }
            else
            {
                throw new Exception(string.Format("{0} source file not found.", prmSourceFile));
            }
            return boolCopied;
        }
    }
}
