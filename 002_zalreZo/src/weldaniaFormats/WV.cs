using System;
using System.IO;
using System.Text;
using weldaniaWV;
using weldaniaTags;

namespace weldaniaFormats
{
    /// <summary>
    /// Reads the first WavPack block header, after skipping any ID3v2 tag, and derives duration
    /// and an average bitrate from the file size. Errors are returned through prmErrorMessage.
    /// </summary>
    public class WV
    {
        #region Private Members

        private FileInfo _FileInfo;
        private uint _TotalSamples;
        private WVBlockFlags _Flags;
        private TimeSpan _Duration;
        private int _Bitrate;

        #endregion

        #region Public Members

        public FileInfo FileInfo
        {
            get { return _FileInfo; }
        }

        public WVBlockFlags Flags
        {
            get { return _Flags; }
        }

        public TimeSpan Duration
        {
            get { return _Duration; }
        }

        public int Bitrate
        {
            get { return _Bitrate; }
        }

        #endregion

        #region Constructor

        public WV(string prmFilePath, out string prmErrorMessage)
        {
            prmErrorMessage = string.Empty;

            try
            {
                _FileInfo = new FileInfo(prmFilePath);

                using (FileStream fileStream = new FileStream(_FileInfo.FullName, FileMode.Open, FileAccess.Read))
                {
                    fileStream.Position = ID3v2.HasTag(_FileInfo.FullName);

                    // The 32-byte block header: "wvpk", block size, version, track and index
                    // numbers, total samples, block index, block samples, flags and CRC, all
                    // little-endian.
                    byte[] headerBuffer = new byte[32];
                    fileStream.Read(headerBuffer, 0, headerBuffer.Length);

                    if (Encoding.ASCII.GetString(headerBuffer, 0, 4) != "wvpk")
                    {
                        throw new Exception("Error: Invalid WavPack file, identifier not found;");
                    }

                    _TotalSamples = BitConverter.ToUInt32(headerBuffer, 12);

                    byte[] flagsBuffer = new byte[4];
                    Array.Copy(headerBuffer, 24, flagsBuffer, 0, flagsBuffer.Length);
                    _Flags = new WVBlockFlags(flagsBuffer);

                    // All ones means the total is unknown; a custom sample rate gives 0. Both,
                    // and an empty stream, leave duration and bitrate at zero.
                    if (_TotalSamples > 0 && _TotalSamples != 0xFFFFFFFF && _Flags.SamplingRate > 0)
                    {
                        _Duration = TimeSpan.FromSeconds((double)_TotalSamples / _Flags.SamplingRate);
                        _Bitrate = (int)Math.Round(_FileInfo.Length * 8.0 / _Duration.TotalSeconds / 1000, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                prmErrorMessage = ex.Message;
            }
        }

        #endregion
    }
}
