/*
 * Computes a 16-bit CRC with a table-driven, least-significant-bit-first algorithm using
 * polynomial 0xA001. The constructor fills a 256-entry table once. GetChecksum starts from zero
 * and folds each input byte through that table, and GetChecksumBytes returns the same value with
 * BitConverter's byte order reversed.
 */
using System;
using System.Linq;
using System.Text;

namespace ixvaVia.Global
{
    public class CRC16
    {
        #region Private Members
        ushort[] table = new ushort[256];
        const ushort polynomial = 0xA001;
        #endregion

        #region Public Methods

        public ushort GetChecksum(byte[] bytes)
        {
            ushort returnChecksum = 0;

            for (int i = 0; i < bytes.Length; ++i)
            {
                // The low byte of the running CRC XORed with the input byte picks the table entry;
                // the cast drops the high byte.
                byte index = (byte)(returnChecksum ^ bytes[i]);
                returnChecksum = (ushort)((returnChecksum >> 8) ^ table[index]);
            }

            return returnChecksum;
        }

        public byte[] GetChecksumBytes(byte[] bytes)
        {
            ushort returnChecksum = GetChecksum(bytes);
            byte[] returnChecksumBytes = BitConverter.GetBytes(returnChecksum);
            Array.Reverse(returnChecksumBytes);

            return returnChecksumBytes;
        }

        #endregion

        #region Constructor
        public CRC16()
        {
            ushort value;
            ushort temp;

            for (ushort i = 0; i < table.Length; ++i)
            {
                value = 0;
                temp = i;

                for (byte j = 0; j < 8; ++j)
                {
                    // Each pass shifts out one bit and applies the polynomial when the outgoing
                    // low bit is 1, so after eight passes the entry holds the CRC of byte i from a
                    // zero start.
                    if (((value ^ temp) & 0x0001) != 0)
                    {
                        value = (ushort)((value >> 1) ^ polynomial);
                    }
                    else
                    {
                        value >>= 1;
                    }

                    temp >>= 1;
                }

                table[i] = value;
            }
        }


        #endregion

    }
}
