using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace zalnoTec.Tests
{
    static class TestFiles
    {
        public static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "zalnoTecTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Runs a Debian tool (ffmpeg, lame, flac, ...), fails when it does, and returns what it printed.
        /// </summary>
        public static string Run(string fileName, string arguments)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(fileName, arguments);
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardError = true;
            startInfo.RedirectStandardOutput = true;
            using (Process process = Process.Start(startInfo))
            {
                Task<string> output = process.StandardOutput.ReadToEndAsync();
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException(string.Format("{0} {1}: {2}", fileName, arguments, error));
                }
                return output.Result;
            }
        }

        /// <summary>
        /// The whole file's bitrate in kbit/s: its size over its duration.
        /// </summary>
        public static double Kbps(string prmPath, double prmSeconds)
        {
            return new FileInfo(prmPath).Length * 8 / prmSeconds / 1000;
        }

        /// <summary>
        /// Puts a hand-made ID3v2.2 tag before the MP3, as no tool here writes one: the text frames
        /// given as "TT2Title", then a picture frame when prmPng is given.
        /// </summary>
        public static void AddID3v22(string prmPath, byte[] prmPng, params string[] prmFrames)
        {
            List<byte> tag = new List<byte>();
            foreach (string frame in prmFrames)
            {
                tag.AddRange(Encoding.ASCII.GetBytes(frame.Substring(0, 3)));
                tag.AddRange(new byte[] { 0, 0, (byte)(frame.Length - 2), 0 });
                tag.AddRange(Encoding.ASCII.GetBytes(frame.Substring(3)));
            }
            if (prmPng != null)
            {
                tag.AddRange(new byte[] { 0x50, 0x49, 0x43, 0, 0, (byte)(prmPng.Length + 6), 0, 0x50, 0x4E, 0x47, 3, 0 });
                tag.AddRange(prmPng);
            }
            tag.InsertRange(0, new byte[] { 0x49, 0x44, 0x33, 2, 0, 0, 0, 0, (byte)(tag.Count >> 7), (byte)(tag.Count & 0x7F) });
            tag.AddRange(File.ReadAllBytes(prmPath));
            File.WriteAllBytes(prmPath, tag.ToArray());
        }

        /// <summary>
        /// Points the program at a zalnoTec.exe.config of its own, made from App.config with the
        /// given "key=value" settings changed, and returns that folder. Update checks are off.
        /// </summary>
        public static string ProgramFolder(params string[] prmSettings)
        {
            string folder = NewFolder();
            File.WriteAllText(Path.Combine(folder, "zalnoTec.exe"), string.Empty);
            XmlDocument config = new XmlDocument();
            config.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "zalnoTec.exe.config"));
            foreach (string setting in new string[] { "checkBoxCheckForUpdates.Checked=False" }.Concat(prmSettings))
            {
                string[] keyValue = setting.Split(new char[] { '=' }, 2);
                ((XmlElement)config.SelectSingleNode(string.Format("//add[@key='{0}']", keyValue[0]))).SetAttribute("value", keyValue[1]);
            }
            config.Save(Path.Combine(folder, "zalnoTec.exe.config"));
            SoftwareProperties.ZalnoTecExe = Path.Combine(folder, "zalnoTec.exe");
            return folder;
        }

        /// <summary>
        /// A setting of the program's current zalnoTec.exe.config, as saved.
        /// </summary>
        public static string Setting(string prmKey)
        {
            XmlDocument config = new XmlDocument();
            config.Load(SoftwareProperties.ZalnoTecExe + ".config");
            return ((XmlElement)config.SelectSingleNode(string.Format("//add[@key='{0}']", prmKey))).GetAttribute("value");
        }

        /// <summary>
        /// A form's control or field, by its name in the form's code.
        /// </summary>
        public static T Field<T>(object prmOwner, string prmName)
        {
            return (T)prmOwner.GetType().GetField(prmName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(prmOwner);
        }

        /// <summary>
        /// Calls a form's private method, e.g. an event handler.
        /// </summary>
        public static object Call(object prmOwner, string prmName, params object[] prmArguments)
        {
            return prmOwner.GetType().GetMethod(prmName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(prmOwner, prmArguments);
        }

        /// <summary>
        /// Runs the action and handles every modal form it opens with prmAnswer.
        /// </summary>
        public static void WithDialogs(Action<Form> prmAnswer, Action prmAction)
        {
            HashSet<Form> tmpSeen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (Timer tmpTimer = new Timer())
            {
                tmpTimer.Interval = 50;
                tmpTimer.Tick += (sender, e) =>
                {
                    foreach (Form tmpForm in Application.OpenForms.Cast<Form>().Where(f => f.Modal && tmpSeen.Add(f)).ToList())
                    {
                        prmAnswer(tmpForm);
                    }
                };
                tmpTimer.Start();
                prmAction();
            }
        }

        /// <summary>
        /// Runs the action and answers every modal dialog it opens (a MessageBox, Results,
        /// Update, ...) with the given result. Returns "caption: text" of each dialog, in order.
        /// </summary>
        public static List<string> Answer(DialogResult prmResult, Action prmAction)
        {
            List<string> dialogs = new List<string>();
            WithDialogs(form =>
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                dialogs.Add(string.Format("{0}: {1}", form.Text, text == null ? string.Empty : text.GetValue(form)));
                form.DialogResult = prmResult;
            }, prmAction);
            return dialogs;
        }

        static readonly string[] _Tools = { "cmd.exe", "ffmpeg.exe", "lame.exe", "flac.exe", "faad.exe", "faac.exe", "neroAacEnc.exe" };

        /// <summary>
        /// The program looks for its tools in Application.StartupPath and runs them from there; under
        /// the test host that is the host's folder, so the stand-ins are put there and on PATH.
        /// </summary>
        public static void Tools()
        {
            foreach (string tool in _Tools)
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, tool), Path.Combine(Application.StartupPath, tool), true);
            }
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(Application.StartupPath + Path.PathSeparator))
            {
                Environment.SetEnvironmentVariable("PATH", Application.StartupPath + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            }
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Serves the body once on a free loopback port, as the update server serves
        /// zalnoTec.update, and returns that file's URL.
        /// </summary>
        public static string ServeOnce(byte[] prmBody)
        {
            HttpListener listener = new HttpListener();
            string url = string.Format("http://127.0.0.1:{0}/", FreePort());
            listener.Prefixes.Add(url);
            listener.Start();
            System.Threading.Thread server = new System.Threading.Thread(() =>
            {
                HttpListenerContext context = listener.GetContext();
                context.Response.ContentLength64 = prmBody.Length;
                context.Response.OutputStream.Write(prmBody, 0, prmBody.Length);
                context.Response.Close();
                listener.Close();
            });
            server.IsBackground = true;
            server.Start();
            return url + "Update/zalnoTec.update";
        }
    }
}
