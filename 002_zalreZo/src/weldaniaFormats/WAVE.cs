/*
 * Opens a WAV file and checks its RIFF header: the ASCII tag "RIFF", a 32-bit chunk size and the
 * form type "WAVE". When both tags match, it reads the next 24 bytes and passes them, with the
 * chunk size, to WAVERawInfo, and then builds WAVEInfo from that. Any exception, such as a missing
 * file, is caught and reported through prmErrorMessage rather than thrown.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

using weldaniaGlobal;
using weldaniaWAVE;

namespace weldaniaFormats
{
    public class WAVE
    {
        #region private attributes...

        private FileInfo _FileInfo;
        private string _ChunkID;
        private UInt32 _ChunkSize;
        private string _Format;

        private WAVERawInfo _WAVERawInfo;
        private WAVEInfo _WAVEInfo;

        #endregion

        #region public attributes...

        public FileInfo FileInfo
        {
            get { return _FileInfo; }
        }

        public WAVERawInfo WAVERawInfo
        {
            get { return _WAVERawInfo; }
        }

        public WAVEInfo WAVEInfo
        {
            get { return _WAVEInfo; }
        }

        #endregion

        #region methods...

        /// <summary>
        /// A file of 44 bytes or fewer, or one whose tags do not match, leaves both info properties
        /// null with an empty error message, so callers must check the properties as well as the
        /// message.
        /// </summary>
        public WAVE(string prmFilePath, out string prmErrorMessage)
        {
            prmErrorMessage = string.Empty;

            try
            {
                _FileInfo = new FileInfo(prmFilePath);

                using (FileStream fs = new FileStream(_FileInfo.FullName, FileMode.Open, FileAccess.Read))
                {
                    if (fs.Length > 44)
                    {
                        byte[] chunkID = new byte[4];
                        fs.Read(chunkID, 0, 4);
                        _ChunkID = Encoding.ASCII.GetString(chunkID);

                        if (_ChunkID == "RIFF")
                        {
                            byte[] chunkSize = new byte[4];
                            fs.Read(chunkSize, 0, 4);
                            // BitConverter uses host byte order, which matches the little-endian
                            // RIFF size on little-endian machines.
                            _ChunkSize = BitConverter.ToUInt32(chunkSize, 0);

                            byte[] format = new byte[4];
                            fs.Read(format, 0, 4);
                            _Format = Encoding.ASCII.GetString(format);

                            if (_Format == "WAVE")
                            {
                                // In the canonical layout, these 24 bytes at offset 12 are the
                                // "fmt " chunk tag, its size and its 16-byte body.
                                byte[] rawData = new byte[24];
                                fs.Read(rawData, 0, 24);

                                _WAVERawInfo = new WAVERawInfo(rawData, _ChunkSize);

                                _WAVEInfo = new WAVEInfo(_WAVERawInfo);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                prmErrorMessage = e.Message;
            }
        }

        #endregion
    }
}
