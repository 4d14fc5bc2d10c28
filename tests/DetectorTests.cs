/*
 * Exercises the FLV/MP4 detector form against a fake Firefox cache. Detect builds a cache folder
 * under a test folder and points XDG_DATA_HOME at it while the form runs. Each test fills the
 * cache, lets the form detect, and then works on the grid: it checks the listed rows, renames
 * outputs, deletes sources, or converts and waits for _ConversionRunning to clear.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace zalnoTec.Tests
{
    public class DetectorTests
    {
        /// <summary>
        /// Starts the detector with Firefox's cache under a test folder and detects. Mono gives
        /// LocalApplicationData from XDG_DATA_HOME, read at each call (HOME is read once).
        /// </summary>
        static void Detect(Action<string> prmFillCache, Action<FLVMP4Detector> prmJob)
        {
            string data = TestFiles.NewFolder();
            // The path copies Firefox's profile layout below the data folder, with "x.default" as
            // the profile and cache2/entries as the place where cached files are found.
            string cache = Path.Combine(data, "Mozilla", "Firefox", "Profiles", "x.default", "cache2", "entries");
            Directory.CreateDirectory(cache);
            prmFillCache(cache);
            string oldData = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            try
            {
                using (FLVMP4Detector form = new FLVMP4Detector())
                {
                    form.Show();
                    // Only Firefox is expected among the browsers, since the test data folder
                    // holds no other profile.
                    Assert.Equal(new[] { "Firefox" }, TestFiles.Field<ListView>(form, "listViewBrowsers").Items.Cast<ListViewItem>().Select(i => i.Text));
                    TestFiles.Call(form, "buttonDetect_Click", null, EventArgs.Empty);
                    prmJob(form);
                }
            }
            finally
            {
                // The old value is restored even when an assertion fails, so later tests see the
                // real data folder again.
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldData);
            }
        }

        static void Flv(string prmPath)
        {
            // Each FLV lasts 2 seconds, with a 160x120 test pattern and 96 kbps MP3 audio, so its
            // length and audio bitrate are known.
            TestFiles.Run("ffmpeg", string.Format("-v error -f lavfi -i testsrc=d=2:s=160x120 -f lavfi -i sine=d=2 -c:v flv -c:a libmp3lame -b:a 96k -f flv \"{0}\"", prmPath));
        }

        [Fact]
        public void DetectListsFlvAndMp4FromTheBrowserCache()
        {
            TestFiles.ProgramFolder();
            Detect(cache =>
            {
                Flv(Path.Combine(cache, "8A3F21B0"));
                TestFiles.Run("ffmpeg", string.Format("-v error -f lavfi -i testsrc=d=3:s=160x120 -f lavfi -i sine=d=3 -c:v libx264 -c:a aac -f mp4 \"{0}\"", Path.Combine(cache, "5C2E9A7B.tmp")));
                // A text file in the cache is not listed, and the .tmp MP4 is typed as .mp4, so
                // files are typed by their content and not by their name.
                File.WriteAllText(Path.Combine(cache, "ABCDEF01"), "not a video");
            }, form =>
            {
                DataGridView grid = TestFiles.Field<DataGridView>(form, "dataGridViewFiles");
                // Rows are sorted by name because the detection order is not fixed. Column 1 holds
                // the name, 2 the type, 4 the duration, 5 the audio bitrate, and 6 a value that
                // must be present.
                string[] rows = grid.Rows.Cast<DataGridViewRow>().OrderBy(r => r.Cells[1].Value)
                    .Select(r => string.Join(" ", r.Cells[1].Value, r.Cells[2].Value, r.Cells[4].Value, AudioBitrateFits(r), r.Cells[6].Value != null)).ToArray();
                Assert.Equal(new[] { "5C2E9A7B.tmp .mp4 00:00:03 True True", "8A3F21B0 .flv 00:00:02 True True" }, rows);
            });
        }

        /// <summary>
        /// The audio bitrate shown lies above 0 and below the whole file's, audio and video.
        /// </summary>
        static bool AudioBitrateFits(DataGridViewRow prmRow)
        {
            // Column 5 reads like "96 kbps", so the first word gives the number.
            int kbps = int.Parse(((string)prmRow.Cells[5].Value).Split(' ')[0]);
            // The path comes from the name cell's tooltip, and the duration cell parses as a
            // TimeSpan. For example, "00:00:02" gives 2 seconds.
            double fileKbps = TestFiles.Kbps(prmRow.Cells[1].ToolTipText, TimeSpan.Parse((string)prmRow.Cells[4].Value).TotalSeconds);
            // Video adds to the file's rate, so a true audio rate such as 96 falls between 0 and
            // the rate of the whole file.
            return kbps > 0 && kbps < fileKbps;
        }

        [Fact]
        public void RenameTheOutputThenShiftDeleteTheSource()
        {
            string target = TestFiles.NewFolder();
            TestFiles.ProgramFolder("labelTargetFolder.Text=" + target);
            Detect(cache => Flv(Path.Combine(cache, "8A3F21B0")), form =>
            {
                DataGridView grid = TestFiles.Field<DataGridView>(form, "dataGridViewFiles");
                string source = grid.Rows[0].Cells[1].ToolTipText;
                // The output a conversion left, as the conversion lists it.
                File.WriteAllText(Path.Combine(target, "8A3F21B0.mp3"), string.Empty);
                // Column 7 holds the output path in its tooltip and the output name as its value,
                // and the rename works from these.
                grid.Rows[0].Cells[7].ToolTipText = Path.Combine(target, "8A3F21B0.mp3");
                grid.Rows[0].Selected = true;

                // The input dialog is answered with "renamed" and OK. The result is renamed.mp3,
                // so the extension is kept.
                TestFiles.WithDialogs(prmInput =>
                {
                    TestFiles.Field<TextBox>(prmInput, "textBoxInput").Text = "renamed";
                    prmInput.DialogResult = DialogResult.OK;
                }, () => TestFiles.Call(form, "buttonOutputRename_Click", null, EventArgs.Empty));
                Assert.Equal(new[] { "renamed.mp3" }, Directory.GetFiles(target).Select(Path.GetFileName));
                Assert.Equal("renamed.mp3", grid.Rows[0].Cells[7].Value);

                // Shift+Delete asks once, and after Yes it removes the source from the cache as
                // well as its row.
                Assert.Equal(new[] { "Question: Delete selected files permanently?" }, TestFiles.Answer(DialogResult.Yes,
                    () => TestFiles.Call(form, "FLVMP4Detector_KeyDown", form, new KeyEventArgs(Keys.Delete | Keys.Shift))));
                Assert.False(File.Exists(source));
                Assert.Equal(0, grid.Rows.Count);
            });
        }

        /// <summary>
        /// Starts the conversion, waits for its end and returns the dialogs it showed.
        /// </summary>
        static List<string> Convert(FLVMP4Detector prmForm)
        {
            return TestFiles.Answer(DialogResult.OK, () =>
            {
                TestFiles.Call(prmForm, "buttonConvertStart_Click", null, EventArgs.Empty);
                // Unlike the main form's wait, this loop has no time limit and no sleep; it ends
                // only when the conversion clears _ConversionRunning.
                while (TestFiles.Field<bool>(prmForm, "_ConversionRunning"))
                {
                    Application.DoEvents();
                }
            });
        }

        [Fact]
        public void ConvertFlvToMp3()
        {
            string target = TestFiles.NewFolder();
            TestFiles.ProgramFolder("labelTargetFolder.Text=" + target);
            TestFiles.Tools();
            Detect(cache => Flv(Path.Combine(cache, "8A3F21B0")), form =>
            {
                // A clean run ends with one information dialog counting 1 success and 0 failures.
                Assert.Equal(new[] { "Information: \nFinished \n\nSuccessfully: 1 \nFailed: 0" }, Convert(form));
                string output = Directory.GetFiles(target).Single();
                Assert.Equal(Path.GetFileName(output), TestFiles.Field<DataGridView>(form, "dataGridViewFiles").Rows[0].Cells[7].Value);
                string error;
                // The MP3 length, rounded, matches the 2-second source.
                Assert.Equal(2, Math.Round(new weldaniaFormats.MPEG(output, out error).MPEGInfo.Duration.TotalSeconds));
            });
        }

        /// <summary>
        /// Deleting the sources removes only those of files that converted: a video-only MP4 has no
        /// audio for the MP3 and stays. "8A3F21B0." is listed as a file with no extension, though
        /// its FileInfo.Extension is "."; its output is still named after it.
        /// </summary>
        [Fact]
        public void ConvertDeletesOnlyTheSourcesThatConverted()
        {
            string target = TestFiles.NewFolder();
            TestFiles.ProgramFolder("labelTargetFolder.Text=" + target);
            TestFiles.Tools();
            string flv = null, videoOnly = null;
            Detect(cache =>
            {
                flv = Path.Combine(cache, "8A3F21B0.");
                Flv(flv);
                videoOnly = Path.Combine(cache, "5C2E9A7B.tmp");
                TestFiles.Run("ffmpeg", string.Format("-v error -f lavfi -i testsrc=d=2:s=160x120 -c:v libx264 -f mp4 \"{0}\"", videoOnly));
            }, form =>
            {
                TestFiles.Field<CheckBox>(form, "checkBoxDeleteSourceFiles").Checked = true;
                // One file succeeds and the video-only one fails, so the count is 1 and 1.
                Assert.Equal(new[] { "Information: \nFinished \n\nSuccessfully: 1 \nFailed: 1" }, Convert(form));
                // The single output starts with the source name followed by an underscore.
                Assert.StartsWith("8A3F21B0_", Path.GetFileName(Directory.GetFiles(target).Single()));
                Assert.False(File.Exists(flv));
                Assert.True(File.Exists(videoOnly));
            });
        }
    }
}
