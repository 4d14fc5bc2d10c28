using System;
using System.IO;
using System.Text;
using weldaniaTags;

namespace weldaniaFormats
{
    /// <summary>
    /// Reads a Musepack stream header, after skipping any ID3v2 tag: SV7 ("MP+") or SV8 ("MPCK"
    /// and its SH packet), and derives duration and an average bitrate from the file size. Errors
    /// are returned through prmErrorMessage.
    /// </summary>
    public class MPC
    {
        #region Private Members

        private FileInfo _FileInfo;
        private Version _Version;
        private uint _Channels;
        private uint _SampleFrequency;
        private TimeSpan _Duration;
        private int _Bitrate;
        private uint[] _SampleFrequencies = new uint[] { 44100, 48000, 37800, 32000 };

        #endregion

        #region Public Members

        public FileInfo FileInfo
        {
            get { return _FileInfo; }
        }

        public Version Version
        {
            get { return _Version; }
        }

        public string Channels
        {
            get
            {
                switch (_Channels)
                {
                    case 1: return "Mono";
                    case 2: return "Stereo";
                    default: return string.Format("{0} Channels", _Channels);
                }
            }
        }

        public uint SampleFrequency
        {
            get { return _SampleFrequency; }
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

        public MPC(string prmFilePath, out string prmErrorMessage)
        {
            prmErrorMessage = string.Empty;

            try
            {
                _FileInfo = new FileInfo(prmFilePath);

                using (FileStream fileStream = new FileStream(_FileInfo.FullName, FileMode.Open, FileAccess.Read))
                {
                    fileStream.Position = ID3v2.HasTag(_FileInfo.FullName);

                    byte[] idBuffer = new byte[4];
                    fileStream.Read(idBuffer, 0, idBuffer.Length);
                    long totalSamples;

                    if (Encoding.ASCII.GetString(idBuffer, 0, 3) == "MP+" && (idBuffer[3] & 0x0F) == 7)
                    {
                        // SV7: the low nibble of the version byte is the major version, the high
                        // nibble the minor. Then little-endian words: frame count, flags (sample
                        // frequency in bits 16-17), title and album gain, gapless information.
                        _Version = new Version(idBuffer[3] & 0x0F, idBuffer[3] >> 4);

                        byte[] headerBuffer = new byte[20];
                        fileStream.Read(headerBuffer, 0, headerBuffer.Length);

                        totalSamples = BitConverter.ToUInt32(headerBuffer, 0) * 1152L;
                        _SampleFrequency = _SampleFrequencies[(BitConverter.ToUInt32(headerBuffer, 4) >> 16) & 0x03];
                        _Channels = 2;

                        // With true gapless (bit 31) the last frame holds only the samples given
                        // in bits 20-30.
                        uint gapless = BitConverter.ToUInt32(headerBuffer, 16);
                        if ((gapless >> 31) == 1)
                        {
                            totalSamples -= 1152 - ((gapless >> 20) & 0x07FF);
                        }
                    }
                    else if (Encoding.ASCII.GetString(idBuffer) == "MPCK")
                    {
                        // SV8: packets of a 2-character key and a variable size that counts the
                        // key and the size field too. The stream header packet is "SH".
                        byte[] keyBuffer = new byte[2];

                        while (true)
                        {
                            long packetStart = fileStream.Position;
                            fileStream.Read(keyBuffer, 0, keyBuffer.Length);
                            string key = Encoding.ASCII.GetString(keyBuffer);
                            long packetSize = ReadSize(fileStream);

                            if (key == "SH")
                            {
                                break;
                            }

                            if (key == "AP" || packetSize < 3 || packetStart + packetSize >= fileStream.Length)
                            {
                                throw new Exception("Error: Invalid Musepack file, stream header not found;");
                            }

                            fileStream.Position = packetStart + packetSize;
                        }

                        fileStream.Position += 4; //CRC
                        _Version = new Version(fileStream.ReadByte(), 0);
                        totalSamples = ReadSize(fileStream);
                        totalSamples -= ReadSize(fileStream); //beginning silence
                        _SampleFrequency = _SampleFrequencies[fileStream.ReadByte() >> 5];
                        _Channels = (uint)(fileStream.ReadByte() >> 4) + 1;
                    }
                    else
                    {
                        throw new Exception("Error: Invalid Musepack file, identifier not found;");
                    }

                    if (totalSamples <= 0)
                    {
                        throw new Exception("Error: Invalid Musepack parameters;");
                    }

                    _Duration = TimeSpan.FromSeconds((double)totalSamples / _SampleFrequency);
                    _Bitrate = (int)Math.Round(_FileInfo.Length * 8.0 / _Duration.TotalSeconds / 1000, 0);
                }
            }
            catch (Exception ex)
            {
                prmErrorMessage = ex.Message;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// An SV8 size: 7 bits a byte, most significant first, while the top bit is set.
        /// </summary>
        private static long ReadSize(Stream prmStream)
        {
            long tmpSize = 0;
            int tmpByte;

            do
            {
                tmpByte = prmStream.ReadByte();
                tmpSize = (tmpSize << 7) | (long)(tmpByte & 0x7F);
            }
            while (tmpByte >= 0x80);

            return tmpSize;
        }

        #endregion
    }
}
