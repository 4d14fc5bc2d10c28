/*
 * Reads the body of an AIFF COMM chunk into channel count, sample frame count, sample size and
 * sample rate, then derives a bitrate and a playback duration from the sound data length the
 * caller passes in. The constructor reads each field in fixed order from one MemoryStream over the
 * raw bytes. ConvertFromIeeeExtended turns the 10-byte sample rate into a number. Every value is
 * computed once, during construction, and exposed through read-only properties.
 */
using System;
using System.IO;
using System.Text;
using weldaniaGlobal;

namespace weldaniaAIFF
{
    public class AIFFCOMMChunk
    {
        private short _Channels;
        private uint _SampleFrames;
        private short _SampleSize;
        private int _SampleRate;
        /// <summary>
        /// Holds bits per second until a duration is computed, then holds that value divided by
        /// 1000; it stays 0 when the compression type is not NONE or SOWT, or when the chunk is 19
        /// to 22 bytes long.
        /// </summary>
        private int _Bitrate;
        /// <summary>
        /// Stays TimeSpan.Zero unless both the sound data length and the bitrate are positive.
        /// </summary>
        private TimeSpan _Duration;
        private string _Description;

        #region 公開プロパティ

        public short Channels
        {
            get { return _Channels; }
        }

        public string NumChannels
        {
            get
            {
                // Gives 1 as Mono and 2 as Stereo; any other count, including 0 or a negative
                // value, is formatted as "{n} Channels".
                switch (_Channels)
                {
                    case 1:
                        return "Mono";
                    case 2:
                        return "Stereo";
                    default:
                        return string.Format("{0} Channels",_Channels);
                }
            }
        }

        public uint SampleFrames
        {
            get { return _SampleFrames; }
        }

        public short SampleSize
        {
            get { return _SampleSize; }
        }

        public int SampleRate
        {
            get { return _SampleRate; }
        }

        public int Bitrate
        {
            get { return _Bitrate; }
        }

        public TimeSpan Duration
        {
            get { return _Duration; }
        }

        public string Description
        {
            get { return _Description; }
        }

        #endregion

        public AIFFCOMMChunk(byte[] prmRawData, long prmSSNDDataLength, string prmFormType)
        {
            // 18 bytes is the least the reads below need: 2 for channels, 4 for frames, 2 for
            // sample size and 10 for the rate; shorter input throws.
            if (prmRawData.Length >= 18)
            {
                MemoryStream ms = new MemoryStream(prmRawData);

                byte[] numChannelsBytes = new byte[2];
                ms.Read(numChannelsBytes, 0, numChannelsBytes.Length);
                _Channels = weldaniaBitConverter.BE.ToInt16(numChannelsBytes);

                byte[] numSampleFramesBytes = new byte[4];
                ms.Read(numSampleFramesBytes, 0, numSampleFramesBytes.Length);
                _SampleFrames = weldaniaBitConverter.BE.ToUInt32(numSampleFramesBytes);

                byte[] sampleSizeBytes = new byte[2];
                ms.Read(sampleSizeBytes, 0, sampleSizeBytes.Length);
                _SampleSize = weldaniaBitConverter.BE.ToInt16(sampleSizeBytes);

                byte[] sampleRateBytes = new byte[10];
                ms.Read(sampleRateBytes, 0, sampleRateBytes.Length);
                // The cast drops any fraction, so 44100.0 becomes 44100.
                this._SampleRate = (int)ConvertFromIeeeExtended(sampleRateBytes);

                // Starts as the form type passed in, for example AIFC; a compression type may be
                // appended below.
                _Description = string.Format("{0}", prmFormType);

                if (prmRawData.Length == 18)
                {
                    // Example: 44100 Hz × 16 bits × 2 channels gives 1,411,200 bits per second.
                    _Bitrate = _SampleRate * _SampleSize * _Channels;
                }
                else if (prmRawData.Length > 22)
                {
                    // A longer chunk carries a 4-byte compression type after the rate, which is
                    // read only when more than 22 bytes are present.
                    byte[] formType = new byte[4];
                    ms.Read(formType, 0, formType.Length);
                    string formTypeStr = Encoding.ASCII.GetString(formType).ToUpper();
                    _Description = string.Format("{0} - {1}", _Description, formTypeStr);

                    // The comparison uses the upper-cased text, so sowt also matches.
                    if (formTypeStr == "NONE" || formTypeStr == "SOWT")
                    {
                        _Bitrate = _SampleRate * _SampleSize * _Channels;
                    }
                }

                if (prmSSNDDataLength > 0 && _Bitrate > 0)
                {
                    // Bytes × 8 gives bits, divided as whole numbers: 10,584,000 bytes × 8 /
                    // 1,411,200 = 60 seconds. The bitrate then becomes 1411 kilobits, also by
                    // whole-number division.
                    _Duration = TimeSpan.FromSeconds(prmSSNDDataLength * 8 / _Bitrate);
                    this._Bitrate /= 1000;
                }
            }
            else
            {
                throw new Exception(string.Format("Error: Invalid COMM Chunk Length: {0}", prmRawData.Length));
            }
        }

        #region ConvertFromIeeeExtended

        /// <summary>
        /// http://www.cocoadev.com/index.pl?ConvertFromIeeeExtended
        /// </summary>
        private double ConvertFromIeeeExtended(byte[] prmRawData)
        {
            double f;
            int expon;
            long hiMant, loMant;

            // The sign bit is masked off here and applied at the end; the remaining 15 bits hold
            // the biased exponent.
            expon = ((prmRawData[0] & 0x7F) << 8) | (prmRawData[1] & 0xFF);
            // hiMant and loMant are the upper and lower 32 bits of the 64-bit mantissa, each put
            // together most significant byte first.
            hiMant = ((long)(prmRawData[2] & 0xFF) << 24) | ((long)(prmRawData[3] & 0xFF) << 16) | ((long)(prmRawData[4] & 0xFF) << 8) | ((long)prmRawData[5] & 0xFF);
            loMant = ((long)(prmRawData[6] & 0xFF) << 24) | ((long)(prmRawData[7] & 0xFF) << 16) | ((long)(prmRawData[8] & 0xFF) << 8) | ((long)prmRawData[9] & 0xFF);

            // An all-zero exponent and mantissa give exactly 0, whatever the sign bit.
            if ((expon == 0) && (hiMant == 0) && (loMant == 0))
            {
                f = 0;
            }
            else
            {
                if (expon == 0x7FFF)
                {
                    /* Infinity or NaN */
                    f = Double.NaN;
                }
                else
                {
                    // Removing the 16383 bias makes hiMant's top bit weigh 2^e, so the result is
                    // hiMant × 2^(e−31) + loMant × 2^(e−63). Example: exponent 0x400E gives e =
                    // 15, and hiMant 0xAC440000 × 2^−16 = 44100.
                    expon -= 16383;
                    f = hiMant * Math.Pow(2, (expon -= 31));
                    f += loMant * Math.Pow(2, (expon -= 32));
                }
            }

            // When the top bit of the first byte is set, the result is negated.
            if ((prmRawData[0] & 0x80) == 0x80)
            {
                return f *= -1;
            }
            else return f;
        }

        #endregion
    }
}
