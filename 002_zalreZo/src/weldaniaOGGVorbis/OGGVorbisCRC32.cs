/*
 * Computes Ogg page checksums. The constructor builds a 256-entry table once by shifting each byte
 * value through eight polynomial steps, and ComputeCRC32 then folds in one input byte per lookup;
 * an empty array gives 0.
 */
namespace weldaniaOGGVorbis
{
    /// <summary>
    /// The Ogg page checksum: CRC-32 with the polynomial 0x04C11DB7, not reflected, initial
    /// value 0 and no final XOR.
    /// </summary>
    public class OGGVorbisCRC32
    {
        #region Private Members
        private uint[] _Table = new uint[256];
        private const uint _Polynomial = 0x04C11DB7;
        #endregion

        #region Public Methods
        public uint ComputeCRC32(byte[] prmBytes)
        {
            uint tmpCRC = 0;

            foreach (byte b in prmBytes)
            {
                // The top byte of the running CRC, XORed with the next input byte, selects the
                // table entry.
                tmpCRC = (tmpCRC << 8) ^ _Table[(tmpCRC >> 24) ^ b];
            }

            return tmpCRC;
        }
        #endregion

        public OGGVorbisCRC32()
        {
            for (uint i = 0; i < _Table.Length; i++)
            {
                uint tmpValue = i << 24;

                for (int bit = 0; bit < 8; bit++)
                {
                    tmpValue = (tmpValue & 0x80000000) != 0 ? (tmpValue << 1) ^ _Polynomial : tmpValue << 1;
                }

                _Table[i] = tmpValue;
            }
        }
    }
}
