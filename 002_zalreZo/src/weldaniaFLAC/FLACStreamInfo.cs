/*
 * Decodes a FLAC STREAMINFO block, which must be exactly 34 bytes, into sample rate, channels,
 * bits per sample, length, average bitrate and the MD5 signature of the decoded audio. The
 * constructor reads the big-endian fields in order through a MemoryStream and assembles the ones
 * that are not byte-aligned from shifted and masked bytes. It also keeps the raw block for
 * RawData. The caller passes the byte length of the encoded audio, which is used only for the
 * bitrate. Any other block length throws.
 */
using System;
using System.IO;
using System.Text; // For StringBuilder class.
using System.Security.Cryptography;

namespace weldaniaFLAC
{
    #region FLACStreamInfo.cs

    public class FLACStreamInfo
    {
        #region private attributes...

        private int _MinBlockSize;
        private int _MaxBlockSize;
        private int _MinFrameSize;
        private int _MaxFrameSize;
        private int _SampleRate; // Hz
        private int _Channels;
        private int _Bitrate;
        private string _ChannelMode = string.Empty;
        private int _BitsPerSample;
        /// <summary>
        /// 36-bit count of samples per channel; 0 when the stream does not state it.
        /// </summary>
        private System.Int64 _TotalSamples;
        private TimeSpan _Duration;
        private string _MD5 = string.Empty;

        private byte[] _RawData;

        #endregion

        #region public attributes...

        public int SampleRate
        {
            get { return _SampleRate; }
        }

        public int Channels
        {
            get { return _Channels; }
        }

        public int Bitrate
        {
            get { return _Bitrate; }
        }

        public string ChannelMode
        {
            get { return _ChannelMode; }
        }

        public int BitsPerSample
        {
            get { return _BitsPerSample; }
        }

        public TimeSpan Duration
        {
            get { return _Duration; }
        }

        public string MD5
        {
            get { return _MD5; }
        }

        public byte[] RawData
        {
            get { return _RawData; }
        }

        #endregion

        public FLACStreamInfo(byte[] prmRawData, Int64 prmRawAudioDataLength)
        {
            if (prmRawData.Length == 34)
            {
                _RawData = prmRawData;

                System.IO.MemoryStream ms = new System.IO.MemoryStream(prmRawData);

                // 2 bytes MinBlockSize  
                byte[] minBlockSizeBytes = new byte[2];
                ms.Read(minBlockSizeBytes, 0, minBlockSizeBytes.Length);
                // Big-endian, with the high byte first: 0x10 0x00 gives 4096.
                _MinBlockSize = (minBlockSizeBytes[0] << 8) | minBlockSizeBytes[1];

                // 2 bytes MaxBlockSize
                byte[] maxBlockSizeBytes = new byte[2];
                ms.Read(maxBlockSizeBytes, 0, maxBlockSizeBytes.Length);
                _MaxBlockSize = (maxBlockSizeBytes[0] << 8) | maxBlockSizeBytes[1];

                // 3 bytes MinFrameSize
                byte[] minFrameSizeBytes = new byte[3];
                ms.Read(minFrameSizeBytes, 0, minFrameSizeBytes.Length);
                // A 24-bit big-endian value; 0 means the frame size is not known.
                _MinFrameSize = (minFrameSizeBytes[0] << 16) | (minFrameSizeBytes[1] << 8) | minFrameSizeBytes[2];

                // 3 bytes MaxFrameSize
                byte[] maxFrameSizeBytes = new byte[3];
                ms.Read(maxFrameSizeBytes, 0, maxFrameSizeBytes.Length);
                _MaxFrameSize = (maxFrameSizeBytes[0] << 16) | (maxFrameSizeBytes[1] << 8) | maxFrameSizeBytes[2];

                // 1st SampleRate+Channels+Bitsper+TotalSamples byte*
                byte[] rate_channels_bitspersample_totalsamples_first_chunk_raw_data = new byte[3];
                ms.Read(rate_channels_bitspersample_totalsamples_first_chunk_raw_data, 0, rate_channels_bitspersample_totalsamples_first_chunk_raw_data.Length);
                // Sample rate is 20 bits: all of the first byte, all of the second and the high
                // nibble of the third. For 44100 (0x0AC44) the bytes are 0x0A, 0xC4 and 0x4_,
                // giving 0xA000 | 0xC40 | 0x4.
                _SampleRate = (rate_channels_bitspersample_totalsamples_first_chunk_raw_data[0] << 12) | 
                    (rate_channels_bitspersample_totalsamples_first_chunk_raw_data[1] << 4) | 
                    (((rate_channels_bitspersample_totalsamples_first_chunk_raw_data[2]) >> 4) & 0x0F);

                // Bits 3 to 1 of the third byte hold channels minus one, so the result is always 1
                // to 8; a third byte of 0x42 gives 1 + 1 = 2.
                _Channels = (((rate_channels_bitspersample_totalsamples_first_chunk_raw_data[2]) >> 1) & 0x07) + 1;

                // Only 1 and 2 are looked up in FLACProperties.FLACChannelMode; 3 to 8 become text
                // such as "6 Channels".
                if (_Channels > 0 && _Channels <= 2)
                {
                    _ChannelMode = FLACProperties.FLACChannelMode[_Channels];
                }
                else
                {
                    _ChannelMode = string.Format("{0} Channels", _Channels);
                }

                // This fifth byte is shared by the bits per sample and the total samples, so it is
                // read once and used by both.
                byte lastByte = (byte)ms.ReadByte();
                // Bits per sample is 5 bits holding the value minus one: the low bit of the third
                // byte is the top bit, the high nibble of the next byte the rest.
                _BitsPerSample = ((((rate_channels_bitspersample_totalsamples_first_chunk_raw_data[2]) & 0x01) << 4) | (((lastByte) >> 4) & 0x0F)) + 1;

                // 4 bytes TotalSamples
                byte[] totalSamplesBytes = new byte[4];
                ms.Read(totalSamplesBytes, 0, totalSamplesBytes.Length);
                // Total samples is 36 bits: the low nibble of lastByte is the top 4 bits.
                _TotalSamples = (long)(lastByte & 0x0F) << 32 | (long)totalSamplesBytes[0] << 24 | (long)totalSamplesBytes[1] << 16 | (long)totalSamplesBytes[2] << 8 | totalSamplesBytes[3];

                // Total samples per channel divided by samples per second: 2,646,000 at 44100 Hz
                // is 60 seconds. When total samples is 0 the duration is zero.
                _Duration = TimeSpan.FromSeconds(_TotalSamples / (double)_SampleRate);
                // In kbit/s: 10,000,000 audio bytes over 60 s gives 80,000,000 / 60 / 1000 ≈ 1333.
                // Total samples 0 means an unknown length, which leaves the bitrate 0.
                if (_TotalSamples > 0)
                    _Bitrate = (int)Math.Round(prmRawAudioDataLength * 8 / _Duration.TotalSeconds / 1000, 0);

                // MD5 Checksum
                byte[] md5Checksum = new byte[16];
                // These are the last 16 bytes, offsets 18 to 33, after the 18 bytes consumed
                // above.
                ms.Read(md5Checksum, 0, md5Checksum.Length);

                for (int i = 0; i < md5Checksum.Length; i++)
                {
                    // Each byte becomes two uppercase hex digits, so the result is 32 characters;
                    // 0x0f gives "0F".
                    _MD5 += md5Checksum[i].ToString("x2").ToUpper();
                }
            }
            else
            {
                throw new Exception(string.Format("FLACStreamInfo: Invalid prmRawDataLength: {0}", prmRawData.Length));
            }
        }
    }

    #endregion
}
