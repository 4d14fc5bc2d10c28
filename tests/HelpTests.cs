using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace zalnoTec.Tests
{
    public class HelpTests
    {
        /// <summary>
        /// Pumps messages until the form's update worker has run DoWork and RunWorkerCompleted.
        /// </summary>
        private static void CheckForUpdate(Default prmForm, Action prmStart)
        {
            prmStart();
            while (TestFiles.Field<BackgroundWorker>(prmForm, "backgroundWorkerCheckForUpdate").IsBusy)
            {
                Application.DoEvents();
            }
        }

        [Fact]
        public void UpdateCheckAtStartAndFromHelpMenu()
        {
            Version current = SoftwareProperties.SoftwareVersion;
            string url = SoftwareProperties.ZalnoTecUpdateURL;
            TestFiles.ProgramFolder("checkBoxCheckForUpdates.Checked=True");
            try
            {
                using (Default form = new Default())
                {
                    // Silent check at start: a newer version opens Update and its answer comes back.
                    SoftwareProperties.ZalnoTecUpdateURL = TestFiles.ServeOnce(new byte[] { (byte)current.Major, 0, (byte)(current.Minor + 1), 0, 0, 0 });
                    Assert.Equal(new[] { "Update: " }, TestFiles.Answer(DialogResult.Cancel, () => CheckForUpdate(form, form.Show)));
                    Assert.Equal(DialogResult.Cancel, form.DialogResult);

                    ToolStripMenuItem update = TestFiles.Field<ToolStripMenuItem>(form, "updateToolStripMenuItem");
                    SoftwareProperties.ZalnoTecUpdateURL = TestFiles.ServeOnce(new byte[] { (byte)current.Major, 0, (byte)current.Minor, 0, (byte)current.Build, 0 });
                    Assert.Equal(new[] { string.Format("Information: You are using the latest weldania SeldaTix {0}", current) },
                        TestFiles.Answer(DialogResult.OK, () => CheckForUpdate(form, update.PerformClick)));

                    // No server after a check that found a version.
                    SoftwareProperties.ZalnoTecUpdateURL = string.Format("http://127.0.0.1:{0}/Update/zalnoTec.update", TestFiles.FreePort());
                    Assert.Equal(new[] { "Error: Unable to connect to server! \nCheck your internet connection or firewall settings!" },
                        TestFiles.Answer(DialogResult.OK, () => CheckForUpdate(form, update.PerformClick)));
                    form.Close();
                }
            }
            finally
            {
                SoftwareProperties.ZalnoTecUpdateURL = url;
            }
        }

        [Fact]
        public void UninstallYesRemovesLeftovers()
        {
            string[] leftovers = new string[] {
                Path.Combine(Application.StartupPath, "weldaniaTempInput.flac"),
                Path.Combine(Application.StartupPath, "weldaniaTempOutput.mp3"),
                Path.Combine(Application.StartupPath, "zalnoTec.log"),
                Path.Combine(Path.GetTempPath(), "zalnoTecArtworkTemp.jpg") };
            foreach (string leftover in leftovers)
            {
                File.WriteAllText(leftover, string.Empty);
            }

            Uninstall form = new Uninstall();
            form.Show();
            TestFiles.Call(form, "buttonYes_Click", form, EventArgs.Empty);

            Assert.True(form.IsDisposed);
            Assert.DoesNotContain(leftovers, File.Exists);
        }
    }
}
