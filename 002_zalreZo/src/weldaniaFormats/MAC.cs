/*
 * Opens an audio file, skips past any leading ID3v2 tag, checks the four-byte identifier, and
 * reads header fields whose order depends on the stored version. From 3980 on, the fields follow a
 * descriptor block; before that they come directly after the version, and bit depth and samples
 * per frame are derived from other fields. The sample count is built from total frames, samples
 * per frame and final frame samples. Duration comes from that count, and bitrate from the file
 * length minus the values returned by APE.HasAPE and ID3v1.HasTag. All work happens in the
 * constructor, and the properties only format stored fields. Any failure becomes prmErrorMessage
 * and leaves the fields as far as they were filled.
 */
using System;
using System.Text;
using System.Security;
using System.IO;
using weldaniaTags;

namespace weldaniaFormats
{
    /// <summary>
    /// Reads a Monkey's Audio header, after skipping any ID3v2 tag, and derives duration and
    /// bitrate. Errors are returned through prmErrorMessage.
    /// </summary>
    public class MAC
    {
        #region Private Members

        private FileInfo _FileInfo;
        /// <summary>
        /// Holds the raw stored number, for example 3990; the Version property splits it and the
        /// constructor uses it to choose the header layout.
        /// </summary>
        private ushort _Version;
        private ushort _CompressionLevel;
        /// <summary>
        /// On the pre-3980 path, bits 0 and 3 of this value decide the bit depth.
        /// </summary>
        private uint _FormatFlags;
        /// <summary>
        /// Read from the header for 3980 and later, and taken from SamplesPerFrame for older
        /// versions.
        /// </summary>
        private uint _SamplesPerFrame;
        private ushort _BitsPerSample;
        private uint _Channels;
        private uint _SampleRate;
        /// <summary>
        /// Together with _SamplesPerFrame and _FinalFrameSamples this gives the sample count: every
        /// frame but the last is full, and the last holds _FinalFrameSamples.
        /// </summary>
        private uint _TotalFrames;
        private uint _FinalFrameSamples;
        private TimeSpan _Duration;
        /// <summary>
        /// Kilobits per second, rounded to a whole number.
        /// </summary>
        private int _Bitrate;

        #endregion

        #region Public Members

        public FileInfo FileInfo
        {
            get { return _FileInfo; }
        }

        public Version Version
        {
            get
            {
                // The version is stored times 1000, so 3990 becomes 3.990. Zero gives null.
                if (_Version > 0)
                    return new Version(_Version / 1000, _Version % 1000);

                return null;
            }
        }

        /// <summary>
        /// Any value other than the five multiples of 1000 gives "Invalid", including 0 when the
        /// header was never read.
        /// </summary>
        public string CompressionLevel
        {
            get
            {
                switch (_CompressionLevel)
                {
                    case 1000: return "Fast"; //COMPRESSION_LEVEL_FAST
                    case 2000: return "Normal"; //COMPRESSION_LEVEL_NORMAL
                    case 3000: return "High"; //COMPRESSION_LEVEL_HIGH
                    case 4000: return "Extra-high"; //COMPRESSION_LEVEL_EXTRA_HIGH
                    case 5000: return "Insane"; //COMPRESSION_LEVEL_INSANE
                    default: return "Invalid"; //Invalid
                }
            }
        }

        public ushort BitsPerSample
        {
            get { return _BitsPerSample; }
        }

        /// <summary>
        /// Counts other than 1 and 2 are shown as a number, so 6 gives "6 Channels" and 0 gives "0
        /// Channels".
        /// </summary>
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

        public uint SampleRate
        {
            get { return _SampleRate; }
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

        public MAC(string prmFilePath, out string prmErrorMessage)
        {
            // Empty on success; every failure path below overwrites it through the catch.
            prmErrorMessage = string.Empty;

            try
            {
                _FileInfo = new FileInfo(prmFilePath);

                using (FileStream fileStream = new FileStream(_FileInfo.FullName, FileMode.Open, FileAccess.Read))
                {
                    //Validate ID3v2Size
                    fileStream.Position = ID3v2.HasTag(_FileInfo.FullName);

                    //Validate File ID
                    byte[] idBuffer = new byte[4];
                    // Read from the position taken from ID3v2.HasTag, so a leading ID3v2 tag does
                    // not hide the identifier.
                    fileStream.Read(idBuffer, 0, idBuffer.Length);

                    // The ASCII comparison is exact, trailing space included; anything else
                    // reaches the identifier error below.
                    if (System.Text.Encoding.ASCII.GetString(idBuffer) == "MAC ")
                    {
                        //Read version
                        byte[] versionBuffer = new byte[2];
                        fileStream.Read(versionBuffer, 0, versionBuffer.Length);
                        _Version = BitConverter.ToUInt16(versionBuffer, 0);

                        // From version 3980 onward a descriptor comes first. The skips below jump
                        // past its length and MD5 fields to reach the header fields.
                        if (_Version >= 3980)
                        {
                            // Counting from the end of the version field, 2 + 7 × 4 + 16 = 46
                            // bytes are skipped, so the compression level is read at offset 52
                            // from the identifier start.
                            fileStream.Position += 2; //leer 2 bytes de padding

                            fileStream.Position += 4; //descriptor length
                            fileStream.Position += 4; //header length
                            fileStream.Position += 4; //seek table length
                            fileStream.Position += 4; //wav header length
                            fileStream.Position += 4; //audio data length
                            fileStream.Position += 4; //audio data length high
                            fileStream.Position += 4; //wav tail length
                            fileStream.Position += 16; //md5

                            byte[] compressionLevelBuffer = new byte[2];
                            fileStream.Read(compressionLevelBuffer, 0, compressionLevelBuffer.Length);
                            // In this layout, level, flags, samples per frame, final frame samples
                            // and total frames come before bit depth, channels and rate, an order
                            // that differs from the older branch.
                            _CompressionLevel = BitConverter.ToUInt16(compressionLevelBuffer, 0);

                            byte[] formatFlagBuffer = new byte[2];
                            fileStream.Read(formatFlagBuffer, 0, formatFlagBuffer.Length);
                            _FormatFlags = BitConverter.ToUInt16(formatFlagBuffer, 0);

                            byte[] samplesPerFrameBuffer = new byte[4];
                            fileStream.Read(samplesPerFrameBuffer, 0, samplesPerFrameBuffer.Length);
                            _SamplesPerFrame = BitConverter.ToUInt32(samplesPerFrameBuffer, 0);

                            byte[] finalFrameSamplesBuffer = new byte[4];
                            fileStream.Read(finalFrameSamplesBuffer, 0, finalFrameSamplesBuffer.Length);
                            _FinalFrameSamples = BitConverter.ToUInt32(finalFrameSamplesBuffer, 0);

                            byte[] totalFramesBuffer = new byte[4];
                            fileStream.Read(totalFramesBuffer, 0, totalFramesBuffer.Length);
                            _TotalFrames = BitConverter.ToUInt32(totalFramesBuffer, 0);

                            byte[] bitsPerSampleBuffer = new byte[2];
                            fileStream.Read(bitsPerSampleBuffer, 0, bitsPerSampleBuffer.Length);
                            _BitsPerSample = BitConverter.ToUInt16(bitsPerSampleBuffer, 0);

                            byte[] channelsBuffer = new byte[2];
                            // The channel count is read into the bits-per-sample buffer. This
                            // works only because both are 2 bytes and bits per sample was already
                            // decoded.
                            fileStream.Read(bitsPerSampleBuffer, 0, bitsPerSampleBuffer.Length);
                            _Channels = BitConverter.ToUInt16(bitsPerSampleBuffer, 0);

                            byte[] sampleRateBuffer = new byte[4];
                            fileStream.Read(sampleRateBuffer, 0, sampleRateBuffer.Length);
                            _SampleRate = BitConverter.ToUInt32(sampleRateBuffer, 0);
                        }
                        else
                        {
                            // Older headers put the compression level straight after the version,
                            // with no padding or descriptor.
                            byte[] compressionLevelBuffer = new byte[2];
                            fileStream.Read(compressionLevelBuffer, 0, compressionLevelBuffer.Length);
                            _CompressionLevel = BitConverter.ToUInt16(compressionLevelBuffer, 0);

                            byte[] formatFlagBuffer = new byte[2];
                            fileStream.Read(formatFlagBuffer, 0, formatFlagBuffer.Length);
                            _FormatFlags = BitConverter.ToUInt16(formatFlagBuffer, 0);

                            // Older headers give no bit depth. It comes from format flag bit 0 (8
                            // bits) or bit 3 (24 bits), and 16 otherwise.
                            bool fpBitsPerSampleFlag = Convert.ToBoolean(_FormatFlags & 1);
                            // Bit 0 is tested first, so a header with both bits set counts as
                            // 8-bit: flags 0x0009 give 8, 0x0008 give 24, and 0x0000 give 16.
                            bool threeDotEightBitsSampleFlag = Convert.ToBoolean((_FormatFlags >> 3) & 1);
                            if (fpBitsPerSampleFlag)//FP_BITS_PER_SAMPLE_FLAG
                            {
                                _BitsPerSample = 8;
                            }
                            else if (threeDotEightBitsSampleFlag) //THREE_DOT_EIGHT_BITS_PER_SAMPLE_FLAG
                            {
                                _BitsPerSample = 24;
                            }
                            else
                            {
                                _BitsPerSample = 16;
                            }

                            byte[] channelsBuffer = new byte[2];
                            fileStream.Read(channelsBuffer, 0, channelsBuffer.Length);
                            _Channels = BitConverter.ToUInt16(channelsBuffer, 0);

                            byte[] sampleRateBuffer = new byte[4];
                            fileStream.Read(sampleRateBuffer, 0, sampleRateBuffer.Length);
                            _SampleRate = BitConverter.ToUInt32(sampleRateBuffer, 0);

                            // 8 bytes between sample rate and total frames are skipped.
                            fileStream.Position += 4; //wav header bytes
                            fileStream.Position += 4; //wav tail bytes

                            byte[] totalFramesBuffer = new byte[4];
                            fileStream.Read(totalFramesBuffer, 0, totalFramesBuffer.Length);
                            _TotalFrames = BitConverter.ToUInt32(totalFramesBuffer, 0);

                            byte[] finalFrameSamplesBuffer = new byte[4];
                            fileStream.Read(finalFrameSamplesBuffer, 0, finalFrameSamplesBuffer.Length);
                            _FinalFrameSamples = BitConverter.ToUInt32(finalFrameSamplesBuffer, 0);

                            // The level just read is passed in; it changes the result only for
                            // versions 3800 to 3899.
                            _SamplesPerFrame = SamplesPerFrame(_Version, _CompressionLevel);
                        }

                        //Validar resultados
                        ulong totalSamples = _TotalFrames > 0 ? ((ulong)_TotalFrames - 1) * _SamplesPerFrame + _FinalFrameSamples : 0;

                        // A zero in any of these would give a zero or undefined duration, so the
                        // file is rejected before dividing. For example, 10 frames of 73728
                        // samples with 1000 in the last frame give 9 × 73728 + 1000 = 664552
                        // samples, which at 44100 Hz is 664552000 / 44100 = 15069 ms with integer
                        // division.
                        if (totalSamples == 0 || _SampleRate == 0 || _Channels == 0 || _SamplesPerFrame == 0)
                            throw new Exception("Error: Invalid Monkey's Audio parameters;");

                        //Calcular duración
                        _Duration = TimeSpan.FromMilliseconds((totalSamples * 1000) / _SampleRate);

                        //Calcular bitrate
                        double totalBits = (double)(_FileInfo.Length - APE.HasAPE(_FileInfo.FullName) - ID3v1.HasTag(_FileInfo.FullName)) * 8.0;
                        // Bits divided by seconds, then by 1000, then rounded: 1,000,000 bytes
                        // left after the tag values are subtracted, over 16 s, gives 8,000,000 /
                        // 16 / 1000 = 500. Math.Round with no mode rounds halves to even, so 500.5
                        // gives 500.
                        _Bitrate = (int)Math.Round((totalBits / _Duration.TotalSeconds) / 1000, 0);
                    }
                    else
                    {
                        // Reached when the identifier check fails; the catch below turns it into
                        // the error message.
                        throw new Exception("Error: Invalid Monkey's audio file, identifier not found;");
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message survives; fields read before the failure, such as _Version,
                // keep their values.
                prmErrorMessage = ex.Message;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Samples per frame for headers older than 3980, by version, and by compression level for
        /// 3800 to 3899.
        /// </summary>
        private uint SamplesPerFrame(int prmVersion, int prmCompressionLevel)
        {
            // Only versions below 3980 reach this method, so this branch covers 3950 to 3979 and
            // returns 294912.
            if (prmVersion >= 3950)
                return 73728 * 4;

            if (prmVersion >= 3900)
                return 73728;

            // Versions 3800 to 3899 get 73728 only at level 4000; 3850 at level 2000 falls through
            // to 9216, as does every version below 3800.
            if ((prmVersion >= 3800) && (prmCompressionLevel == 4000))
                return 73728;

            return 9216;
        }

        #endregion
    }
}
