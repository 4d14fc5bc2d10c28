/*
 * Drives the main converter form from end to end. Each test makes its media with ffmpeg, lame or
 * flac in a new folder and seeds the saved settings and tools through TestFiles. It then drops the
 * files on the grid, starts the batch and pumps messages until the batch ends. Afterwards it
 * checks the captured dialogs, the log box and the files written. Tags are read back with the
 * weldaniaTags and weldaniaFormats readers, and audio is checked with ffmpeg or ffprobe.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace zalnoTec.Tests
{
    public class ConvertTests
    {
        /// <summary>
        /// Drops the files on the grid, then runs Start (and the action, if any, right after it)
        /// and pumps the messages until the batch ends; returns the dialogs opened, all answered OK.
        /// </summary>
        static List<string> Convert(Default prmForm, Action prmAfterStart, params string[] prmFiles)
        {
            // The drop handler is called directly with the paths as a FileDrop list and a Link
            // effect, so no real drag takes place and the files are on the grid before Start is
            // called.
            TestFiles.Call(prmForm, "dataGridViewFiles_DragDrop", null, new DragEventArgs(new DataObject(DataFormats.FileDrop, prmFiles), 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link));
            return TestFiles.Answer(DialogResult.OK, () =>
            {
                TestFiles.Call(prmForm, "startToolStripMenuItem_Click", null, EventArgs.Empty);
                // The action runs after Start returns but before the loop below pumps any message,
                // so a cancel given here reaches the form at the very start of the batch.
                if (prmAfterStart != null)
                {
                    prmAfterStart();
                }
                // The wait is capped at 60 seconds. The loop ends when _ProcessRunning turns false
                // or the deadline passes, so a hung run cannot block the test forever, and the
                // assertions then see whatever state was reached.
                DateTime end = DateTime.Now.AddSeconds(60);
                while (TestFiles.Field<bool>(prmForm, "_ProcessRunning") && DateTime.Now < end)
                {
                    // Calls queued to the form with BeginInvoke only run while messages are
                    // pumped, so DoEvents is what lets the batch report back during the wait. The
                    // 10 ms sleep keeps the loop from spinning flat out.
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            });
        }

        static string Log(Default prmForm)
        {
            // The log is taken from the form's RichTextBox, whose text separates lines with \n,
            // which is why the expected fragments below use \n.
            return TestFiles.Field<RichTextBox>(prmForm, "richTextBoxProcessInfo").Text;
        }

        [Fact]
        public void Mp3ToMp3CarriesId3v1Id3v2AndResizedArtwork()
        {
            string media = TestFiles.NewFolder();
            string target = Path.Combine(media, "out");
            // A single red 400x320 frame serves as the cover, so its size after conversion shows
            // whether the artwork was resized.
            TestFiles.Run("ffmpeg", string.Format("-f lavfi -i color=red:s=400x320 -frames:v 1 \"{0}\"", Path.Combine(media, "cover.jpg")));
            TestFiles.Run("ffmpeg", string.Format("-f lavfi -i sine=d=2 \"{0}\"", Path.Combine(media, "song.wav")));
            TestFiles.Run("lame", string.Format("--silent --add-id3v2 --ta Artist1 --tt Title1 --tl Album1 --ty 2001 --tn 3 --tg Rock --ti \"{0}\" \"{1}\" \"{2}\"", Path.Combine(media, "cover.jpg"), Path.Combine(media, "song.wav"), Path.Combine(media, "song.mp3")));
            // Index 2 of the ID3v2 version list is expected to give a version 4 tag, as the check
            // on Version.Major below requires.
            TestFiles.ProgramFolder("labelTargetFolder.Text=" + target, "comboBoxOutputFileType.SelectedValue=mp3", "comboBoxID3v2Version.SelectedIndex=2");
            TestFiles.Tools();

            using (Default form = new Default())
            {
                form.Show();
                // A clean run shows exactly one dialog, captured as "Results: ".
                Assert.Equal(new string[] { "Results: " }, Convert(form, null, Path.Combine(media, "song.mp3")));
                Assert.Contains("Metadata ID3v1: Successfully\nMetadata ID3v2: Successfully", Log(form));
                Assert.Contains("Successfully: 1\nFailed: 0", Log(form));
            }
            string error;
            weldaniaTags.ID3v1 id3v1 = new weldaniaTags.ID3v1(Path.Combine(target, "song.mp3"), out error);
            // ID3v1 holds the track number as the byte 3, while ID3v2 holds it as the text "3", so
            // the two expected rows differ only there.
            Assert.Equal(new object[] { "Artist1", "Title1", "Album1", "2001", (byte)3, "Rock" }, new object[] { id3v1.MainTag.Artist, id3v1.MainTag.Title, id3v1.MainTag.Album, id3v1.MainTag.Year, id3v1.MainTag.TrackNumber, id3v1.MainTag.GenreString });
            weldaniaTags.ID3v2 id3v2 = new weldaniaTags.ID3v2(Path.Combine(target, "song.mp3"), out error);
            Assert.Equal(4, id3v2.Version.Major);
            Assert.Equal(new object[] { "Artist1", "Title1", "Album1", "2001", "3", "Rock" }, new object[] { id3v2.MainTag.Artist, id3v2.MainTag.Title, id3v2.MainTag.Album, id3v2.MainTag.Year, id3v2.MainTag.TrackNumber, id3v2.MainTag.Genre });
            // The 400x320 cover comes back as 300x300, so the artwork is scaled to a square on the
            // way rather than copied as it was.
            Assert.Equal(new Size(300, 300), id3v2.ArtworkTag.Pictures[0].Image.Size);
        }

        [Fact]
        public void FlacToM4aCarriesITunesTagsAndArtwork()
        {
            string media = TestFiles.NewFolder();
            string target = Path.Combine(media, "out");
            TestFiles.Run("ffmpeg", string.Format("-f lavfi -i color=blue:s=200x100 -frames:v 1 \"{0}\"", Path.Combine(media, "cover.jpg")));
            TestFiles.Run("ffmpeg", string.Format("-f lavfi -i sine=d=2 \"{0}\"", Path.Combine(media, "song.wav")));
            TestFiles.Run("flac", string.Format("--silent -T ARTIST=Artist2 -T TITLE=Title2 -T ALBUM=Album2 -T DATE=2002 -T TRACKNUMBER=4 -T GENRE=Jazz --picture=\"{0}\" -o \"{1}\" \"{2}\"", Path.Combine(media, "cover.jpg"), Path.Combine(media, "song.flac"), Path.Combine(media, "song.wav")));
            TestFiles.ProgramFolder("labelTargetFolder.Text=" + target, "comboBoxOutputFileType.SelectedValue=m4a");
            TestFiles.Tools();

            using (Default form = new Default())
            {
                form.Show();
                Assert.Equal(new string[] { "Results: " }, Convert(form, null, Path.Combine(media, "song.flac")));
                Assert.Contains("Metadata iTunes: Successfully", Log(form));
            }
            string output = Path.Combine(target, "song.m4a");
            // Decoding the whole M4A to a null sink with only errors shown checks that the output
            // plays, not merely that it carries tags.
            TestFiles.Run("ffmpeg", string.Format("-v error -i \"{0}\" -f null -", output));
            string error;
            zalreZo.MPEG4Ilst ilst = new weldaniaFormats.MPEG4(output, false, out error).Moov.Meta.Ilst;
            Assert.Equal(new object[] { "Artist2", "Title2", "Album2", "2002", 4, "Jazz" }, new object[] { ilst.Artist, ilst.Title, ilst.Album, ilst.Year, ilst.TrackNumber, ilst.Genre });
            // Unlike the MP3 case, the 200x100 cover keeps its size in the iTunes tag.
            Assert.Equal(new Size(200, 100), ilst.ArtworkImage.Size);
        }

        [Fact]
        public void MissingEncoderRefusesToStart()
        {
            string media = TestFiles.NewFolder();
            TestFiles.Run("ffmpeg", string.Format("-f lavfi -i sine=d=1 \"{0}\"", Path.Combine(media, "song.wav")));
            // Nero AAC is chosen over faac for MP4 output, and its executable is deleted right
            // after the tools are laid out, so the encoder is missing when Start runs.
            TestFiles.ProgramFolder("labelTargetFolder.Text=" + media, "comboBoxOutputFileType.SelectedValue=mp4", "faacToolStripMenuItem.Checked=False", "neroAacEncToolStripMenuItem.Checked=True");
            TestFiles.Tools();
            File.Delete(Path.Combine(Application.StartupPath, "neroAacEnc.exe"));
            try
            {
                using (Default form = new Default())
                {
                    form.Show();
                    // The missing tool is reported in a single error dialog, while the log stays
                    // empty and no MP4 appears, so the check happens before any file is processed.
                    Assert.Equal(new string[] { "Error: Cannot find: neroAacEnc.exe;" }, Convert(form, null, Path.Combine(media, "song.wav")));
                    Assert.Equal(string.Empty, Log(form));
                }
                Assert.False(File.Exists(Path.Combine(media, "song.mp4")));
            }
            finally
            {
                // Tools runs again whatever the outcome, so the program folder is set up as the
                // other tests expect after the deletion above.
                TestFiles.Tools();
            }
        }

        [Fact]
        public void CancelEndsTheBatchAfterTheCurrentFile()
        {
            string media = TestFiles.NewFolder();
            TestFiles.Run("ffmpeg", string.Format("-f lavfi -i sine=d=1 \"{0}\"", Path.Combine(media, "a.wav")));
            TestFiles.Run("ffmpeg", string.Format("-f lavfi -i sine=d=1 \"{0}\"", Path.Combine(media, "b.wav")));
            TestFiles.ProgramFolder("labelTargetFolder.Text=" + media, "comboBoxOutputFileType.SelectedValue=mp3");
            TestFiles.Tools();

            using (Default form = new Default())
            {
                form.Show();
                // The cancel is handed in as the after-start action, so it comes before either
                // file has been reported.
                List<string> dialogs = Convert(form, () => TestFiles.Call(form, "cancelToolStripMenuItem_Click", null, EventArgs.Empty), Path.Combine(media, "a.wav"), Path.Combine(media, "b.wav"));

                // Cancelling shows a notice and the batch still ends with the results dialog.
                Assert.Contains("Information: Canceled, please wait for \"Results\" dialog", dialogs);
                Assert.Contains("Results: ", dialogs);
                // Only a.wav is counted and converted while b.mp3 never appears, so the file
                // already begun is finished and the rest of the batch is dropped.
                Assert.Contains("\n *.wav = 1\n", Log(form));
                Assert.Contains("Successfully: 1\nFailed: 0", Log(form));
            }
            Assert.True(File.Exists(Path.Combine(media, "a.mp3")));
            Assert.False(File.Exists(Path.Combine(media, "b.mp3")));
        }

        [Fact]
        public void LogIsEmptyThenSavedAsZalnoTecLog()
        {
            string media = TestFiles.NewFolder();
            TestFiles.Run("ffmpeg", string.Format("-f lavfi -i sine=d=1 -c:a aac -f adts \"{0}\"", Path.Combine(media, "song.aac")));
            TestFiles.ProgramFolder("labelTargetFolder.Text=" + media, "comboBoxOutputFileType.SelectedValue=wav", "comboBoxWavAdvancedBit.SelectedIndex=0", "comboBoxWavAdvancedFrequency.SelectedIndex=5");
            TestFiles.Tools();
            string logFile = Path.Combine(Application.StartupPath, "zalnoTec.log");
            // The log is deleted first, so the file read at the end can only have been written by
            // this run.
            File.Delete(logFile);

            using (Default form = new Default())
            {
                form.Show();
                // Before any conversion, the log button reports an empty log instead of opening a
                // file.
                Assert.Equal(new string[] { "Information: Empty log" }, TestFiles.Answer(DialogResult.OK, () => TestFiles.Call(form, "buttonLog_Click", null, EventArgs.Empty)));
                Convert(form, null, Path.Combine(media, "song.aac"));
                // Opening the saved log fails under this Mono, which is warned of.
                TestFiles.Answer(DialogResult.OK, () => TestFiles.Call(form, "buttonLog_Click", null, EventArgs.Empty));
            }
            Assert.Contains("Successfully: 1", File.ReadAllText(logFile));
            // grep -x matches only a whole line, so its exit status confirms that bit index 0 and
            // frequency index 5 yielded unsigned 8-bit PCM at 22050 Hz.
            TestFiles.Run("sh", string.Format("-c \"ffprobe -v error -show_entries stream=codec_name,sample_rate -of csv=p=0 '{0}' | grep -x pcm_u8,22050\"", Path.Combine(media, "song.wav")));
        }
    }
}
