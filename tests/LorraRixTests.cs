using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using lorraRix;
using Xunit;

namespace zalnoTec.Tests
{
    public class LorraRixTests
    {
        [Fact]
        public void SoftwareUpdateReadsVersionFromServedFile()
        {
            int port = TestFiles.FreePort();
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
                listener.Start();
                Thread server = new Thread(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    byte[] body = new byte[] { 3, 0, 7, 0, 2, 0 };
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });
                server.Start();

                string error;
                SoftwareUpdate update = new SoftwareUpdate(string.Format("http://127.0.0.1:{0}/Update/zalnoTec.update", port), out error);
                server.Join();

                Assert.Equal(string.Empty, error);
                Assert.Equal(new Version(3, 7, 2, 0), update.Version);
            }
        }

        [Fact]
        public void SoftwareUpdateWithoutServerGivesErrorAndNoVersion()
        {
            string error;
            SoftwareUpdate update = new SoftwareUpdate(string.Format("http://127.0.0.1:{0}/Update/zalnoTec.update", TestFiles.FreePort()), out error);

            Assert.NotEqual(string.Empty, error);
            Assert.Null(update.Version);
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
