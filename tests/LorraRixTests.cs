using System;
using System.IO;
using System.Net.Sockets;
using lorraRix;
using Xunit;

namespace zalnoTec.Tests
{
    public class LorraRixTests
    {
        [Fact]
        public void SoftwareUpdateReadsVersionFromServedFile()
        {
            string error;
            SoftwareUpdate update = new SoftwareUpdate(TestFiles.ServeOnce(new byte[] { 3, 0, 7, 0, 2, 0 }), out error);

            Assert.Equal(string.Empty, error);
            Assert.Equal(new Version(3, 7, 2, 0), update.Version);
        }

        [Fact]
        public void ErrorLogAppendsStampedLinesAndClears()
        {
            string path = Path.Combine(TestFiles.NewFolder(), "zalnoTec.log");
            string error;
            ErrorLog log = new ErrorLog(path, out error);
            Assert.Equal(string.Empty, error);

            log.AddText("first");
            log.AddText("second");
            string[] lines = File.ReadAllLines(path);
            Assert.Matches(@"^\[.+\]: first", lines[0]);
            Assert.Contains(lines, l => l.Contains("]: second"));

            log.Clear();
            Assert.Equal(0, new FileInfo(path).Length);
        }

        [Fact]
        public void ErrorLogReportsPathItCannotOpen()
        {
            string error;
            new ErrorLog(Path.Combine(TestFiles.NewFolder(), "missing", "zalnoTec.log"), out error);

            Assert.NotEqual(string.Empty, error);
        }
    }
}
