namespace weldaniaMPEG
{
    /// <summary>
    /// Lookup tables of the MPEG audio frame header. Rows and columns are the raw header fields:
    /// version 0 = MPEG 2.5, 1 = reserved, 2 = MPEG 2, 3 = MPEG 1; layer 1 = III, 2 = II, 3 = I.
    /// </summary>
    public class MPEGProperties
    {
        #region Public Members
        public static string[] LameHeaderRevision = new string[16]
        {
            "Revision 0", "Revision 1", "Revision 2", "Revision 3",
            "Revision 4", "Revision 5", "Revision 6", "Revision 7",
            "Revision 8", "Revision 9", "Revision 10", "Revision 11",
            "Revision 12", "Revision 13", "Revision 14", "Reserved"
        };

        public static string[] MPEGAudioVersion = new string[4] { "MPEG 2.5", "Reserved", "MPEG 2", "MPEG 1" };

        public static string[] MPEGLayerDescription = new string[4] { "Reserved", "Layer III", "Layer II", "Layer I" };

        /// <summary>
        /// The protection bit is 0 when a 16-bit CRC follows the header.
        /// </summary>
        public static bool[] MPEGProtection = new bool[2] { true, false };

        public static ushort[,] MPEGSamplingFrequency = new ushort[4, 4]
        {
            { 11025, 12000, 8000, 0 },
            { 0, 0, 0, 0 },
            { 22050, 24000, 16000, 0 },
            { 44100, 48000, 32000, 0 }
        };

        public static string[] MPEGChannelMode = new string[4] { "Stereo", "Joint Stereo", "Dual Channel", "Mono" };

        /// <summary>
        /// Layer I and II: the first band of intensity stereo; layer III: the intensity and MS
        /// stereo bits as they stand.
        /// </summary>
        public static byte[,] MPEGModeExtension = new byte[4, 4]
        {
            { 0, 0, 0, 0 },
            { 0, 1, 2, 3 },
            { 4, 8, 12, 16 },
            { 4, 8, 12, 16 }
        };

        public static string[] MPEGEmphasis = new string[4] { "None", "50/15 ms", "Reserved", "CCIT J.17" };

        public static short[,] MPEGSamplePerFrame = new short[4, 4]
        {
            { 0, 576, 1152, 384 },
            { 0, 0, 0, 0 },
            { 0, 576, 1152, 384 },
            { 0, 1152, 1152, 384 }
        };

        /// <summary>
        /// Layer III side information in bytes, by version and channel mode (3 = mono).
        /// </summary>
        public static byte[,] MPEGSideInformationSize = new byte[4, 4]
        {
            { 17, 17, 17, 9 },
            { 0, 0, 0, 0 },
            { 17, 17, 17, 9 },
            { 32, 32, 32, 17 }
        };
        #endregion

        #region Private Members
        private static ushort[][] _BitrateTable = new ushort[][]
        {
            new ushort[15] { 0, 32, 64, 96, 128, 160, 192, 224, 256, 288, 320, 352, 384, 416, 448 },
            new ushort[15] { 0, 32, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320, 384 },
            new ushort[15] { 0, 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320 },
            new ushort[15] { 0, 32, 48, 56, 64, 80, 96, 112, 128, 144, 160, 176, 192, 224, 256 },
            new ushort[15] { 0, 8, 16, 24, 32, 40, 48, 56, 64, 80, 96, 112, 128, 144, 160 }
        };
        #endregion

        #region Public Methods
        /// <summary>
        /// The bitrate in kbit/s of a bitrate index.
        /// </summary>
        public static ushort MPEGBitrate(byte prmVersion, byte prmBitrateIndex, byte prmLayer)
        {
            int tmpTable;

            if (prmVersion == 3)
            {
                tmpTable = 3 - prmLayer;
            }
            else
            {
                tmpTable = prmLayer == 3 ? 3 : 4;
            }

            return _BitrateTable[tmpTable][prmBitrateIndex];
        }

        /// <summary>
        /// The frame length in bytes, header included.
        /// </summary>
        public static int MPEGFrameLength(byte prmLayer, ushort prmBitrate, ushort prmSamplingFrequency, byte prmPadding, short prmSamplesPerFrame)
        {
            if (prmLayer == 3)
            {
                return (12 * prmBitrate * 1000 / prmSamplingFrequency + prmPadding) * 4;
            }

            return prmSamplesPerFrame / 8 * prmBitrate * 1000 / prmSamplingFrequency + prmPadding;
        }
        #endregion
    }
}
