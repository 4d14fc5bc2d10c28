using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using norveVex;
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
            mp4.Moov.Meta = new zalreZo.MPEG4Meta();
            zalreZo.MPEG4Ilst ilst = mp4.Moov.Meta.Ilst;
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
            png.Position = 0;
            ilst.ArtworkImage = Image.FromStream(png);
            mp4.Save(out error);
            Assert.Equal(string.Empty, error);

            zalreZo.MPEG4Ilst read = new MPEG4(path, false, out error).Moov.Meta.Ilst;
            Assert.Equal(string.Empty, error);
            Assert.Equal(new object[] { "Ärtist", "Jazz", "Orig", "Pub", "http://u.example", 3, 12, 1, 0, 120, 6 },
                new object[] { read.Artist, read.Genre, read.OriginalArtist, read.Publisher, read.URL, read.TrackNumber, read.TotalTracks, read.Disc, read.TotalDiscs, read.BPM, read.ArtworkImage.Width });
        }

        [Fact]
        public void SaveKeepsItemsItDoesNotKnow()
        {
            string path = MakeM4a("-metadata grouping=Kept");
            string error;
            MPEG4 mp4 = new MPEG4(path, true, out error);
            mp4.Moov.Meta.Ilst.Title = "New";
            mp4.Save(out error);

            string metadata = Path.Combine(Path.GetDirectoryName(path), "meta.txt");
            TestFiles.Run("ffmpeg", string.Format("-v error -i \"{0}\" -f ffmetadata \"{1}\"", path, metadata));
            string text = File.ReadAllText(metadata);
            Assert.Contains("grouping=Kept", text);
            Assert.Contains("title=New", text);
        }

        [Theory]
        [InlineData("")]
        [InlineData("-movflags +faststart")]
        public void SaveKeepsFileDecodingTheSame(string options)
        {
            string path = MakeM4a(options);
            string before = path + ".before.md5", after = path + ".after.md5";
            TestFiles.Run("ffmpeg", string.Format("-v error -xerror -i \"{0}\" -f md5 \"{1}\"", path, before));
            string error;
            MPEG4 mp4 = new MPEG4(path, true, out error);
            mp4.Moov.Meta = new zalreZo.MPEG4Meta();
            mp4.Moov.Meta.Ilst.Comments = new string('c', 3000);
            mp4.Save(out error);

            Assert.Equal(string.Empty, error);
            TestFiles.Run("ffmpeg", string.Format("-v error -xerror -i \"{0}\" -f md5 \"{1}\"", path, after));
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
            Assert.NotEqual(string.Empty, error);
        }

        private static string MakeM4a(string options)
        {
            string path = Path.Combine(TestFiles.NewFolder(), "a.m4a");
            TestFiles.Run("ffmpeg", string.Format("-v error -f lavfi -i sine=frequency=440:duration=2 -c:a aac {0} \"{1}\"", options, path));
            Assert.True(MPEG4.IsMPEG4(path));
            return path;
        }
    }
}
