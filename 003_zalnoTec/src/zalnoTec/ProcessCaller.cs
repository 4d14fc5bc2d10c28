using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;

namespace zalnoTec
{
    /// <summary>
    /// Runs one outside program without a window and hands each line it writes, then the end of
    /// the run, to the thread of the form that owns it.
    /// </summary>
    public class ProcessCaller
    {
        #region Private Members
        private ISynchronizeInvoke _Target;
        private Process _Process;
        private bool _Running = false;
        #endregion

        #region Public Members
        public string FileName;
        public string Arguments;
        public string WorkingDirectory;

        public event DataReceivedHandler StdOutReceived;
        public event DataReceivedHandler StdErrReceived;
        public event EventHandler Completed;
        /// <summary>
        /// Raised instead of Completed when the program could not be started.
        /// </summary>
        public event EventHandler Cancelled;

        public Process Process
        {
            get { return _Process; }
        }
        #endregion

        public ProcessCaller(ISynchronizeInvoke prmTarget)
        {
            _Target = prmTarget;
        }

        #region Public Methods
        public void Start()
        {
            if (_Running)
            {
                throw new AlreadyRunningException();
            }

            _Running = true;
            _Process = new Process();
            _Process.StartInfo.FileName = FileName;
            _Process.StartInfo.Arguments = Arguments;
            _Process.StartInfo.WorkingDirectory = WorkingDirectory;
            _Process.StartInfo.UseShellExecute = false;
            _Process.StartInfo.CreateNoWindow = true;
            _Process.StartInfo.RedirectStandardOutput = true;
            _Process.StartInfo.RedirectStandardError = true;
            _Process.OutputDataReceived += new DataReceivedEventHandler(Process_OutputDataReceived);
            _Process.ErrorDataReceived += new DataReceivedEventHandler(Process_ErrorDataReceived);

            Thread tmpThread = new Thread(Run);
            tmpThread.IsBackground = true;
            tmpThread.Start();
        }
        #endregion

        #region Private Methods
        private void Run()
        {
            EventHandler tmpEnd = Completed;

            try
            {
                _Process.Start();
                _Process.BeginOutputReadLine();
                _Process.BeginErrorReadLine();
                // Returns once the program has ended and both streams are read to their end, so
                // every line is queued before the end of the run.
                _Process.WaitForExit();
            }
            catch (Exception)
            {
                tmpEnd = Cancelled;
            }

            _Running = false;

            if (tmpEnd != null)
            {
                _Target.BeginInvoke(tmpEnd, new object[] { this, EventArgs.Empty });
            }
        }

        private void Process_OutputDataReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
        {
            Raise(StdOutReceived, "StdOut", e.Data);
        }

        private void Process_ErrorDataReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
        {
            Raise(StdErrReceived, "StdErr", e.Data);
        }

        private void Raise(DataReceivedHandler prmHandler, string prmType, string prmText)
        {
            if (prmHandler != null && prmText != null)
            {
                _Target.BeginInvoke(prmHandler, new object[] { this, new DataReceivedEventArgs(prmType, prmText) });
            }
        }
        #endregion
    }
}
