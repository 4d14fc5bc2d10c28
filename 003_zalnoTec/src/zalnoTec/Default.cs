/*
 * Handles the main window's startup and shutdown, the elapsed-time labels, and adding files or
 * whole folders to the file grid behind a progress panel. Adding runs on the UI thread, and
 * Application.DoEvents calls inside the loops keep the window painting and let timer ticks and a
 * close request run mid-loop. The shared flags _AddRunning and _AddCanceled link the add handlers
 * to Default_FormClosing, which stops a running add instead of closing. A folder add first
 * collects paths into the _ListFiles field through GetFiles and GetDirectories, then feeds each
 * path to FileToDataGridView.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

namespace zalnoTec
{
    /// <title>Default.cs</title>
    /// <summary>Main Interface</summary>

    public partial class Default : Form
    {
        public Default()
        {
            InitializeComponent();
        }

        #region -> Load, Closing <-

        private void Default_Load(object sender, EventArgs e)
        {
            // The lists are bound before the output type, whose change handler resets the tabs.
            TabMp3Fill();
            TabMp4FaacFill();
            TabMp4NeroFill();
            TabWavFill();
            ComboBoxID3v2VersionFill();
            ComboBoxOutputFileTypeFill();

            ReadSoftwareConfig();

            // Runs after ReadSoftwareConfig, so the status strip reflects the grid once loading
            // has finished.
            UpdateStatusStripFilesInfo();

            // The update check runs on a background worker, so the form finishes loading without
            // waiting for it.
            if (_CheckForUpdates)
            {
                backgroundWorkerCheckForUpdate.RunWorkerAsync();
            }
        }

        /// <summary>
        /// A running add is canceled and a running conversion is canceled first, then asked about,
        /// before the settings are saved.
        /// </summary>
        private void Default_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close request during an add only sets the cancel flag, which the add loop reads on
            // its next pass; the window stays open and must be closed again after the loop stops.
            if (_AddRunning)
            {
                _AddCanceled = true;
                // Prevents closing 
                e.Cancel = true;
                return;
            }

            if (_ProcessRunning)
            {
                // The first close during a conversion only requests cancellation and keeps the
                // window open; the Yes/No question comes only on a later close, once
                // _ProcessCanceled is true.
                if (!_ProcessCanceled)
                {
                    cancelToolStripMenuItem_Click(sender, EventArgs.Empty);
                    // Prevents closing 
                    e.Cancel = true;
                    return;
                }

                DialogResult d1 = MessageBox.Show(this, "Process is running.\nAre you sure you want to quit?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (d1 != DialogResult.Yes)
                {
                    // Prevents closing 
                    e.Cancel = true;
                    return;
                }

                // The handlers are detached so that output or completion events from the process
                // no longer reach this form once it closes.
                processCaller.StdErrReceived -= new DataReceivedHandler(WriteStreamInfo);
                processCaller.StdOutReceived -= new DataReceivedHandler(WriteStreamInfo);
                processCaller.Completed -= new EventHandler(ProcessCompletedOrCanceled);
                processCaller.Cancelled -= new EventHandler(ProcessCompletedOrCanceled);
            }

            // Reached only when closing goes ahead, because every path that cancels the close
            // returns before this call.
            SaveConfigFile();
        }

        #endregion

        #region -> DataGridViewFiles Elapsed <-

        private void timerDataGridElapsed_Tick(object sender, EventArgs e)
        {
            DateTime DateTimeEnd = DateTime.Now;
            // _AddStartDateTime is set just before this timer starts, so the label counts from the
            // start of the current add.
            TimeSpan TimeSpanResult = DateTimeEnd - _AddStartDateTime;
            labelDataGridViewLoadingElapsedTime.Text = Methods.TimeSpanToString(TimeSpanResult);
        }

        #endregion

        #region -> Process Elapsed <-

        private void timerFileElapsed_Tick(object sender, EventArgs e)
        {
            DateTime DateTimeEnd = DateTime.Now;
            TimeSpan TimeSpanResult = DateTimeEnd - _FileStartDateTime;
            labelFileElapsed.Text = Methods.TimeSpanToString(TimeSpanResult);
        }

        private void timerAllElapsed_Tick(object sender, EventArgs e)
        {
            DateTime DateTimeEnd = DateTime.Now;
            TimeSpan TimeSpanResult = DateTimeEnd - _ProcessStartDateTime;
            labelAllElapsed.Text = Methods.TimeSpanToString(TimeSpanResult);
        }

        #endregion

        #region -> Files and Folders Add <-

        private void addFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The flags are set before the dialog opens, so _AddRunning stays true while the
            // dialog is shown and is reset at the end even when nothing is chosen.
            _AddRunning = true;
            _AddCanceled = false;

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            openFileDialog.Filter = SoftwareProperties.FileFilter();
            // The dialog result is ignored; a dismissed dialog leaves FileNames empty, so the
            // block below is skipped.
            openFileDialog.ShowDialog();
            if (openFileDialog.FileNames.Length > 0)
            {
                AddFilesToDataGridProgressBarClear();
                _AddStartDateTime = DateTime.Now;
                timerDataGridElapsed.Start();
                AddFilesToDataGridProgressBarShow(false);
                // The maximum is the number of chosen names, but a name that is missing or
                // unsupported adds no increment. For example, with 10 names and 2 rejected, the
                // bar stops at 8 of 10.
                AddFilesToDataGridProgressBarStart(0, openFileDialog.FileNames.Length);
                foreach (string openFileDialog_File in openFileDialog.FileNames)
                {
                    // Checked on every pass, because Default_FormClosing can set the flag during
                    // the DoEvents calls made inside the loop.
                    if (_AddCanceled) break;
                    if (File.Exists(openFileDialog_File))
                    {
                        // Any exception while reading or adding a file is swallowed, and that file
                        // is skipped without a message.
                        try
                        {
                            FileInfo fileInfo = new FileInfo(openFileDialog_File);
                            // Only this path checks the extension, because a folder add gets its
                            // paths from GetFiles, which already searches by supported extension.
                            if (SoftwareProperties.IsSupportedExtension(fileInfo.Extension))
                            {
                                FileToDataGridView(fileInfo);
                                AddFilesToDataGridProgressBarIncrement(string.Format("{0}", fileInfo.Name));
                            }
                        }
                        catch { }
                    }
                }
                AddFilesToDataGridProgressBarShow(true);
                AddFilesToDataGridProgressBarStop();
                timerDataGridElapsed.Stop();
            }
            _AddRunning = false;
        }

        private void addFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _AddRunning = true;
            _AddCanceled = false;

            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.ShowDialog();
            string folderBrowserDialog_SelectedPath = folderBrowserDialog.SelectedPath;
            if (Directory.Exists(folderBrowserDialog_SelectedPath))
            {
                AddFilesToDataGridProgressBarClear();
                _AddStartDateTime = DateTime.Now;
                timerDataGridElapsed.Start();
                // The grid is hidden before the folder scan, because the scan can take a while and
                // calls DoEvents for every path.
                dataGridViewFiles.Hide();
                AddFilesToDataGridProgressBarShow(false);
                // _ListFiles is a field reused by every folder add, so it is emptied before
                // collecting.
                _ListFiles.Clear();
                GetFiles(folderBrowserDialog_SelectedPath);
                // The root's own files are collected first, then each subdirectory is walked
                // recursively.
                GetDirectories(folderBrowserDialog_SelectedPath);
                // With no files found the bar is never started, but the panel is still restored
                // below, so the grid and menus come back.
                if (_ListFiles.Count > 0)
                {
                    AddFilesToDataGridProgressBarStart(0, _ListFiles.Count);
                    foreach (string _ListFiles_List in _ListFiles)
                    {
                        if (_AddCanceled) break;
                        if (File.Exists(_ListFiles_List))
                        {
                            try
                            {
                                FileInfo fileInfo = new FileInfo(_ListFiles_List);
                                // Here the increment comes before the add, so the label names the
                                // file that is being loaded.
                                AddFilesToDataGridProgressBarIncrement(string.Format("{0}", fileInfo.Name));
                                FileToDataGridView(fileInfo);
                            }
                            catch { }
                        }
                    }
                }
                AddFilesToDataGridProgressBarShow(true);
                AddFilesToDataGridProgressBarStop();
                timerDataGridElapsed.Stop();
            }
            _AddRunning = false;
        }

        #endregion

        #region -> Clear Selected, Clear All <-

        private void clearSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // If every row is selected and there is more than one row, the whole grid is cleared;
            // otherwise only the selected rows are removed. For example, 5 of 5 selected calls
            // ClearAll, while 2 of 5 calls ClearSelected.
            if (dataGridViewFiles.Rows.Count == dataGridViewFiles.SelectedRows.Count && dataGridViewFiles.Rows.Count > 1)
            {
                ClearAll();
            } else {
                ClearSelected();
            }
        }

        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearAll();
        }

        #endregion

        #region -> Exit <-

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region :: Progress Bar (DataGridViewFiles) ::

        private void AddFilesToDataGridProgressBarClear()
        {
            // Value is zeroed before Maximum, which leaves a range of 0..0. Start can then set
            // Value to 0 before raising Maximum.
            progressBarDataGridViewLoading.Value = 0;
            progressBarDataGridViewLoading.Maximum = 0;

            labelDataGridViewLoading.Text = "Loading...";
            labelDataGridViewLoadingCurrentFile.Text = string.Empty;
            labelDataGridViewLoadingElapsedTime.Text = "00:00:00";

            // Forces the reset labels to repaint before the add loop begins.
            Application.DoEvents();
        }

        private void AddFilesToDataGridProgressBarStart(int prmValue, int prmMaximum)
        {
            dataGridViewFiles.Hide();
            progressBarDataGridViewLoading.Value = prmValue;
            progressBarDataGridViewLoading.Maximum = prmMaximum;
            Application.DoEvents();
        }

        private void AddFilesToDataGridProgressBarStop()
        {
            dataGridViewFiles.ClearSelection();
            dataGridViewFiles.Show();
            dataGridViewFiles.Refresh();
            UpdateStatusStripFilesInfo();
            Application.DoEvents();
        }

        private void AddFilesToDataGridProgressBarIncrement(string prmCurrentFile)
        {
            progressBarDataGridViewLoading.Value += 1;
            labelDataGridViewLoadingCurrentFile.Text = prmCurrentFile;
            // For example, the third file of ten shows "Loading: 3 of 10".
            labelDataGridViewLoading.Text = string.Format("Loading: {0} of {1}", progressBarDataGridViewLoading.Value, progressBarDataGridViewLoading.Maximum);
            Application.DoEvents();
        }

        private void AddFilesToDataGridProgressBarShow(bool prmShow)
        {
            // Passing false disables every control that could start another add, clear the grid,
            // change settings or start a conversion while files load; passing true re-enables them
            // all.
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
            buttonProcessStart.Enabled = prmShow;
            panelEncodingOptions.Enabled = prmShow;
            groupBoxOptionsChannels.Enabled = prmShow;
            groupBoxMp3Metadata.Enabled = prmShow;
            groupBoxMp4Metadata.Enabled = prmShow;
            panelArtwork.Enabled = prmShow;
        }

        #endregion

        #region :: Get Files & Folders ::

        private void GetFiles(string prmDirectory)
        {
            List<string> ListFilesDirectory = new List<string>();
            // One search runs per supported extension and the results are appended. A search that
            // throws, for example on an unreadable directory, adds nothing for that extension.
            foreach (string SupportedExt in SoftwareProperties.SupportedExtensions)
            {
                try
                {
                    ListFilesDirectory.AddRange(Directory.GetFiles(prmDirectory, string.Format("*{0}", SupportedExt)));
                }
                catch { }
            }
            foreach (string ListFileDirectory_File in ListFilesDirectory)
            {
                _ListFiles.Add(ListFileDirectory_File);
                // DoEvents runs per path, so a very large directory still lets the window repaint
                // while its paths are copied.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Walks the tree depth first: for each subdirectory, its files are collected, then its own
        /// subdirectories. A directory that cannot be listed contributes no subdirectories.
        /// </summary>
        private void GetDirectories(string prmDirectory)
        {
            List<string> ListDirectory = new List<string>();
            try
            {
                ListDirectory.AddRange(Directory.GetDirectories(prmDirectory));
            } catch { }
            foreach (string ListFileDirectory_Directory in ListDirectory)
            {
                GetFiles(ListFileDirectory_Directory);
                GetDirectories(ListFileDirectory_Directory);
                Application.DoEvents();
            }
        }

        #endregion
    }
}
