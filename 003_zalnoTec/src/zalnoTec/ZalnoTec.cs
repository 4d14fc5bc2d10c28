/*
 * Formats values for display, starts the program and defines two small helper types. The static
 * helpers turn time spans, byte counts, ratings and string lists into display text, and play a
 * bundled sound. Main picks which form to run from the first command-line argument. The list view
 * subclass raises DoubleClick itself on left double-clicks, and the exception carries a fixed
 * message about an asynchronous operation already running.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;
using Microsoft.Win32;
using System.Security.Principal;
using System.Runtime.InteropServices.ComTypes;

namespace zalnoTec
{
    public class Methods
    {
        public static string TimeSpanToString(TimeSpan prmTimeSpan)
        {
            string tmpString = string.Empty;

            // Keeps only the first eight characters, so 00:01:05.5000000 becomes "00:01:05";
            // shorter strings pass through unchanged.
            if (prmTimeSpan.ToString().Length > 8)
            {
                tmpString = prmTimeSpan.ToString().Remove(8);
            }
            else
            {
                tmpString = prmTimeSpan.ToString();
            }

            return tmpString;
        }

        public static String FileLengthToString(Int64 prmFileLength)
        {
            string tmpString = String.Empty;

            // 104858 bytes is just over 0.1 MB, so 2048 gives "2 KB" while 1048576 gives "1 MB".
            if (prmFileLength < 104858)
            {
                Double tmpDouble = prmFileLength / 1024.0;

                tmpString = String.Format("{0} KB", Math.Round(tmpDouble, 2));
            }
            else
            {
                Double tmpDouble = prmFileLength / 1024.0 / 1024.0;

                tmpString = String.Format("{0} MB", Math.Round(tmpDouble, 2));
            }

            return tmpString;
        }

        public static string RatingToStars(int prmRating)
        {
            string tmpString = string.Empty;

            // A rating of zero or less yields an empty string.
            for (int i = 0; i < prmRating; i++)
            {
                tmpString += "*";
            }

            return tmpString;
        }

        public static string StringListToString(List<string> prmStringList)
        {
            string tmpString = string.Empty;

            // Empty entries are skipped and every kept entry ends with a semicolon, so ["a", "",
            // "b"] gives "a;b;".
            foreach (string tmpListString in prmStringList)
            {
                if (tmpListString != string.Empty)
                {
                    tmpString += String.Format("{0};", tmpListString);
                }
            }

            return tmpString;
        }

        public static void PlayFinishSound()
        {
            // Any failure while loading or playing the sound is swallowed, so the caller is never
            // interrupted.
            try
            {
                System.Media.SoundPlayer tmpFinishPlayer =
                    new System.Media.SoundPlayer(zalnoTec.Properties.Resources.Finish);

                tmpFinishPlayer.LoadAsync();
                tmpFinishPlayer.Play();
            }
            catch { }
        }
    }

    static class Program
    {
        [STAThread]
        static void Main(string[] prmArgs)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Only the first argument is checked, with an exact case-sensitive match; anything
            // else opens the default form.
            if (prmArgs.Length > 0 && prmArgs[0] == "/flvmp4detector")
            {
                Application.Run(new FLVMP4Detector());
            }
            else if (prmArgs.Length > 0 && prmArgs[0] == "/uninstall")
            {
                Application.Run(new Uninstall());
            }
            else
            {
                Application.Run(new Default());
            }
        }
    }

    class MyListView : ListView
    {
        protected override void WndProc(ref Message m)
        {
            // The base handler never receives this message, so only the raised DoubleClick event
            // reacts to it.
            if (m.Msg == 0x0203)
            {
                //WM_LBUTTONDBLCLK
                //Intercept it and raise DoubleClick instead
                OnDoubleClick(EventArgs.Empty);
            }
            else
            {
                //Make sure other messages are still passed through
                base.WndProc(ref m);
            }
        }
    }

    public class AlreadyRunningException : ApplicationException
    {
        public AlreadyRunningException() : base("Asynchronous operation already running") { }
    }
}
