/*
 * Checks the MPEG audio, ID3v1, ID3v2 and APE readers against files built on the spot. Make
 * renders a two-second sine WAV with ffmpeg once per folder and encodes it with lame or ffmpeg, so
 * these tests need both tools on the PATH. Each test reads a file and compares one formatted
 * string of parsed values with an expected string; the writer tests save changes and read the file
 * again. Fields and Summary flatten tag properties into '|'-joined strings so one Assert.Equal
 * covers many values. The last test gives a text file to every reader and expects no error and no
 * parsed data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using weldaniaTags;
using weldaniaID3;
using weldaniaFormats;
using Xunit;

namespace zalnoTec.Tests
{
    /// <summary>
    /// The 002 readers the main window uses for MP1/2/3, AAC and WMA files, on files made here.
    /// </summary>
    public class Mpeg3Tests
    {
        /// <summary>
        /// ffmpeg metadata options shared by the ffmpeg ID3v2 rows; track=5/9 is expected back as
        /// track 5 of 9 total.
        /// </summary>
        private const string Tags = "-metadata title=Title -metadata artist=Artist -metadata album=Album -metadata date=2001 -metadata genre=Rock -metadata track=5/9";

        /// <summary>
        /// Each name must be a public string property of the main tag object, as Fields reads and
        /// sets it by reflection and casts the value to string.
        /// </summary>
        private static readonly string[] MainNames = { "Title", "Artist", "Album", "Genre" };

        /// <summary>
        /// The same for the extended tag object; ID3v2WrittenBack checks that these values
        /// round-trip through a save.
        /// </summary>
        private static readonly string[] ExtendedNames = { "AlbumArtist", "BPM", "Composer", "Copyright", "Encoded", "OriginalArtist", "Publisher" };

        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own temp folder,
        /// sine.wav and output files.
        /// </summary>
        private readonly string _Folder = TestFiles.NewFolder();

        /// <summary>
        /// Receives the error text from reader constructors and Save; the tests expect string.Empty
        /// on success.
        /// </summary>
        private string _Error;

        #region Helpers
        /// <summary>
        /// Makes prmName from a 2-second stereo sine, 44100 Hz, with lame or ffmpeg.
        /// </summary>
        private string Make(string prmTool, string prmArguments, string prmName)
        {
            string tmpWav = Path.Combine(_Folder, "sine.wav");
            string tmpPath = Path.Combine(_Folder, prmName);
            // The WAV is made only once per folder and reused when a test calls Make more than
            // once.
            if (!File.Exists(tmpWav))
            {
                // The two-second, 44100 Hz source is where the expected duration of 2 and
                // frequency of 44100 in the tests come from.
                TestFiles.Run("ffmpeg", string.Format("-v error -f lavfi -i sine=duration=2 -ac 2 -ar 44100 {0}", tmpWav));
            }
            // lame takes its options before the input and output, while ffmpeg needs -i first and
            // the encoder options between input and output, hence the two argument orders.
            if (prmTool == "lame")
            {
                TestFiles.Run("lame", string.Format("--quiet {0} {1} {2}", prmArguments, tmpWav, tmpPath));
            }
            else
            {
                TestFiles.Run("ffmpeg", string.Format("-v error -i {0} {1} {2}", tmpWav, prmArguments, tmpPath));
            }
            return tmpPath;
        }

        private string Cover()
        {
            string tmpPath = Path.Combine(_Folder, "cover.png");
            // A single 8x8 PNG frame; -y lets ffmpeg overwrite a cover.png already in the folder.
            TestFiles.Run("ffmpeg", string.Format("-v error -y -f lavfi -i color=c=red:s=8x8 -frames:v 1 {0}", tmpPath));
            return tmpPath;
        }

        /// <summary>
        /// Gives the named text properties joined; with prmSet each is first set to its name and a
        /// non-ASCII letter.
        /// </summary>
        private static string Fields(object prmTag, bool prmSet, string[] prmNames)
        {
            List<string> tmpValues = new List<string>();
            foreach (string tmpName in prmNames)
            {
                System.Reflection.PropertyInfo tmpProperty = prmTag.GetType().GetProperty(tmpName);
                if (prmSet)
                {
                    // The added í is outside ASCII, so reading it back checks that the text
                    // encoding chosen on save keeps it.
                    tmpProperty.SetValue(prmTag, tmpName + "\u00ED");
                }
                // The value is read after any set, so with prmSet the result is already the
                // expected string, e.g. "Titleí|Artistí|Albumí|Genreí" for MainNames.
                tmpValues.Add((string)tmpProperty.GetValue(prmTag));
            }
            return string.Join("|", tmpValues);
        }

        private static string Summary(ID3v2 prmTag)
        {
            // With no comment frames the field is empty, which is why the ffmpeg rows of ID3v2Read
            // expect "||" before the picture count.
            string tmpComment = prmTag.MainTag.Comment.Count > 0 ? prmTag.MainTag.Comment[0].Comment : string.Empty;
            return string.Join("|", prmTag.MainTag.Title, prmTag.MainTag.Artist, prmTag.MainTag.Album, prmTag.MainTag.Year,
                prmTag.MainTag.Genre, prmTag.MainTag.TrackNumber, prmTag.MainTag.TotalTracks, tmpComment, prmTag.ArtworkTag.Pictures.Count);
        }
        #endregion

        /// <summary>
        /// Each row gives encoder, options, output name, then the expected bitrate (0 for VBR),
        /// frequency, channel mode and version/layer text; resampling to 22050 Hz makes lame write
        /// MPEG 2 frames.
        /// </summary>
        [Theory]
        [InlineData("lame", "-b 128 -t", "cbr.mp3", 128, 44100, "Joint Stereo", "MPEG 1 Layer III")]
        [InlineData("lame", "-V 4", "vbr.mp3", 0, 44100, "Joint Stereo", "MPEG 1 Layer III")]
        [InlineData("lame", "--resample 22.05 -V 6 -m m", "mpeg2.mp3", 0, 22050, "Mono", "MPEG 2 Layer III")]
        [InlineData("ffmpeg", "-c:a mp2 -b:a 192k", "layer2.mp2", 192, 44100, "Stereo", "MPEG 1 Layer II")]
        public void MPEGStreamProperties(string prmTool, string prmArguments, string prmName, int prmBitrate, int prmFrequency, string prmChannelMode, string prmDescription)
        {
            string tmpPath = Make(prmTool, prmArguments, prmName);
            MPEG tmpMPEG = new MPEG(tmpPath, out _Error);

            Assert.Equal(string.Empty, _Error);
            if (prmBitrate == 0)
            {
                // VBR: the average of the 2-second file, within a tenth.
                double tmpKbps = TestFiles.Kbps(tmpPath, 2);
                Assert.InRange((double)tmpMPEG.MPEGInfo.Bitrate, tmpKbps * 0.9, tmpKbps * 1.1);
                // Once in range, the read bitrate becomes the expected one, so the string
                // comparison below checks the other fields.
                prmBitrate = (int)tmpMPEG.MPEGInfo.Bitrate;
            }
            // The expected description spans the Version and Layer values joined by a space, and
            // TotalSeconds must format as "2", so the duration must come out as exactly two
            // seconds.
            Assert.Equal(string.Format("{0} {1} {2} {3} {4}", prmBitrate, prmFrequency, prmChannelMode, prmDescription, 2),
                string.Format("{0} {1} {2} {3} {4} {5}", tmpMPEG.MPEGInfo.Bitrate, tmpMPEG.MPEGInfo.SamplingFrequency, tmpMPEG.MPEGInfo.ChannelMode,
                tmpMPEG.MPEGInfo.Version, tmpMPEG.MPEGInfo.Layer, tmpMPEG.MPEGInfo.Duration.TotalSeconds));
        }

        [Fact]
        public void ID3v1ReadAndWrittenBack()
        {
            // With a track number set, the v1 tag is expected to read as version 1.1.
            ID3v1 tmpLame = new ID3v1(Make("lame", "--id3v1-only --tt Title --ta Artist --tl Album --ty 2001 --tc Comment --tn 5 --tg Rock", "v1.mp3"), out _Error);
            Assert.Equal("1.1 Title|Artist|Album|2001|Comment|5|Rock", string.Format("{0} {1}|{2}|{3}|{4}|{5}|{6}|{7}", tmpLame.Version,
                tmpLame.MainTag.Title, tmpLame.MainTag.Artist, tmpLame.MainTag.Album, tmpLame.MainTag.Year, tmpLame.MainTag.Comment, tmpLame.MainTag.TrackNumber, tmpLame.MainTag.GenreString));

            // A file with no tag at all; Save has to give it one, since it is read back below.
            string tmpPath = Make("lame", "-b 32", "plain.mp3");
            ID3v1 tmpTag = new ID3v1(tmpPath, out _Error);
            // ID3v1 holds 30 bytes of title, so the read-back title is its first 30 characters.
            tmpTag.MainTag.Title = "A title longer than thirty characters";
            tmpTag.MainTag.Comment = "Note";
            tmpTag.MainTag.TrackNumber = 7;
            tmpTag.MainTag.Genre = 17;
            Assert.True(tmpTag.Save(out _Error), _Error);

            tmpTag = new ID3v1(tmpPath, out _Error);
            Assert.Equal("1.1 A title longer than thirty cha|Note|7|Rock", string.Format("{0} {1}|{2}|{3}|{4}", tmpTag.Version,
                tmpTag.MainTag.Title, tmpTag.MainTag.Comment, tmpTag.MainTag.TrackNumber, tmpTag.MainTag.GenreString));

            // Genre code 0 is a genre too.
            tmpTag.MainTag.Genre = 0;
            Assert.True(tmpTag.Save(out _Error), _Error);
            // Reading "Blues" shows code 0 is kept as a genre and not dropped as unset.
            Assert.Equal("Blues", new ID3v1(tmpPath, out _Error).MainTag.GenreString);
        }

        /// <summary>
        /// lame with --ti writes v2.3 with a comment; ffmpeg writes v2.4 or v2.3 with no comment
        /// frame, the third row giving the picture a non-ASCII description; the empty-tool row gets
        /// a hand-made v2.2 tag.
        /// </summary>
        [Theory]
        [InlineData("lame", "--tt Title --ta Artist --tl Album --ty 2001 --tc Comment --tn 5/9 --tg Rock --ti {0}", "3 Title|Artist|Album|2001|Rock|5|9|Comment|1")]
        [InlineData("ffmpeg", "-i {0} -map 0 -map 1 -c:v copy -id3v2_version 4 " + Tags, "4 Title|Artist|Album|2001|Rock|5|9||1")]
        [InlineData("ffmpeg", "-i {0} -map 0 -map 1 -c:v copy -id3v2_version 3 -metadata:s:v title=Cov\u00E9r " + Tags, "3 Title|Artist|Album|2001|Rock|5|9||1")]
        [InlineData("", "", "2 Title|Artist||1999|Rock|||Comment|1")]
        public void ID3v2Read(string prmTool, string prmArguments, string prmExpected)
        {
            string tmpPath;
            if (prmTool == string.Empty)
            {
                tmpPath = Make("lame", "-b 32", "v22.mp3");
                // No album or track frames are given, so those fields are expected empty; the
                // genre "(17)" is expected back as "Rock".
                TestFiles.AddID3v22(tmpPath, File.ReadAllBytes(Cover()), "TT2Title", "TP1Artist", "TYE1999", "TCO(17)", "COMeng\0Comment");
            }
            else
            {
                // The {0} in the arguments takes the cover path, so ffmpeg gets the PNG as a
                // second input to map.
                tmpPath = Make(prmTool, string.Format(prmArguments, Cover()), "v2.mp3");
            }

            ID3v2 tmpTag = new ID3v2(tmpPath, out _Error);

            Assert.Equal(string.Empty, _Error);
            Assert.Equal(prmExpected, tmpTag.Version.Major + " " + Summary(tmpTag));
            // In every row the first picture must be reported valid.
            Assert.True(tmpTag.ArtworkTag.Pictures[0].IsValid);
        }

        /// <summary>
        /// Rows pair a target major version with an ID3v2 text encoding byte: 0 ISO-8859-1, 1
        /// UTF-16 with BOM, 3 UTF-8.
        /// </summary>
        [Theory]
        [InlineData(2, 1)]
        [InlineData(3, 1)]
        [InlineData(4, 0)]
        [InlineData(4, 3)]
        public void ID3v2WrittenBack(byte prmVersion, byte prmEncoding)
        {
            string tmpPath = Make("lame", "-b 32", "plain.mp3");
            ID3v2 tmpTag = new ID3v2(tmpPath, out _Error);
            // Fields with prmSet puts "Nameí" into each property before the save, and its string
            // is the value expected after reading back.
            string tmpExpected = Fields(tmpTag.MainTag, true, MainNames) + "|" + Fields(tmpTag.ExtendedTag, true, ExtendedNames);
            tmpTag.MainTag.Year = "2001";
            // "3/12" is expected back split into track 3 and total 12, as "1/2" below into disc 1
            // of 2.
            tmpTag.MainTag.TrackNumber = "3/12";
            tmpTag.MainTag.Comment.Add(new ID3v2CommentItem("eng", string.Empty, "Comment"));
            tmpTag.ExtendedTag.Disc = "1/2";
            tmpTag.ExtendedTag.Popularimeter.Add(new ID3v2PopularimeterItem("zalnoTec", 4));
            tmpTag.ExtendedTag.URL.Add(new ID3v2URLItem(string.Empty, "http://www.example.org"));
            // ID3v2 picture type 3 is the front cover, so ImageType is expected back as 3.
            tmpTag.ArtworkTag.Pictures.Add(new ID3v2PictureItem("JPG", "image/jpeg", (byte)ID3v2PictureTypes.Front, string.Empty, File.ReadAllBytes(Cover())));
            Assert.True(tmpTag.Save(prmVersion, prmEncoding, true, true, true, false, out _Error), _Error);

            tmpTag = new ID3v2(tmpPath, out _Error);

            Assert.Equal(prmVersion + " " + tmpExpected + " 2001|3|12|Comment|1|2|4|http://www.example.org|3",
                tmpTag.Version.Major + " " + Fields(tmpTag.MainTag, false, MainNames) + "|" + Fields(tmpTag.ExtendedTag, false, ExtendedNames) + " " + string.Join("|",
                tmpTag.MainTag.Year, tmpTag.MainTag.TrackNumber, tmpTag.MainTag.TotalTracks, tmpTag.MainTag.Comment[0].Comment, tmpTag.ExtendedTag.Disc,
                tmpTag.ExtendedTag.TotalDiscs, tmpTag.ExtendedTag.Popularimeter[0].RatingStars, tmpTag.ExtendedTag.URL[0].URL, tmpTag.ArtworkTag.Pictures[0].ImageType));
        }

        [Fact]
        public void APETagRead()
        {
            // Only an ID3v1 tag is written, giving a file that ends in the 128-byte v1 block the
            // APE tag is put in front of.
            string tmpPath = Make("lame", "-b 32 --id3v1-only --tt Title", "ape.mp3");
            List<byte> tmpFile = new List<byte>(File.ReadAllBytes(tmpPath));
            List<byte> tmpTag = new List<byte>();
            foreach (string tmpItem in new string[] { "Title\0Song", "Artist\0A\0B", "Track\03/12" })
            {
                // Each item is value size, 4 flag bytes, key, zero and value; "Artist\0A\0B" has
                // 10 chars, zero at 6, so size 10-6-1 = 3 bytes holding two zero-separated values.
                tmpTag.AddRange(BitConverter.GetBytes(tmpItem.Length - tmpItem.IndexOf('\0') - 1));
                tmpTag.AddRange(new byte[4]);
                tmpTag.AddRange(Encoding.ASCII.GetBytes(tmpItem));
            }
            // A last item with no value, whose key has no terminating zero before the items end.
            tmpTag.AddRange(new byte[8]);
            tmpTag.AddRange(Encoding.ASCII.GetBytes("Junk"));
            // The tag size counts the items plus the 32-byte footer.
            byte[] tmpSize = BitConverter.GetBytes(tmpTag.Count + 32);
            tmpTag.AddRange(Encoding.ASCII.GetBytes("APETAGEX"));
            // Version 2000 is APEv2, read back as Version 2.
            tmpTag.AddRange(BitConverter.GetBytes(2000));
            tmpTag.AddRange(tmpSize);
            // Item count 3, while four items were written, the last being "Junk".
            tmpTag.AddRange(BitConverter.GetBytes(3));
            // Flags and reserved bytes: with "APETAGEX", version, size and count this makes the
            // 32-byte footer.
            tmpTag.AddRange(new byte[12]);
            tmpFile.InsertRange(tmpFile.Count - 128, tmpTag);
            File.WriteAllBytes(tmpPath, tmpFile.ToArray());

            APE tmpAPE = null;
            // Reading on a background thread with a ten-second Join makes a reader stuck on the
            // malformed last item fail the test instead of hanging it.
            System.Threading.Thread tmpRead = new System.Threading.Thread(() => tmpAPE = new APE(tmpPath, out _Error));
            tmpRead.IsBackground = true;
            tmpRead.Start();
            Assert.True(tmpRead.Join(10000), "The APE tag read did not end");

            Assert.Equal(string.Empty, _Error);
            // Expected: version 2, title Song, artists A and B, track 3 of 12.
            Assert.Equal("2 Song|A;B|3|12", string.Format("{0} {1}|{2}|{3}|{4}", tmpAPE.Version, tmpAPE.TagInfo.Title,
                string.Join(";", tmpAPE.TagInfo.Artists), tmpAPE.TagInfo.TrackNumber, tmpAPE.TagInfo.TotalTracks));
        }

        [Fact]
        public void NotOfTheFormat()
        {
            string tmpPath = Path.Combine(_Folder, "text.mp3");
            // 4096 'x' characters match no format these readers know.
            File.WriteAllText(tmpPath, new string('x', 4096));
            string[] tmpErrors = new string[6];

            MPEG tmpMPEG = new MPEG(tmpPath, out tmpErrors[0]);
            ID3v1 tmpID3v1 = new ID3v1(tmpPath, out tmpErrors[1]);
            ID3v2 tmpID3v2 = new ID3v2(tmpPath, out tmpErrors[2]);
            APE tmpAPE = new APE(tmpPath, out tmpErrors[3]);
            AAC tmpAAC = new AAC(tmpPath, out tmpErrors[4]);
            ASF tmpASF = new ASF(tmpPath, false, out tmpErrors[5]);

            // Each reader reports no error for a file it does not recognize; the unrecognized
            // state shows as null info instead.
            Assert.Equal(string.Empty, string.Concat(tmpErrors));
            // HasTag gives 0 for both ID3 versions, and the AAC reader calls the header type RAW.
            Assert.Equal("0 0 RAW", string.Format("{0} {1} {2}", ID3v1.HasTag(tmpPath), ID3v2.HasTag(tmpPath), tmpAAC.HeaderType));
            Assert.True(tmpMPEG.MPEGInfo == null && tmpID3v1.Version == null && tmpID3v2.Version == null && tmpAPE.TagInfo == null
                && tmpAAC.AACInfo == null && tmpASF.ASFFileProperties == null);
        }
    }
}
