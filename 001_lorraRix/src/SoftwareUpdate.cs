/*
 * Reads a version from the first six bytes at a URL as three Int16 values; any failure sets the
 * out message and leaves Version null.
 */
using System;
using System.IO;
using System.Net;

namespace lorraRix
{
    public class SoftwareUpdate
    {
        private Version _Version;

        public Version Version { get { return _Version; } }

        public SoftwareUpdate(string prmFileURL, out string prmErrorMessage)
        {
            prmErrorMessage = string.Empty;

            try
            {
                // Clearing the process-wide default proxy makes requests go direct.
                WebRequest.DefaultWebProxy = null;
                WebClient wc = new WebClient();

                using (Stream objStream = wc.OpenRead(prmFileURL))
                {
                    BinaryReader br = new BinaryReader(objStream);

                    byte[] bufVersion = br.ReadBytes(6);

                    _Version = new Version(BitConverter.ToInt16(bufVersion, 0), BitConverter.ToInt16(bufVersion, 2), BitConverter.ToInt16(bufVersion, 4), 0);
                }
            }
            catch (Exception exc)
            {
                prmErrorMessage = exc.Message;
            }
        }
    }
}
