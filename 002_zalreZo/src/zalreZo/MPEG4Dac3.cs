namespace zalreZo
{
    /// <summary>
    /// Reads the bitrate from a dac3 (AC-3 specific) payload: fscod (2 bits), bsid (5), bsmod (3),
    /// acmod (3), lfeon (1), then the 5-bit bit_rate_code.
    /// </summary>
    public class MPEG4Dac3
    {
        private static int[] _Bitrates = new int[] { 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320, 384, 448, 512, 576, 640 };

        private int _Bitrate;

        /// <summary>
        /// In kbit/s; 0 for a code outside the table.
        /// </summary>
        public int Bitrate
        {
            get { return _Bitrate; }
        }

        public MPEG4Dac3(byte[] prmRawData)
        {
            // The code takes the last two bits of byte 1 and the first three of byte 2.
            int tmpBitrateCode = ((prmRawData[1] & 0x03) << 3) | (prmRawData[2] >> 5);

            if (tmpBitrateCode < _Bitrates.Length)
            {
                _Bitrate = _Bitrates[tmpBitrateCode];
            }
        }
    }
}
