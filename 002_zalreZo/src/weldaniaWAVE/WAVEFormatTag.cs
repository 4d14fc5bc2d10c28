/*
 * Named UInt16 codes for the format tag field of a WAVE "fmt " chunk, kept as constants on a
 * class, with no other members.
 */
namespace weldaniaWAVE
{
    /// <summary>
    /// The format tags of the WAVE "fmt " chunk. Constants, not an enum, so that a switch on the
    /// raw UInt16 can name them.
    /// </summary>
    public class WAVEFormatTag
    {
        /// <summary>
        /// Zero is named as unknown, so a tag of 0 in a file still matches a constant.
        /// </summary>
        public const ushort WAVE_FORMAT_UNKNOWN = 0x0000;
        /// <summary>
        /// The codes are not contiguous: 0x0003, 0x0004 and many others have no name here. A switch
        /// over a read tag needs a default case for codes outside this list.
        /// </summary>
        public const ushort WAVE_FORMAT_PCM = 0x0001;
        public const ushort WAVE_FORMAT_ADPCM = 0x0002;
        public const ushort WAVE_FORMAT_IBM_CVSD = 0x0005;
        public const ushort WAVE_FORMAT_ALAW = 0x0006;
        public const ushort WAVE_FORMAT_MULAW = 0x0007;
        public const ushort WAVE_FORMAT_OKI_ADPCM = 0x0010;
        public const ushort WAVE_FORMAT_DVI_ADPCM = 0x0011;
        public const ushort WAVE_FORMAT_MEDIASPACE_ADPCM = 0x0012;
        public const ushort WAVE_FORMAT_SIERRA_ADPCM = 0x0013;
        public const ushort WAVE_FORMAT_G723_ADPCM = 0x0014;
        public const ushort WAVE_FORMAT_DIGISTD = 0x0015;
        public const ushort WAVE_FORMAT_DIGIFIX = 0x0016;
        public const ushort WAVE_FORMAT_YAMAHA_ADPCM = 0x0020;
        public const ushort WAVE_FORMAT_SONARC = 0x0021;
        public const ushort WAVE_FORMAT_DSPGROUP_TRUESPEECH = 0x0022;
        public const ushort WAVE_FORMAT_ECHOSC1 = 0x0023;
        public const ushort WAVE_FORMAT_AUDIOFILE_AF36 = 0x0024;
        public const ushort WAVE_FORMAT_APTX = 0x0025;
        public const ushort WAVE_FORMAT_AUDIOFILE_AF10 = 0x0026;
        public const ushort WAVE_FORMAT_DOLBY_AC2 = 0x0030;
        public const ushort WAVE_FORMAT_GSM610 = 0x0031;
        public const ushort WAVE_FORMAT_ANTEX_ADPCME = 0x0033;
        public const ushort WAVE_FORMAT_CONTROL_RES_VQLPC = 0x0034;
        public const ushort WAVE_FORMAT_DIGIREAL = 0x0035;
        public const ushort WAVE_FORMAT_DIGIADPCM = 0x0036;
        public const ushort WAVE_FORMAT_CONTROL_RES_CR10 = 0x0037;
        public const ushort WAVE_FORMAT_NMS_VBXADPCM = 0x0038;
        public const ushort WAVE_FORMAT_G721_ADPCM = 0x0040;
        public const ushort WAVE_FORMAT_MPEG = 0x0050;
        /// <summary>
        /// The codes above 0x00FF are also named, so comparing against the low byte alone would
        /// miss them.
        /// </summary>
        public const ushort WAVE_FORMAT_CREATIVE_ADPCM = 0x0200;
        public const ushort WAVE_FORMAT_FM_TOWNS_SND = 0x0300;
        public const ushort WAVE_FORMAT_OLIGSM = 0x1000;
        public const ushort WAVE_FORMAT_OLIADPCM = 0x1001;
        public const ushort WAVE_FORMAT_OLICELP = 0x1002;
        public const ushort WAVE_FORMAT_OLISBC = 0x1003;
        public const ushort WAVE_FORMAT_OLIOPR = 0x1004;
    }
}
