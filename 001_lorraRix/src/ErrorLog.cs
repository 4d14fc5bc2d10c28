/*
 * Appends timestamped lines of text to a file and can empty it, swallowing every exception so
 * logging never throws. The constructor opens or creates the file once to check access; on failure
 * it reports the message and leaves FileInfo null, so later AddText and Clear calls fail inside
 * their try blocks and do nothing.
 */
using System;
using System.IO;

namespace lorraRix
{
    public class ErrorLog
    {
        private FileInfo _FileInfo;

        public FileInfo FileInfo { get { return _FileInfo; } }

        public void AddText(string prmText)
        {
            try
            {
                // Refresh so Exists reflects the disk now, not the state cached when FileInfo was
                // built.
                _FileInfo.Refresh();
                if (!_FileInfo.Exists)
                    _FileInfo.Create().Close();

                using (StreamWriter sw = _FileInfo.AppendText())
                {
                    // The trailing NewLine plus WriteLine's own line break leaves a blank line
                    // between entries.
                    sw.WriteLine(string.Format("[{0}]: {1} {2}", DateTime.Now, prmText, Environment.NewLine));
                }
            }
            catch (Exception)
            { }
        }

        public void Clear()
        {
            try
            {
                using (FileStream fs = new FileStream(_FileInfo.FullName, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    // Truncates in place; OpenOrCreate means a missing file is created empty.
                    fs.SetLength(0);
                }
            }
            catch (Exception)
            { }
        }

        public ErrorLog(string prmFilePath, out string prmErrorMessage)
        {
            prmErrorMessage = string.Empty;

            try
            {
                using (FileStream fs = new FileStream(prmFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    _FileInfo = new FileInfo(prmFilePath);
                }
            }
            catch (Exception exc)
            {
                prmErrorMessage = exc.Message;
            }
        }

    }
}
