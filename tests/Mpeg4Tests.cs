/*
 * Exercises the MPEG4 reader and writer on two-second AAC files that MakeM4a encodes with ffmpeg
 * into a new folder. Save tests check values read back through MPEG4 itself and, for items it is
 * not told to change, through ffmpeg's ffmetadata dump. Another compares ffmpeg's md5 of the
 * decoded audio before and after a save, so a save must leave the audio unchanged. One test
 * rewrites the esds descriptor sizes by hand to check the parsed bitrate, and the last makes sure
 * a WAV is refused.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using weldaniaFormats;
using weldaniaGlobal;
using Xunit;

namespace zalnoTec.Tests
{
    public class Mpeg4Tests
    {
        [Fact]
        public void SaveWritesTagsAndArtworkThatReadBack()
        {
            string path = MakeM4a("");
            string error;
            MPEG4 mp4 = new MPEG4(path, true, out error);
            // A new, empty meta replaces what ffmpeg wrote, so only the items set below are
            // expected back.
            mp4.Moov.Meta = new zalreZo.MPEG4Meta();
            zalreZo.MPEG4Ilst ilst = mp4.Moov.Meta.Ilst;
            // The Ä checks that non-ASCII text survives the save.
            ilst.Artist = "Ärtist";
            ilst.Genre = "Jazz";
            ilst.OriginalArtist = "Orig";
            ilst.Publisher = "Pub";
            ilst.URL = "http://u.example";
            ilst.TrackNumber = 3;
            ilst.TotalTracks = 12;
            ilst.Disc = 1;
            ilst.BPM = 120;
            MemoryStream png = new MemoryStream();
            new Bitmap(6, 4).Save(png, ImageFormat.Png);
            // The stream must be rewound after saving, or Image.FromStream would start at its end.
            png.Position = 0;
            ilst.ArtworkImage = Image.FromStream(png);
            mp4.Save(out error);
            Assert.Equal(string.Empty, error);

            zalreZo.MPEG4Ilst read = new MPEG4(path, false, out error).Moov.Meta.Ilst;
            Assert.Equal(string.Empty, error);
            // TotalDiscs was never set and is expected to read back as 0; only the picture width,
            // 6, is checked.
            Assert.Equal(new object[] { "Ärtist", "Jazz", "Orig", "Pub", "http://u.example", 3, 12, 1, 0, 120, 6 },
                new object[] { read.Artist, read.Genre, read.OriginalArtist, read.Publisher, read.URL, read.TrackNumber, read.TotalTracks, read.Disc, read.TotalDiscs, read.BPM, read.ArtworkImage.Width });
        }

        [Fact]
        public void SaveKeepsItemsItDoesNotKnow()
        {
            // The grouping item must survive a save that only changes the title.
            string path = MakeM4a("-metadata grouping=Kept");
            string error;
            MPEG4 mp4 = new MPEG4(path, true, out error);
            mp4.Moov.Meta.Ilst.Title = "New";
            mp4.Save(out error);

            string metadata = Path.Combine(Path.GetDirectoryName(path), "meta.txt");
            // ffmpeg's ffmetadata output lists tags as key=value lines, checked for the untouched
            // and the changed item.
            TestFiles.Run("ffmpeg", string.Format("-v error -i \"{0}\" -f ffmetadata \"{1}\"", path, metadata));
            string text = File.ReadAllText(metadata);
            Assert.Contains("grouping=Kept", text);
            Assert.Contains("title=New", text);
        }

        [Fact]
        public void SaveKeepsUserDataWithoutMeta()
        {
            // A QuickTime file keeps its title in udta as a ©nam box, with no meta.
            string path = MakeM4a("-f mov -metadata title=Kept");
            string error;
            // Saved with no changes, so only the udta title has to come through.
            new MPEG4(path, true, out error).Save(out error);
            Assert.Equal(string.Empty, error);

            string metadata = Path.Combine(Path.GetDirectoryName(path), "meta.txt");
            TestFiles.Run("ffmpeg", string.Format("-v error -i \"{0}\" -f ffmetadata \"{1}\"", path, metadata));
            Assert.Contains("title=Kept", File.ReadAllText(metadata));
        }

        [Fact]
        public void EsdsWithOneByteSizesGivesTheSameBitrate()
        {
            string path = MakeM4a("");
            string error;
            // The bitrate parsed from ffmpeg's file, to compare after the rewrite.
            uint bitrate = new MPEG4(path, false, out error).Moov.Tracks[0].Stsd.Codecs[0].Esds.AvgBitrate;

            // ffmpeg writes the ES and decoder config descriptor sizes as 0x80 0x80 0x80 n; other
            // muxers write n alone. Written that way, the boxes holding esds shrink by 6 bytes
            // (mdat comes before moov, so no chunk offset moves).
            byte[] data = File.ReadAllBytes(path);
            string text = Encoding.ASCII.GetString(data);
            // The first "esds" in the bytes is taken as the box type; the box itself starts 4
            // bytes earlier.
            int esds = text.IndexOf("esds", StringComparison.Ordinal);
            List<byte> file = new List<byte>(data);
            // After "esds", version and flags: the ES tag and size at +8, ES_ID, flags and the
            // decoder config tag, then its size at +17; the ES size loses the 3 bytes cut from it.
            file.RemoveRange(esds + 17, 3);
            // The later range goes first so the earlier offset is still right when it is cut.
            file.RemoveRange(esds + 9, 3);
            file[esds + 9] -= 3;
            foreach (string box in new[] { "moov", "trak", "mdia", "minf", "stbl", "stsd", "mp4a", "esds" })
            {
                // For each box from moov down, the last match at or before esds, less 4, is its
                // big-endian 32-bit size, which drops by 6.
                int at = text.LastIndexOf(box, esds + 3, StringComparison.Ordinal) - 4;
                byte[] size = weldaniaBitConverter.BE.GetBytes(weldaniaBitConverter.BE.ToInt32(file.GetRange(at, 4).ToArray()) - 6);
                file.RemoveRange(at, 4);
                file.InsertRange(at, size);
            }
            File.WriteAllBytes(path, file.ToArray());
            // -xerror makes ffmpeg fail on a decoding error, so Run throws if the edit broke the
            // file.
            TestFiles.Run("ffmpeg", string.Format("-v error -xerror -i \"{0}\" -f null -", path));

            Assert.True(bitrate > 0);
            Assert.Equal(bitrate, new MPEG4(path, false, out error).Moov.Tracks[0].Stsd.Codecs[0].Esds.AvgBitrate);
        }

        [Theory]
        [InlineData("")]
        [InlineData("-movflags +faststart")]
        public void SaveKeepsFileDecodingTheSame(string options)
        {
            // With faststart, moov comes before mdat, so a larger moov shifts the audio data
            // behind it.
            string path = MakeM4a(options);
            string before = path + ".before.md5", after = path + ".after.md5";
            TestFiles.Run("ffmpeg", string.Format("-v error -xerror -i \"{0}\" -f md5 \"{1}\"", path, before));
            string error;
            MPEG4 mp4 = new MPEG4(path, true, out error);
            mp4.Moov.Meta = new zalreZo.MPEG4Meta();
            // A 3000-character comment makes moov grow by thousands of bytes.
            mp4.Moov.Meta.Ilst.Comments = new string('c', 3000);
            mp4.Save(out error);

            Assert.Equal(string.Empty, error);
            TestFiles.Run("ffmpeg", string.Format("-v error -xerror -i \"{0}\" -f md5 \"{1}\"", path, after));
            // Equal md5 output means every decoded sample is the same.
            Assert.Equal(File.ReadAllText(before), File.ReadAllText(after));
        }

        [Fact]
        public void FileThatIsNotMp4IsRejected()
        {
            string path = Path.Combine(TestFiles.NewFolder(), "a.wav");
            TestFiles.Run("ffmpeg", string.Format("-v error -f lavfi -i sine=duration=0.1 \"{0}\"", path));
            string error;
            new MPEG4(path, false, out error);

            Assert.False(MPEG4.IsMPEG4(path));
            // The constructor does not throw here; it reports the rejection through a non-empty
            // error.
            Assert.NotEqual(string.Empty, error);
        }

        private static string MakeM4a(string options)
        {
            string path = Path.Combine(TestFiles.NewFolder(), "a.m4a");
            // The options come before the output path, so flags such as -f mov or -movflags apply
            // to the output file.
            TestFiles.Run("ffmpeg", string.Format("-v error -f lavfi -i sine=frequency=440:duration=2 -c:a aac {0} \"{1}\"", options, path));
            Assert.True(MPEG4.IsMPEG4(path));
            return path;
        }
    }
}
