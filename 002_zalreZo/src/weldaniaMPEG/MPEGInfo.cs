/*
 * Holds the read-only properties of one MPEG audio frame header, together with a bitrate mode and
 * a duration supplied by the caller. All values are set once in the constructor. Most come from
 * using the raw header fields of MPEGRawInfo as indexes into the MPEGProperties lookup tables, and
 * the others are copied or converted directly.
 */
using System;

namespace weldaniaMPEG
{
    public class MPEGInfo
    {
        private string _Version;
        public string Version
        {
            get { return _Version; }
        }

        private string _Layer;
        public string Layer
        {
            get { return _Layer; }
        }

        private bool _Protection;
        public bool Protection
        {
            get { return _Protection; }
        }

        private short _Bitrate;
        public short Bitrate
        {
            get { return _Bitrate; }
        }

        private ushort _SamplingFrequency;
        public ushort SamplingFrequency
        {
            get { return _SamplingFrequency; }
        }

        private bool _Padding;
        public bool Padding
        {
            get { return _Padding; }
        }

        private bool _PrivateBit;
        public bool PrivateBit
        {
            get { return _PrivateBit; }
        }

        private string _ChannelMode;
        public string ChannelMode
        {
            get { return _ChannelMode; }
        }

        private byte _ModeExtension;
        public byte ModeExtension
        {
            get { return _ModeExtension; }
        }

        private bool _Copyright;
        public bool Copyright
        {
            get { return _Copyright; }
        }

        private bool _Original;
        public bool Original
        {
            get { return _Original; }
        }

        private string _Emphasis;
        public string Emphasis
        {
            get { return _Emphasis; }
        }

        private int _Checksum;
        public int Checksum
        {
            get { return _Checksum; }
        }

        /// <summary>
        /// Stored as short but exposed as int. The widening loses nothing.
        /// </summary>
        private short _SamplePerFrame;
        public int SamplePerFrame
        {
            get { return _SamplePerFrame; }
        }

        private int _FrameSize;
        public int FrameSize
        {
            get { return _FrameSize; }
        }

        private long _FramePosition;
        public long FramePosition
        {
            get { return _FramePosition; }
        }

        private BitrateMode _BitrateMode;
        public BitrateMode BitrateMode
        {
            get { return _BitrateMode; }
        }

        private TimeSpan _Duration;
        public TimeSpan Duration
        {
            get { return _Duration; }
        }

        /// <summary>
        /// The bitrate and duration come from the caller, not from the raw header, so they can
        /// reflect a whole-stream calculation rather than this one frame.
        /// </summary>
        public MPEGInfo(MPEGRawInfo prmMPEGRawInfo, BitrateMode prmBitrateMode, double prmDuration, double prmBitrate)
        {
            // Raw field values are used directly as table indexes. A value outside a table's
            // bounds makes the constructor throw IndexOutOfRangeException.
            _Version = MPEGProperties.MPEGAudioVersion[prmMPEGRawInfo.Version];
            _Layer = MPEGProperties.MPEGLayerDescription[prmMPEGRawInfo.Layer];
            _Protection = MPEGProperties.MPEGProtection[prmMPEGRawInfo.Protection];
            // The cast truncates rather than rounds: 127.9 becomes 127.
            _Bitrate = (short)prmBitrate;
            // The sampling rate depends on both the version index (row) and the raw frequency
            // index (column).
            _SamplingFrequency = MPEGProperties.MPEGSamplingFrequency[prmMPEGRawInfo.Version, prmMPEGRawInfo.SamplingFrequency];
            // Convert.ToBoolean maps any nonzero raw bit value to true and zero to false.
            _Padding = Convert.ToBoolean(prmMPEGRawInfo.Padding);
            _PrivateBit = Convert.ToBoolean(prmMPEGRawInfo.PrivateBit);
            _ChannelMode = MPEGProperties.MPEGChannelMode[prmMPEGRawInfo.ChannelMode];
            // The mode-extension value is looked up per layer, so the same raw bits can map to
            // different values for different layers.
            _ModeExtension = MPEGProperties.MPEGModeExtension[prmMPEGRawInfo.Layer, prmMPEGRawInfo.ModeExtension];
            _Copyright = Convert.ToBoolean(prmMPEGRawInfo.Copyright);
            _Original = Convert.ToBoolean(prmMPEGRawInfo.Original);
            _Emphasis = MPEGProperties.MPEGEmphasis[prmMPEGRawInfo.Emphasis];
            // The checksum is read only when the table-mapped protection flag is true. Otherwise
            // it stays 0.
            if (_Protection)
            {
                // The checksum is two bytes read big-endian. For example, 0x12 and 0x34 give
                // 0x1234 = 4660.
                _Checksum = (prmMPEGRawInfo.Checksum[0] << 8) | prmMPEGRawInfo.Checksum[1];
            }
            _SamplePerFrame = prmMPEGRawInfo.SamplePerFrame;
            _FrameSize = prmMPEGRawInfo.FrameSize;
            _FramePosition = prmMPEGRawInfo.FramePosition;
            _BitrateMode = prmBitrateMode;
            // Math.Round uses round-half-to-even by default, so 183.5 seconds becomes 184 and
            // 182.5 becomes 182. Only whole seconds are kept.
            _Duration = new TimeSpan(0, 0, (int)Math.Round(prmDuration));
        }
    }
}
