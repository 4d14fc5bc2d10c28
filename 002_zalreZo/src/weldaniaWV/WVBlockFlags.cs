/*
 * Decodes the 4-byte flags field of a WavPack block header into bits per sample, channel layout,
 * compression mode and sampling rate. The constructor extracts each field with shifts and masks
 * and looks two of them up in fixed tables. The string properties then turn the stored bits into
 * display text. Any input length other than 4 throws.
 */
using System;

namespace weldaniaWV
{
    #region WVBlockFlag.cs

    public class WVBlockFlags
    {
        #region private attributes...

        private string _Description = string.Empty;
        /// <summary>
        /// Indexed by the two low bits of the first byte, so every index from 0 to 3 has an entry.
        /// </summary>
        private int[] _BitsPerSampleBuffer = new int[] { 8, 16, 24, 32 };
        private int _BitsPerSample;
        private byte _Channels;
        private byte _CompressionMode;
        private byte _StereoMode;
        /// <summary>
        /// Fifteen rates for indexes 0 to 14; index 15 has no entry here.
        /// </summary>
        private int[] _SamplingRateBuffer = new int[] { 6000, 8000, 9600, 11025, 12000, 16000, 22050, 24000, 32000, 44100, 48000, 64000, 88200, 96000, 192000 };
        private int _SamplingRate;

        #endregion

        #region public attributes...

        public int BitsPerSample
        {
            get { return _BitsPerSample; }
        }

        /// <summary>
        /// A set mono bit gives "Mono"; otherwise the joint-stereo bit chooses between "Stereo" and
        /// "Joint Stereo".
        /// </summary>
        public string Channels
        {
            get
            {
                switch (_Channels)
                {
                    case 0:

                        if (_StereoMode == 0)
                        {
                            return "Stereo";
                        }
                        else
                        {
                            return "Joint Stereo";
                        }

                    case 1:
                        return "Mono";
                    default:
                        return "Unknown";
                }
            }
        }

        public string CompressionMode
        {
            get
            {
                switch (_CompressionMode)
                {
                    case 0:
                        return "Lossless";
                    case 1:
                        return "Hybrid";
                    default:
                        return "Unknown";
                }
            }
        }

        public int SamplingRate
        {
            get { return _SamplingRate; }
        }

        public string Description
        {
            get { return string.Format("WavPack {0}", CompressionMode); }
        }

        #endregion

        #region methods...

        public WVBlockFlags(byte[] prmRawData)
        {
            if (prmRawData.Length == 4)
            {
                _BitsPerSample = _BitsPerSampleBuffer[(prmRawData[0] & 0x03)];
                // Bit 2 is the mono flag, bit 3 hybrid compression and bit 4 joint stereo.
                _Channels = ((byte)((prmRawData[0] >> 2) & 0x01));
                _CompressionMode = ((byte)((prmRawData[0] >> 3) & 0x01));
                _StereoMode = ((byte)((prmRawData[0] >> 4) & 0x01));

                // The rate index is 4 bits spanning two bytes: bit 7 of the third byte is its low
                // bit and bits 0 to 2 of the fourth are its high bits. Example: 0x80 and 0x04 give
                // 1 | 8 = 9, which is 44100.
                int indice = (((prmRawData[2] >> 7) & 0x01) | ((prmRawData[3] & 0x07) << 1));

                // Index 15 falls outside the table, so SamplingRate stays 0.
                if (indice < 0x0F)
                {
                    _SamplingRate = _SamplingRateBuffer[indice];
                }
            }
            else
            {
                throw new Exception(string.Format("Error: WVBlockFlags. Invalid prmRawData.length: {0}", prmRawData.Length));
            }
        }

        #endregion
    }

    #endregion
}
