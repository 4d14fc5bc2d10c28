using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace zalnoTec.Tests
{
    /// <summary>
    /// Main-window jobs M2-M9, M13 and M15, run through Default's (and Options') own handlers.
    /// </summary>
    public class MainWindowTests
    {
        private static readonly Lazy<string> Media = new Lazy<string>(MakeMedia);

        private const string Tags = "-metadata artist=Artist -metadata title=Title -metadata album=Album -metadata genre=Rock -metadata date=2001 -metadata track=5/9 -metadata comment=Comment -metadata composer=Comp ";

        /// <summary>
        /// One file of each format group, made with Debian's tools, and a text file. Monkey's Audio
        /// has no encoder here: a.ape is a hand-made MAC 3.99 header with the APE tag of a.wv.
        /// ID3v2.2 has no writer here either: v22.mp3 gets a hand-made tag.
        /// </summary>
        private static string MakeMedia()
        {
            string tmpFolder = TestFiles.NewFolder();
            Func<string, string> tmpPath = prmName => Path.Combine(tmpFolder, prmName);
            TestFiles.Run("ffmpeg", "-v error -f lavfi -i sine=d=3 -ac 2 -ar 44100 " + tmpPath("s.wav"));
            TestFiles.Run("ffmpeg", "-v error -f lavfi -i color=red:s=16x16 -frames:v 1 " + tmpPath("cover.jpg"));
            string tmpWav = tmpPath("s.wav") + " ";
            string tmpCover = " -i " + tmpPath("cover.jpg") + " -map 0 -map 1 -c:v copy ";
            TestFiles.Run("lame", "--quiet --id3v1-only --tt Title --ta Artist --tl Album --ty 2001 --tc Comment --tn 5 --tg Rock " + tmpWav + tmpPath("v1.mp3"));
            TestFiles.Run("lame", "--quiet -b 64 " + tmpWav + tmpPath("v22.mp3"));
            TestFiles.Run("lame", "--quiet --id3v2-only --tt Title --ta Artist --tl Album --ty 2001 --tc Comment --tn 5/9 --tg Rock --ti " + tmpPath("cover.jpg")
                + " --tv TPOS=1/2 --tv TBPM=120 --tv TPUB=Pub --tv TOPE=Orig --tv TENC=Enc --tv TCOP=Copy --tv TCOM=Comp --tv TPE2=AlbArt --tv WXXX=http://x.example " + tmpWav + tmpPath("v23.mp3"));
            TestFiles.Run("ffmpeg", "-v error -i " + tmpWav + tmpCover + "-id3v2_version 4 " + Tags + tmpPath("v24.mp3"));
            TestFiles.Run("ffmpeg", "-v error -i " + tmpWav + "-c:a aac " + tmpPath("a.aac"));
            TestFiles.Run("ffmpeg", "-v error -i " + tmpWav + tmpCover + "-c:a aac -disposition:v attached_pic " + Tags + tmpPath("a.m4a"));
            TestFiles.Run("ffmpeg", "-v error -i " + tmpWav + "-c:a wmav2 " + Tags + tmpPath("a.wma"));
            TestFiles.Run("oggenc", "-Q -b 128 -a Artist -t Title -l Album -G Rock -d 2001 -N 5 -c COMMENT=Comment " + tmpWav + "-o " + tmpPath("a.ogg"));
            TestFiles.Run("flac", "-s --no-padding -T ARTIST=Artist -T TITLE=Title -T ALBUM=Album -T GENRE=Rock -T DATE=2001 -T TRACKNUMBER=5 --picture=" + tmpPath("cover.jpg") + " -o " + tmpPath("a.flac") + " " + tmpWav);
            TestFiles.Run("mpcenc", "--silent --artist Artist --title Title --album Album --genre Rock --year 2001 --track 5 " + tmpWav + tmpPath("a.mpc"));
            TestFiles.Run("wavpack", "-q -w Artist=Artist -w Title=Title -w Album=Album -w Genre=Rock -w Year=2001 -w Track=5/9 " + tmpWav + "-o " + tmpPath("a.wv"));
            TestFiles.Run("ffmpeg", "-v error -i " + tmpWav + "-write_id3v2 1 " + Tags + tmpPath("a.aiff"));
            TestFiles.Run("ffmpeg", "-v error -i " + tmpWav + "-c:a pcm_s16le " + tmpPath("a.wav"));
            TestFiles.Run("ffmpeg", "-v error -i " + tmpWav + "-c:a libmp3lame -b:a 128k " + tmpPath("a.flv"));
            File.WriteAllText(tmpPath("notes.txt"), "not audio");
            TestFiles.AddID3v22(tmpPath("v22.mp3"), null, "TT2Title", "TP1Artist", "TALAlbum");

            List<byte> tmpApe = new List<byte>(Encoding.ASCII.GetBytes("MAC "));
            tmpApe.AddRange(BitConverter.GetBytes((ushort)3990));
            tmpApe.AddRange(new byte[46]);
            tmpApe.AddRange(BitConverter.GetBytes((ushort)2000));
            tmpApe.AddRange(BitConverter.GetBytes((ushort)0));
            foreach (uint tmpValue in new uint[] { 73728, 58304, 2 }) // blocks per frame, final frame blocks, total frames
            {
                tmpApe.AddRange(BitConverter.GetBytes(tmpValue));
            }
            tmpApe.AddRange(BitConverter.GetBytes((ushort)16));
            tmpApe.AddRange(BitConverter.GetBytes((ushort)2));
            tmpApe.AddRange(BitConverter.GetBytes(44100));
            byte[] tmpWv = File.ReadAllBytes(tmpPath("a.wv"));
            int tmpTagStart = Encoding.ASCII.GetString(tmpWv).IndexOf("APETAGEX");
            tmpApe.AddRange(tmpWv.Skip(tmpTagStart));
            File.WriteAllBytes(tmpPath("a.ape"), tmpApe.ToArray());

            Directory.CreateDirectory(tmpPath("sub"));
            File.Copy(tmpPath("v1.mp3"), tmpPath(Path.Combine("sub", "b.mp3")));
            return tmpFolder;
        }

        private static IEnumerable<Control> Controls(Control prmParent)
        {
            return prmParent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        /// <summary>
        /// Answers Mono's open-file dialog with the given files, typed as a user types them, or its
        /// folder browser with a folder, set on the dialog as choosing it in the tree does.
        /// </summary>
        private static void Choose(string prmPaths, Action prmAction)
        {
            TestFiles.WithDialogs(prmForm =>
            {
                TreeView tmpTree = Controls(prmForm).OfType<TreeView>().FirstOrDefault();
                if (tmpTree != null)
                {
                    ((FolderBrowserDialog)tmpTree.GetType().GetField("parentDialog", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(tmpTree)).SelectedPath = prmPaths;
                    Controls(prmForm).OfType<Button>().First(b => b.Text == "OK").PerformClick();
                }
                else
                {
                    // The media folder is typed first: the folder Mono remembers may be gone.
                    ComboBox tmpFileName = Controls(prmForm).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    foreach (string tmpText in new string[] { Media.Value, prmPaths })
                    {
                        tmpFileName.Text = tmpText;
                        Controls(prmForm).OfType<Button>().First(b => b.Text == "Open").PerformClick();
                    }
                }
            }, prmAction);
        }

        /// <summary>
        /// The Bitrate cell; "~" for a file of variable bitrate when it lies between 80% and 105% of
        /// the 3-second file's size over its duration.
        /// </summary>
        private static string Bitrate(Default prmForm, DataGridViewRow prmRow)
        {
            string tmpShown = Row(prmForm, prmRow, "AudioInfoBitrate");
            if (new[] { ".aac", ".m4a", ".flac", ".mpc", ".wv" }.Contains(Row(prmForm, prmRow, "FileInfoFileType")))
            {
                double tmpKbps = TestFiles.Kbps(Row(prmForm, prmRow, "FileInfoFilePath"), 3);
                double tmpShownKbps = double.Parse(tmpShown.Split(' ')[0]);
                return tmpShownKbps >= tmpKbps * 0.8 && tmpShownKbps <= tmpKbps * 1.05 ? "~" : tmpShown;
            }
            return tmpShown;
        }

        private static string Row(Default prmForm, DataGridViewRow prmRow, params string[] prmColumns)
        {
            return string.Join("|", prmColumns.Select(c => prmRow.Cells[TestFiles.Field<DataGridViewColumn>(prmForm, "Column" + c).Index].Value));
        }

        private static DataGridView Grid(Default prmForm)
        {
            return TestFiles.Field<DataGridView>(prmForm, "dataGridViewFiles");
        }

        private static Default Start(params string[] prmSettings)
        {
            TestFiles.ProgramFolder(prmSettings);
            Default tmpForm = new Default();
            tmpForm.Show();
            return tmpForm;
        }

        private static void Drop(Default prmForm, params string[] prmPaths)
        {
            DataObject tmpData = new DataObject(DataFormats.FileDrop, prmPaths.Select(p => Path.Combine(Media.Value, p)).ToArray());
            TestFiles.Call(prmForm, "dataGridViewFiles_DragDrop", prmForm, new DragEventArgs(tmpData, 0, 0, 0, DragDropEffects.All, DragDropEffects.Link));
        }

        private static string Status(Default prmForm)
        {
            return TestFiles.Field<ToolStripStatusLabel>(prmForm, "toolStripStatusLabelFiles").Text + " " + TestFiles.Field<ToolStripStatusLabel>(prmForm, "toolStripStatusLabelFilesSize").Text
                + " " + TestFiles.Field<ToolStripStatusLabel>(prmForm, "toolStripStatusLabelSelectedFiles").Text;
        }

        [Fact]
        public void AddFilesGivesARowForEachSupportedFile()
        {
            string[] tmpNames = Directory.GetFiles(Media.Value).Select(f => Path.GetFileName(f)).Where(n => n != "s.wav").OrderBy(n => n).ToArray();
            // ffmpeg writes its own name and version as the M4A's encoder.
            string tmpM4aEncoder = TestFiles.Run("ffprobe", "-v error -show_entries format_tags=encoder -of default=nw=1:nk=1 " + Path.Combine(Media.Value, "a.m4a")).Trim();
            using (Default form = Start())
            {
                Choose(string.Join(" ", tmpNames.Select(n => "\"" + Path.Combine(Media.Value, n) + "\"")), () => TestFiles.Call(form, "addFilesToolStripMenuItem_Click", form, EventArgs.Empty));

                Assert.Equal(new string[] {
                    "a.aac|.aac|~|Stereo|44100 Hz|00:00:03|MPEG 4 ADTS AAC-LC||OK |||||||||||||||",
                    "a.aiff|.aiff|1411 kbps|Stereo|44100 Hz|00:00:03|AIFF|ID3v2.4|OK Artist|Title|Album|Rock|2001|5/9||False||||Comp||||",
                    "a.ape|.ape||Stereo|44100 Hz|00:00:02|Monkey's Audio 3.990|APEv2 |OK Artist|Title|Album|Rock|2001|5/9||||||||||",
                    "a.flac|.flac|~|Stereo|44100 Hz|00:00:03|FLAC|Flac Comments|OK Artist|Title|Album|Rock|2001|5||True||||||||",
                    "a.flv|.flv|125 kbps||44100 Hz|00:00:03|Flash Video||OK |||||||||||||||",
                    "a.m4a|.m4a|~|Stereo|44100 Hz|00:00:03|MPEG 4 AAC|iTunes|OK Artist|Title|Album|Rock|2001|5/9||True||||Comp|||" + tmpM4aEncoder + "|Comment",
                    "a.mpc|.mpc|~|Stereo|44100 Hz|00:00:03|MusePack 8.0|APEv2 |OK Artist|Title|Album|Rock|2001|5||||||||||",
                    "a.ogg|.ogg|128 kbps|Stereo|44100 Hz|00:00:03|Ogg Vorbis0 |Vorbis Comments|OK Artist|Title|Album|Rock|2001|5||False||||||||Comment",
                    "a.wav|.wav|1411 kbps|Stereo|44100 Hz|00:00:03|Wave PCM||OK |||||||||||||||",
                    "a.wma|.wma|128 kbps|||00:00:03|WMA|Wma|OK Artist|Title|Album|Rock||5/9||False||||Comp||||",
                    "a.wv|.wv|~|Stereo|44100 Hz|00:00:03|WavPack Lossless|APEv2 |OK Artist|Title|Album|Rock|2001|5/9||||||||||",
                    "v1.mp3|.mp3|129 kbps|Joint Stereo|44100 Hz|00:00:03|MPEG 1 Layer III|ID3v1.1 |OK Artist|Title|Album|Rock|2001|5||||||||||Comment",
                    "v22.mp3|.mp3|65 kbps|Joint Stereo|24000 Hz|00:00:03|MPEG 2 Layer III|ID3v2.2|OK Artist|Title|Album|||||False||||||||",
                    "v23.mp3|.mp3|129 kbps|Joint Stereo|44100 Hz|00:00:03|MPEG 1 Layer III|ID3v2.3|OK Artist|Title|Album|Rock|2001|5/9|1/2|True|120|AlbArt|Orig|Comp|Pub|Copy|Enc|Comment",
                    "v24.mp3|.mp3|129 kbps|Stereo|44100 Hz|00:00:03|MPEG 1 Layer III|ID3v2.4|OK Artist|Title|Album|Rock|2001|5/9||True||||Comp||||" },
                    Grid(form).Rows.Cast<DataGridViewRow>().Select(r => Row(form, r, "FileInfoFileName", "FileInfoFileType") + "|" + Bitrate(form, r) + "|" + Row(form, r, "AudioInfoChannels", "AudioInfoFrequency", "AudioInfoDuration", "AudioInfoDescription", "TagInfoTags", "SoftwareInfoInput")
                        + " " + Row(form, r, "TagInfoArtist", "TagInfoTitle", "TagInfoAlbum", "TagInfoGenre", "TagInfoYear", "TagInfoTrack", "TagInfoDisc", "TagInfoArtwork", "TagInfoBPM", "TagInfoAlbumArtist", "TagInfoOriginalArtist", "TagInfoComposer", "TagInfoPublisher", "TagInfoCopyright", "TagInfoEncoded", "TagInfoComments")));
                long tmpLength = new FileInfo(Path.Combine(Media.Value, "a.aac")).Length;
                Assert.Equal(string.Format("{0} KB|{1} bytes", Math.Round(tmpLength / 1024.0, 2), tmpLength), Row(form, Grid(form).Rows[0], "FileInfoFileSize") + "|" + Grid(form).Rows[0].Cells[TestFiles.Field<DataGridViewColumn>(form, "ColumnFileInfoFileSize").Index].ToolTipText);
                Assert.StartsWith("15 (", Status(form));
            }
        }

        [Fact]
        public void AddFolderAndDropTakeSubfoldersAndCancelStopsBetweenFiles()
        {
            using (Default form = Start())
            {
                Choose(Media.Value, () => TestFiles.Call(form, "folderToolStripMenuItem_Click", form, EventArgs.Empty));
                Assert.Equal(17, Grid(form).Rows.Count);
                Assert.Contains(Grid(form).Rows.Cast<DataGridViewRow>(), r => Row(form, r, "FileInfoFilePath") == Path.Combine(Media.Value, "sub", "b.mp3"));

                Grid(form).Rows.Clear();
                Drop(form, "v1.mp3", "notes.txt", "sub");
                Assert.Equal("v1.mp3 b.mp3", string.Join(" ", Grid(form).Rows.Cast<DataGridViewRow>().Select(r => Row(form, r, "FileInfoFileName"))));

                Grid(form).RowsAdded += (sender, e) => TestFiles.Call(form, "buttonAddCancel_Click", form, EventArgs.Empty);
                Drop(form, "");
                Assert.Equal(3, Grid(form).Rows.Count);
                Assert.StartsWith("3 (", Status(form));
            }
        }

        [Fact]
        public void SelectAndClearRows()
        {
            using (Default form = Start())
            {
                Drop(form, "v1.mp3", "v23.mp3", "a.ogg");
                DataGridView grid = Grid(form);
                Func<string> selected = () => string.Join(" ", grid.Rows.Cast<DataGridViewRow>().Where(r => r.Selected).Select(r => r.Index));

                TestFiles.Call(form, "selectAllToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.Equal("0 1 2", selected());
                TestFiles.Call(form, "clearSelectionToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.Equal(string.Empty, selected());
                grid.Rows[1].Selected = true;
                TestFiles.Call(form, "invertSelectionToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.Equal("0 2", selected());
                TestFiles.Call(form, "selectedToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.Equal("v23.mp3", Row(form, grid.Rows[0], "FileInfoFileName"));
                Assert.StartsWith("1 (0.05 MB)", Status(form));

                Assert.Equal(new[] { "Question: Clear all?" }, TestFiles.Answer(DialogResult.No, () => TestFiles.Call(form, "allToolStripMenuItem_Click", form, EventArgs.Empty)));
                Assert.Equal(1, grid.Rows.Count);
                TestFiles.Answer(DialogResult.Yes, () => TestFiles.Call(form, "clearAllToolStripMenuItem_Click", form, EventArgs.Empty));
                Assert.Equal("0 (0 MB) 0", Status(form));
            }
        }

        [Fact]
        public void EditTagsRatingGenreAndArtworkPreview()
        {
            using (Default form = Start())
            {
                Drop(form, "v23.mp3", "a.ogg");
                DataGridView grid = Grid(form);
                int artist = TestFiles.Field<DataGridViewColumn>(form, "ColumnTagInfoArtist").Index;

                grid.CurrentCell = grid.Rows[1].Cells[artist];
                TestFiles.Call(form, "dataGridViewFiles_CellDoubleClick", grid, new DataGridViewCellEventArgs(artist, 1));
                Assert.True(grid.IsCurrentCellInEditMode);
                grid.EditingControl.Text = "Someone";
                grid.EndEdit();

                grid.SelectAll();
                TestFiles.Call(form, "toolStripMenuItemStar3_Click", form, EventArgs.Empty);
                TestFiles.Call(form, "genresToolStripMenuItem_MouseEnter", form, EventArgs.Empty);
                ToolStripItemCollection genres = TestFiles.Field<ContextMenuStrip>(form, "contextMenuStripGenres").Items;
                genres.Cast<ToolStripItem>().First(i => i.Text == "Jazz").PerformClick();
                Assert.Equal(new[] { "Artist|***|Jazz", "Someone|***|Jazz" }, grid.Rows.Cast<DataGridViewRow>().Select(r => Row(form, r, "TagInfoArtist", "TagInfoRating", "TagInfoGenre")));
                grid.Rows[1].Selected = false;
                TestFiles.Call(form, "noneToolStripMenuItem_Click", form, EventArgs.Empty);
                TestFiles.Field<ToolStripMenuItem>(form, "noneToolStripMenuItem1").PerformClick();
                Assert.Equal(new[] { "Artist||", "Someone|***|Jazz" }, grid.Rows.Cast<DataGridViewRow>().Select(r => Row(form, r, "TagInfoArtist", "TagInfoRating", "TagInfoGenre")));

                PictureBox preview = TestFiles.Field<PictureBox>(form, "pictureBoxArtwork");
                Assert.Equal(16, preview.Image.Width);
                string exported = Path.Combine(Path.GetTempPath(), "zalnoTecArtworkTemp.jpg");
                File.Delete(exported);
                TestFiles.Call(form, "pictureBoxArtwork_DoubleClick", preview, EventArgs.Empty);
                Assert.True(File.Exists(exported));
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                Assert.Null(preview.Image);

                // The artwork a conversion writes: the cover as JPEG, and none for a file with no picture.
                Assert.Equal(ImageFormat.Jpeg, Image.FromStream(new MemoryStream((byte[])TestFiles.Call(form, "GetArtwork", 0))).RawFormat);
                Assert.Null(TestFiles.Call(form, "GetArtwork", 1));
            }
        }

        [Fact]
        public void ColumnMenuShowsAndHidesColumns()
        {
            using (Default form = Start())
            {
                TestFiles.Call(form, "buttonDataGridViewColumn_Click", form, EventArgs.Empty);
                Assert.True(TestFiles.Field<ContextMenuStrip>(form, "contextMenuStripDataGridViewColumns").Visible);
                TestFiles.Field<ToolStripMenuItem>(form, "bitrateToolStripMenuItem").PerformClick();
                TestFiles.Field<ToolStripMenuItem>(form, "filePathToolStripMenuItem").PerformClick();
                Assert.False(TestFiles.Field<DataGridViewColumn>(form, "ColumnAudioInfoBitrate").Visible);
                Assert.True(TestFiles.Field<DataGridViewColumn>(form, "ColumnFileInfoFilePath").Visible);
                TestFiles.Field<ToolStripMenuItem>(form, "bitrateToolStripMenuItem").PerformClick();
                Assert.True(TestFiles.Field<DataGridViewColumn>(form, "ColumnAudioInfoBitrate").Visible);
            }
        }

        [Fact]
        public void TargetFolderChosenCreatedAndItsDriveShown()
        {
            string target = TestFiles.NewFolder();
            using (Default form = Start())
            {
                Choose(target, () => TestFiles.Call(form, "buttonTarget_Click", form, EventArgs.Empty));
                Assert.Equal(target, TestFiles.Field<Label>(form, "labelTargetFolder").Text);
                DriveInfo drive = new DriveInfo(Path.GetPathRoot(target));
                Assert.Equal(string.Format("Target Drive: {0}({0}) {1} GB free of {2} GB", drive.RootDirectory, drive.AvailableFreeSpace >> 30, drive.TotalSize >> 30),
                    TestFiles.Field<ToolStripStatusLabel>(form, "toolStripStatusLabelTargetFolder").Text);

                string missing = Path.Combine(target, "new");
                TestFiles.Field<Label>(form, "labelTargetFolder").Text = missing;
                Assert.Equal(new[] { "Question: Target folder does not exist, create a new folder?" }, TestFiles.Answer(DialogResult.Yes, () => TestFiles.Call(form, "buttonOpenTarget_Click", form, EventArgs.Empty)));
                Assert.True(Directory.Exists(missing));
            }
        }

        [Fact]
        public void OutputTypeAndEncoderChoicesAndDefaultEncodingSettings()
        {
            using (Default form = Start())
            {
                ComboBox type = TestFiles.Field<ComboBox>(form, "comboBoxOutputFileType");
                Func<string> shown = () => string.Join(" ", new[] { "tabControlMp3EncodingOptions", "tabControlMp4FaacEncodingOptions", "tabControlMp4NeroEncodingOptions", "tabControlWavDecoding", "groupBoxMp3Metadata", "groupBoxMp4Metadata", "groupBoxArtwork", "buttonOutputSetup" }
                    .Where(n => TestFiles.Field<Control>(form, n).Visible)) + " " + TestFiles.Field<Label>(form, "labelTxtOutput").Text + " " + TestFiles.Field<ComboBox>(form, "comboBoxChannels").Items.Count;

                type.SelectedValue = "m4a";
                Assert.Equal("tabControlMp4FaacEncodingOptions groupBoxMp4Metadata groupBoxArtwork buttonOutputSetup Output [Faac] 3", shown());
                TestFiles.Call(form, "neroAacEncToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.Equal("tabControlMp4NeroEncodingOptions groupBoxMp4Metadata groupBoxArtwork buttonOutputSetup Output [NeroAacEnc] 3", shown());
                type.SelectedValue = "wav";
                Assert.Equal("tabControlWavDecoding Output [Decode] 3", shown());
                type.SelectedValue = "mp3";
                Assert.Equal("tabControlMp3EncodingOptions groupBoxMp3Metadata groupBoxArtwork buttonOutputSetup Output [Lame] 4", shown());

                TestFiles.Call(form, "vbroldToolStripMenuItem_Click", form, EventArgs.Empty);
                TestFiles.Field<RadioButton>(form, "radioButtonMp3PortableCBR").Checked = true;
                Assert.True(TestFiles.Field<ComboBox>(form, "comboBoxMp3PortableCBR").Enabled);
                TestFiles.Field<CheckBox>(form, "checkBoxID3v2").Checked = false;
                Assert.False(TestFiles.Field<ComboBox>(form, "comboBoxID3v2Version").Enabled);
                type.SelectedValue = "mp4";
                TestFiles.Field<Label>(form, "labelTargetFolder").Text = "/elsewhere";

                TestFiles.Call(form, "defaultEncodingSettingsToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.Equal("tabControlMp3EncodingOptions groupBoxMp3Metadata groupBoxArtwork buttonOutputSetup Output [Lame] 4", shown());
                Assert.Equal("True False True False False True True", string.Join(" ", new[] { "vbrnewToolStripMenuItem", "vbroldToolStripMenuItem", "faacToolStripMenuItem", "neroAacEncToolStripMenuItem" }
                    .Select(n => TestFiles.Field<ToolStripMenuItem>(form, n).Checked).Concat(new[] { TestFiles.Field<ComboBox>(form, "comboBoxMp3PortableCBR").Enabled,
                    TestFiles.Field<RadioButton>(form, "radioButtonMp3PortableVBR").Checked, TestFiles.Field<CheckBox>(form, "checkBoxID3v2").Checked })));
                Assert.Equal(DefaultValues.labelTargetFolder_Text, TestFiles.Field<Label>(form, "labelTargetFolder").Text);
            }
        }

        [Fact]
        public void OptionsSavedOnOkAreReadByTheMainWindowAndExitSavesIt()
        {
            string target = TestFiles.NewFolder();
            using (Default form = Start())
            {
                TestFiles.WithDialogs(prmOptions =>
                {
                    TestFiles.Field<TextBox>(prmOptions, "textBoxTargetFolder").Text = target;
                    TestFiles.Field<CheckBox>(prmOptions, "checkBoxCheckForUpdates").Checked = true;
                    TestFiles.Field<ComboBox>(prmOptions, "comboBoxWindowState").SelectedIndex = 1;
                    TestFiles.Field<CheckedListBox>(prmOptions, "checkedListBoxMetadata").SetItemChecked(0, false);
                    TestFiles.Field<MaskedTextBox>(prmOptions, "maskedTextBoxArtworkSizeWidth").Text = "200";
                    TestFiles.Field<CheckBox>(prmOptions, "checkBoxArtworkSize").Checked = true;
                    TestFiles.Field<ComboBox>(prmOptions, "comboBoxID3v2Version").SelectedIndex = 2;
                    TestFiles.Field<ComboBox>(prmOptions, "comboBoxID3v2TextEncoding").SelectedIndex = 0;
                    TestFiles.Field<CheckedListBox>(prmOptions, "checkedListBoxColumns").SetItemChecked(5, false);
                    TestFiles.Field<Button>(prmOptions, "buttonSave").PerformClick();
                }, () => TestFiles.Call(form, "optionsToolStripMenuItem_Click", form, EventArgs.Empty));

                Assert.Equal(target, TestFiles.Field<Label>(form, "labelTargetFolder").Text);
                Assert.Equal("1", TestFiles.Setting("Default.WindowState"));
                Assert.Equal("True False True 200 2 0 False False", string.Join(" ", TestFiles.Field<bool>(form, "_CheckForUpdates"), TestFiles.Field<DataGridViewColumn>(form, "ColumnTagInfoArtist").Tag,
                    TestFiles.Field<DataGridViewColumn>(form, "ColumnTagInfoTitle").Tag, TestFiles.Field<int>(form, "_ArtworkSizeWidth"), TestFiles.Field<ComboBox>(form, "comboBoxID3v2Version").SelectedIndex,
                    TestFiles.Field<byte>(form, "_ID3v2TextEncoding"), TestFiles.Field<DataGridViewColumn>(form, "ColumnAudioInfoBitrate").Visible, TestFiles.Field<ToolStripMenuItem>(form, "bitrateToolStripMenuItem").Checked));

                form.WindowState = FormWindowState.Normal;
                TestFiles.Call(form, "exitToolStripMenuItem_Click", form, EventArgs.Empty);
            }
            Assert.Equal("0 200 False", string.Join(" ", TestFiles.Setting("Default.WindowState"), TestFiles.Setting("maskedTextBoxArtworkSizeWidth.Text"), TestFiles.Setting("ColumnTagInfoArtist.Tag")));
        }

        [Fact]
        public void OptionsRefuseZeroAndInvalidArtworkSizesAndSetColumnLists()
        {
            TestFiles.ProgramFolder("maskedTextBoxArtworkSizeWidth.Text=120");
            using (Options form = new Options())
            {
                form.Show();
                MaskedTextBox width = TestFiles.Field<MaskedTextBox>(form, "maskedTextBoxArtworkSizeWidth");
                Assert.Equal("120", width.Text);

                width.Text = "0";
                Assert.Equal(new[] { "Warning: Artwork size cannot be zero!" }, TestFiles.Answer(DialogResult.OK, () => TestFiles.Call(form, "buttonSave_Click", form, EventArgs.Empty)));
                width.Text = string.Empty;
                Assert.Equal(new[] { "Warning: Invalid artwork size!" }, TestFiles.Answer(DialogResult.OK, () => TestFiles.Call(form, "buttonSave_Click", form, EventArgs.Empty)));
                Assert.Equal("120", TestFiles.Setting("maskedTextBoxArtworkSizeWidth.Text"));

                CheckedListBox columns = TestFiles.Field<CheckedListBox>(form, "checkedListBoxColumns");
                TestFiles.Call(form, "buttonColumnsNone_Click", form, EventArgs.Empty);
                Assert.Empty(columns.CheckedIndices);
                TestFiles.Call(form, "buttonDefault_Click", form, EventArgs.Empty);
                Assert.Equal("FilePath Description Tags Encoded", string.Join(" ", Enumerable.Range(0, columns.Items.Count).Where(i => !columns.GetItemChecked(i)).Select(i => ((SoftwareOptions.OptionItem)columns.Items[i]).Name)));
                Assert.Equal("300", width.Text);
                TestFiles.Call(form, "buttonColumnsAll_Click", form, EventArgs.Empty);
                Assert.Equal(columns.Items.Count, columns.CheckedIndices.Count);

                // Settings that cannot be saved do not close the dialog as saved.
                Assert.Equal(DialogResult.None, form.DialogResult);
                File.Delete(SoftwareProperties.ZalnoTecExe + ".config");
                Assert.StartsWith("Warning: Cannot save configuration file!", TestFiles.Answer(DialogResult.OK, () => TestFiles.Call(form, "buttonSave_Click", form, EventArgs.Empty)).Single());
                Assert.Equal(DialogResult.None, form.DialogResult);
            }
        }

        [Theory]
        [InlineData(".FLAC", true)]
        [InlineData(".txt", false)]
        public void SupportedExtensions(string prmExtension, bool prmSupported)
        {
            Assert.Equal(prmSupported, SoftwareProperties.IsSupportedExtension(prmExtension));
        }

        [Fact]
        public void FilesSizeSumsTheRowsAndAnUnusableTargetHasNoFreeSpace()
        {
            using (Default form = Start("labelTargetFolder.Text="))
            {
                Drop(form, "a.aiff", "v1.mp3");
                Assert.Equal(new FileInfo(Path.Combine(Media.Value, "a.aiff")).Length + new FileInfo(Path.Combine(Media.Value, "v1.mp3")).Length, (long)TestFiles.Call(form, "UpdateStatusStripFilesInfo"));
                Assert.StartsWith("2 (0.55 MB)", Status(form));
                Assert.Equal(0L, (long)TestFiles.Call(form, "UpdateStatusStripTargetDriveInfo"));
            }
        }
    }
}
