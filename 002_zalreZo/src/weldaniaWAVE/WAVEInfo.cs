/*
 * Builds the display values for a WAVE stream from one WAVERawInfo, reading its AudioFormat,
 * NumChannels, ChunkSize and ByteRate inside the constructor. The format tag and the channel count
 * each go through a lookup switch whose default branch turns any unlisted value into text, so
 * neither string is left unset. Duration and bitrate are both derived from ByteRate with integer
 * arithmetic, so both lose any fraction. Nothing is recomputed afterwards, and the properties only
 * return what the constructor stored.
 */
using System;

namespace weldaniaWAVE
{
    /// <summary>
    /// Turns the raw WAVE header values into display strings, a whole-second duration and a
    /// kilobit-per-second bitrate, all set once in the constructor.
    /// </summary>
    public class WAVEInfo
    {
        /// <summary>
        /// Holds either one of the short names below or, from the default branch, the enum value's
        /// own text.
        /// </summary>
        private string _AudioFormat;
        /// <summary>
        /// Holds a fixed label for counts 1 to 8, or the count's digits for any other value.
        /// </summary>
        private string _NumChannels;
        /// <summary>
        /// Always a whole number of seconds, because it is built from a truncated uint quotient.
        /// </summary>
        private TimeSpan _Duration;
        /// <summary>
        /// Uses 1000 rather than 1024 as the kilo divisor, and any remainder is dropped.
        /// </summary>
        private uint _Bitrate;

        /// <summary>
        /// The properties have no setters, so every value is fixed once the constructor returns.
        /// </summary>
        public string AudioFormat
        {
            get { return(_AudioFormat); }
        }
        public string NumChannels
        {
            get { return (_NumChannels); }
        }
        public TimeSpan Duration
        {
            get { return (_Duration); }
        }
        public uint Bitrate
        {
            get { return (_Bitrate); }
        }
        /// <summary>
        /// All four stored values depend only on the passed object, and each one is assigned before
        /// the constructor ends.
        /// </summary>
        public WAVEInfo(WAVERawInfo prmWAVERawInfo)
        {
            // Known format tags map to short names. Any other tag falls to the default and shows
            // as the enum's ToString text.
            switch (prmWAVERawInfo.AudioFormat)
            {
                // Each case strips the WAVE_FORMAT_ prefix from the member name, so the shown text
                // is the rest of the name in upper case.
                case WAVEFormatTag.WAVE_FORMAT_G723_ADPCM: _AudioFormat = "G723_ADPCM"; break;
                case WAVEFormatTag.WAVE_FORMAT_ANTEX_ADPCME: _AudioFormat = "ANTEX_ADPCME"; break;
                case WAVEFormatTag.WAVE_FORMAT_G721_ADPCM: _AudioFormat = "G721_ADPCM"; break;
                case WAVEFormatTag.WAVE_FORMAT_APTX: _AudioFormat = "APTX"; break;
                case WAVEFormatTag.WAVE_FORMAT_AUDIOFILE_AF36: _AudioFormat = "AUDIOFILE_AF36"; break;
                case WAVEFormatTag.WAVE_FORMAT_AUDIOFILE_AF10: _AudioFormat = "AUDIOFILE_AF10"; break;
                case WAVEFormatTag.WAVE_FORMAT_CONTROL_RES_VQLPC: _AudioFormat = "CONTROL_RES_VQLPC"; break;
                case WAVEFormatTag.WAVE_FORMAT_CONTROL_RES_CR10: _AudioFormat = "CONTROL_RES_CR10"; break;
                case WAVEFormatTag.WAVE_FORMAT_CREATIVE_ADPCM: _AudioFormat = "CREATIVE_ADPCM"; break;
                case WAVEFormatTag.WAVE_FORMAT_DOLBY_AC2: _AudioFormat = "DOLBY_AC2"; break;
                case WAVEFormatTag.WAVE_FORMAT_DSPGROUP_TRUESPEECH: _AudioFormat = "DSPGROUP_TRUESPEECH"; break;
                case WAVEFormatTag.WAVE_FORMAT_DIGISTD: _AudioFormat = "DIGISTD"; break;
                case WAVEFormatTag.WAVE_FORMAT_DIGIFIX: _AudioFormat = "DIGIFIX"; break;
                case WAVEFormatTag.WAVE_FORMAT_DIGIREAL: _AudioFormat = "DIGIREAL"; break;
                case WAVEFormatTag.WAVE_FORMAT_DIGIADPCM: _AudioFormat = "DIGIADPCM"; break;
                case WAVEFormatTag.WAVE_FORMAT_ECHOSC1: _AudioFormat = "ECHOSC1"; break;
                case WAVEFormatTag.WAVE_FORMAT_FM_TOWNS_SND: _AudioFormat = "FM_TOWNS_SND"; break;
                case WAVEFormatTag.WAVE_FORMAT_IBM_CVSD: _AudioFormat = "IBM_CVSD"; break;
                case WAVEFormatTag.WAVE_FORMAT_OLIGSM: _AudioFormat = "OLIGSM"; break;
                case WAVEFormatTag.WAVE_FORMAT_OLIADPCM: _AudioFormat = "OLIADPCM"; break;
                case WAVEFormatTag.WAVE_FORMAT_OLICELP: _AudioFormat = "OLICELP"; break;
                case WAVEFormatTag.WAVE_FORMAT_OLISBC: _AudioFormat = "OLISBC"; break;
                case WAVEFormatTag.WAVE_FORMAT_OLIOPR: _AudioFormat = "OLIOPR"; break;
                case WAVEFormatTag.WAVE_FORMAT_DVI_ADPCM: _AudioFormat = "DVI_ADPCM"; break;
                // UNKNOWN is the one case given a mixed-case word instead of its upper-case member
                // name.
                case WAVEFormatTag.WAVE_FORMAT_UNKNOWN: _AudioFormat = "Unknown"; break;
                case WAVEFormatTag.WAVE_FORMAT_PCM: _AudioFormat = "PCM"; break;
                case WAVEFormatTag.WAVE_FORMAT_ADPCM: _AudioFormat = "ADPCM"; break;
                case WAVEFormatTag.WAVE_FORMAT_ALAW: _AudioFormat = "ALAW"; break;
                case WAVEFormatTag.WAVE_FORMAT_MULAW: _AudioFormat = "MULAW"; break;
                case WAVEFormatTag.WAVE_FORMAT_GSM610: _AudioFormat = "GSM610"; break;
                case WAVEFormatTag.WAVE_FORMAT_MPEG: _AudioFormat = "MPEG"; break;
                case WAVEFormatTag.WAVE_FORMAT_NMS_VBXADPCM: _AudioFormat = "NMS_VBXADPCM"; break;
                case WAVEFormatTag.WAVE_FORMAT_OKI_ADPCM: _AudioFormat = "OKI_ADPCM"; break;
                case WAVEFormatTag.WAVE_FORMAT_SIERRA_ADPCM: _AudioFormat = "SIERRA_ADPCM"; break;
                case WAVEFormatTag.WAVE_FORMAT_SONARC: _AudioFormat = "SONARC"; break;
                case WAVEFormatTag.WAVE_FORMAT_MEDIASPACE_ADPCM: _AudioFormat = "MEDIASPACE_ADPCM"; break;
                case WAVEFormatTag.WAVE_FORMAT_YAMAHA_ADPCM: _AudioFormat = "YAMAHA_ADPCM"; break;
                // For a tag value with no named enum member, ToString yields the number itself,
                // such as "1234".
                default: _AudioFormat = prmWAVERawInfo.AudioFormat.ToString(); break;
            }
            // Counts 1 to 8 get fixed labels. Any other count, including 0, is shown as the bare
            // number.
            switch (prmWAVERawInfo.NumChannels)
            {
                // One channel is labelled Mono and two Stereo. From 3 to 8 the label is the count
                // followed by the word Channels.
                case 1: _NumChannels = "Mono"; break;
                case 2: _NumChannels = "Stereo"; break;
                case 3: _NumChannels = "3 Channels"; break;
                case 4: _NumChannels = "4 Channels"; break;
                case 5: _NumChannels = "5 Channels"; break;
                case 6: _NumChannels = "6 Channels"; break;
                case 7: _NumChannels = "7 Channels"; break;
                case 8: _NumChannels = "8 Channels"; break;
                // A count of 9 becomes "9" rather than "9 Channels", so the label style changes
                // above 8.
                default: _NumChannels = prmWAVERawInfo.NumChannels.ToString(); break;
            }
            // Integer division drops the fraction, so duration is in whole seconds. For example,
            // ChunkSize 1,764,000 / ByteRate 176,400 = 10 s. A ByteRate of 0 throws
            // DivideByZeroException.
            uint lDurSecTemp = prmWAVERawInfo.ChunkSize / prmWAVERawInfo.ByteRate;
            // The cast to int needs the quotient to fit in int seconds.
            _Duration = new TimeSpan(0, 0, (int)lDurSecTemp);
            // Truncates to kbps. For example, 176,400 * 8 / 1000 = 1411. The uint product wraps if
            // ByteRate is above about 536 million.
            _Bitrate = prmWAVERawInfo.ByteRate * 8 / 1000;
        }
    }
}
