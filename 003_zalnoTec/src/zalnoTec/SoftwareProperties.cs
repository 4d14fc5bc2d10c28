/*
 * Holds program-wide settings as static fields: product name and version, web and contact
 * addresses built from one site string, file and folder paths, decoder executable names and the
 * lists of accepted media extensions. Static initializers run in declaration order, so every field
 * built from WeldaniaWebsite must stay below it. IsSupportedExtension and FileFilter both read
 * SupportedExtensions, so editing that array changes both the extension check and the dialog
 * filter.
 */
using System.Windows.Forms;

namespace zalnoTec
{
    public class SoftwareProperties
    {
        public const string AssemblyVersion = "3.6.1.0";
        public static string SoftwareName = "weldania SeldaTix";
        /// <summary>
        /// Parses the AssemblyVersion constant, so the two stay in step; the string must keep two
        /// to four numeric parts or the type initializer throws.
        /// </summary>
        public static System.Version SoftwareVersion = new System.Version(AssemblyVersion);
        public static string WeldaniaWebsite = "http://www.seldatix.example";
        public static string WeldaniaHowto = string.Format("{0}/how-to/weldania-seldatix/", SoftwareProperties.WeldaniaWebsite);
        /// <summary>
        /// Substring(11) drops the first 11 characters of WeldaniaWebsite, so this only yields a bare
        /// host when the website keeps an 11-character scheme-and-prefix.
        /// </summary>
        public static string WeldaniaContact = string.Format("contact@{0}", SoftwareProperties.WeldaniaWebsite.Substring(11));
        public static string ZalnoTecUID = "{1E661EFE-D6EA-4356-BC5A-268316C6D130}";
        /// <summary>
        /// Application.StartupPath is read once, when the class is first used, giving the
        /// executable's folder joined with the file name.
        /// </summary>
        public static string ZalnoTecExe = string.Format("{0}\\zalnoTec.exe", Application.StartupPath);
        public static string ZalnoTecUpdateURL = string.Format("{0}/Update/zalnoTec.update", WeldaniaWebsite);
        public static string YFMDSoftwareName = "weldania FLV MP4 Detector";
        public static System.Version YFMDSoftwareVersion = new System.Version(1, 1, 0, 0);
        public static string LogBreakLine = "--------------------------------------------------";
        public static string[] Decoders = new string[3] { "ffmpeg.exe", "flac.exe", "faad.exe" };
        public static string ZalnoTecOutputDir = "C:\\weldania SeldaTix";
        public static string[] WindowState = new string[2] { "Normal", "Maximized" };
        public static string[] SupportedExtensions = new string[24] {
         ".mp1",".mp2",".mp3",".wma",
         ".ogg",".aac",".m4a",".m4v",
         ".mp4",".3gp",".3g2",".flv",
         ".swf",".mpc",".mp+",".mpp",
         ".flac",".wv",".ape",
         ".aiff",".aif",".aifc",".afc",
         ".wav"
      };
        public static string[] FLVMP4DetectorExtensions = new string[5] {
         ".flv",".mp4",".mp3",".tmp",".",
      };
        /// <summary>
        /// Lowercases the argument and compares it with every entry, so ".MP3" matches ".mp3"; the
        /// leading dot must be included, and a null argument throws.
        /// </summary>
        public static bool IsSupportedExtension(string prmExtension)
        {
            bool result = false;
            foreach (string supportedExtension in SupportedExtensions)
            {
                if (prmExtension.ToLower() == supportedExtension)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// With only ".mp1" and ".mp2" the result would be "All (*.mp1;*.mp2;) | *.mp1;*.mp2;", a
        /// description and pattern pair split on the pipe.
        /// </summary>
        public static string FileFilter()
        {
            string format = string.Empty;
            string fileName = string.Empty;
            foreach (string supportedExtension in SupportedExtensions)
            {
                format += string.Format("*{0};", supportedExtension);
                fileName += string.Format("*{0};", supportedExtension);
            }
            format = string.Format("All ({0})", format);
            return string.Format("{0} | {1}", format, fileName);
        }
    }
}
