using System;
using System.Text;

namespace weldaniaMPEG
{
    /// <summary>
    /// Decodes the 36-byte LAME extension of an MP3 info header; any other length, or a tag other
    /// than "LAME", leaves HasLame false and all fields at defaults.
    /// </summary>
    public class LameHeader
    {
        private bool _HasLame;
        private string _Identifier;
        private string _Version;
        private byte _Revision;
        private BitrateMode _BitrateMode;
        private int _LowPass;
        private float _PeakSignalAmplitude;
        private int _RadioReplayGain;
        private int _AudiophileReplayGain;
        private byte _EncodingFlags;
        private byte _ATH;
        private byte _Bitrate;
        private int _EncoderDelays;
        private byte _Misc;
        private byte _Mp3Gain;
        private int _PresetAndSurround;
        private long _MusicLength;
        private byte[] _CRC16Music = new byte[2];
        private byte[] _CRC16Header = new byte[2];

        #region 公開プロパティ

        public bool HasLame
        {
            get { return _HasLame; }
        }

        public string Identifier
        {
            get { return _Identifier; }
        }

        public string Version
        {
            get { return _Version; }
        }

        /// <summary>
        /// _Revision is the high nibble of byte 9, so the index into LameHeaderRevision is always 0
        /// to 15.
        /// </summary>
        public string Revision
        {
            get { return MPEGProperties.LameHeaderRevision[_Revision]; }
        }

        public BitrateMode BitrateMode
        {
            get { return _BitrateMode; }
        }

        public int LowPass
        {
            get { return _LowPass ; }
        }

        public byte Bitrate
        {
            get { return _Bitrate; }
        }

        public long MusicLength
        {
            get { return _MusicLength; }
        }

        /// <summary>
        /// Lame Header直後の楽音部分のCRC16
        /// </summary>
        public byte[] CRC16Music
        {
            get { return _CRC16Music; }
        }

        /// <summary>
        /// Lame Header全体のCRC16
        /// </summary>
        public byte[] CRC16Header
        {
            get { return _CRC16Header; }
        }

        #endregion

        public LameHeader(byte[] prmRawLameHeader)
        {
            // Exactly 36 bytes are required; offsets 0 through 35 are read without further bounds
            // checks.
            if (prmRawLameHeader.Length == 36)
            {
                _Identifier = System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(prmRawLameHeader, 0, 4);
                if (_Identifier == "LAME")
                {
                    _HasLame = true;

                    // 4-8
                    _Version = System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(prmRawLameHeader, 4, 5);

                    // 9 - MMMMNNNN
                    // Revision
                    _Revision = (byte)((prmRawLameHeader[9] & 0xF0) >> 4);
                    // BitrateMode
                    _BitrateMode = new BitrateMode ((byte)(prmRawLameHeader[9] & 0x0F));

                    // 10 - Lowpass filter value. The lowpass filter value, stored as an unsigned byte, is the stored value * 100.
                    _LowPass = prmRawLameHeader[10] * 100;

                    // 11-14 - Peak signal amplitude (0 if encoded without the --replaygain-accurate option); encoded as little-endian 32-bit float.
                    byte[] peakSignalAmplitude = new byte[4];
                    System.Array.Copy(prmRawLameHeader, 11, peakSignalAmplitude, 0, 4);
                    // BitConverter uses machine byte order, so this matches the little-endian
                    // field only on little-endian hosts.
                    _PeakSignalAmplitude = BitConverter.ToSingle(peakSignalAmplitude, 0);

                    // 15-16 Radio Replay Gain: Unknown if 0, otherwise divide by 10 to get the dB value and look at the 7th LSB bit (0x40) to get the sign.
                    byte[] radioReplayGain = new byte[2];
                    System.Array.Copy(prmRawLameHeader, 15, radioReplayGain, 0, 2);
                    // Kept as the raw big-endian 16-bit word; the sign bit and divide-by-10 are
                    // not applied here.
                    _RadioReplayGain = (radioReplayGain[0] << 8) | radioReplayGain[1];

                    // 17-18 - Audiophile Replay Gain: Unknown if 0, otherwise divide by 10 to get the dB value and look at the 7th LSB bit (0x40) to get the sign.
                    byte[] audiophileReplayGain = new byte[2];
                    System.Array.Copy(prmRawLameHeader, 17, audiophileReplayGain, 0, 2);
                    _AudiophileReplayGain = (audiophileReplayGain[0] << 8) | audiophileReplayGain[1];

                    // 19 - Encoding flags + ATH Type
                    _EncodingFlags = (byte)((prmRawLameHeader[19] & 0xF0) >> 4);
                    _ATH = (byte)(prmRawLameHeader[19] & 0x0F);

                    // 20 - Bitrate: Specified as (for example) 128kbit for 128kbit CBR or as minimal bitrate for VBR or as average bitrate for ABR.
                    _Bitrate = prmRawLameHeader[20];

                    // 21,22,23 - Encoder delays
                    byte[] encoderDelays = new byte[3];
                    System.Array.Copy(prmRawLameHeader, 21, encoderDelays, 0, 3);
                    // Three bytes packed into 24 bits, holding two 12-bit values (encoder delay
                    // and padding) that are not split here.
                    _EncoderDelays = (encoderDelays[0] << 16) | (encoderDelays[1] << 8) | encoderDelays[2];

                    // 24 - Misc
                    _Misc = prmRawLameHeader[24];

                    // 25 - MP3Gain
                    _Mp3Gain = prmRawLameHeader[25];

                    // 26,27 - Preset and Surround Info
                    byte[] presetAndSurround = new byte[2];
                    System.Array.Copy(prmRawLameHeader, 26, presetAndSurround, 0, 2);
                    _PresetAndSurround = (presetAndSurround[0] << 8) | presetAndSurround[1];

                    // 28,29,30,31 - Length
                    byte[] length = new byte[4];
                    System.Array.Copy(prmRawLameHeader, 28, length, 0, 4);
                    // The shift on length[0] is done in int, so a first byte of 0x80 or more
                    // yields a negative MusicLength.
                    _MusicLength = (length[0] << 24) | (length[1] << 16) | (length[2] << 8) | length[3];

                    System.Array.Copy(prmRawLameHeader, 32, _CRC16Music, 0, 2);
                    System.Array.Copy(prmRawLameHeader, 34, _CRC16Header, 0, 2);
                }
            }
        }
    }
}
