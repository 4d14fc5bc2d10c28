/*
 * Splits a raw byte array into a sequence of sub-blocks, each made of an ID byte, a size counted
 * in two-byte words, and the data. Bits in the ID choose between a one-byte and a three-byte size
 * field and mark data that is one byte shorter than its padded length. Parsing stops at the end of
 * the input or at the first size that does not fit the remaining bytes.
 */
using System.Collections.Generic;
using System;
using System.IO;

namespace weldaniaWV
{
    public class WVSubBlocks
    {
        List<WVSubBlockItem> _ListSubBlocks = new List<WVSubBlockItem>();
        public List<WVSubBlockItem> ListSubBlocks
        {
            get { return _ListSubBlocks; }
        }

        public WVSubBlocks(byte[] prmRawData)
        {
            MemoryStream memoryStream = new MemoryStream(prmRawData);
            while (memoryStream.Position < memoryStream.Length)
            {
                byte ID = (byte)memoryStream.ReadByte();

                int Size;
                Boolean BlnIsLargeSubBlock = false;
                Boolean BlnIsOddSubBlock = false;
                // With bit 0x80 set, a three-byte size follows the ID. Otherwise a single size
                // byte follows.
                if ((ID & 0x80) == 0x80)
                {
                    BlnIsLargeSubBlock = true;
                }
                // Bit 0x40 marks the real data as one byte shorter than the padded word length.
                if ((ID & 0x40) == 0x40)
                {
                    BlnIsOddSubBlock = true;
                }

                if (BlnIsLargeSubBlock)
                {
                    byte[] ByteArraySize = new byte[3];
                    memoryStream.Read(ByteArraySize, 0, ByteArraySize.Length);
                    // Little-endian 24-bit value: bytes 10 00 00 give 16.
                    Size = (ByteArraySize[2] << 16) |
                              (ByteArraySize[1] << 8) |
                               ByteArraySize[0];
                }
                else
                {
                    Size = memoryStream.ReadByte();
                }

                // A zero size with the odd flag stays 0 here, instead of becoming -1 in the
                // formula below.
                if (Size == 0 && BlnIsOddSubBlock)
                {
                    Size = 0;
                }
                else
                {
                    // The word count is converted to bytes. A size of 5 with the odd flag gives 5
                    // * 2 - 1 = 9 data bytes.
                    Size = Size * 2 - Convert.ToByte(BlnIsOddSubBlock);
                }

                // A ReadByte of -1 at the end of the stream, or a size larger than what remains,
                // ends parsing. The sub-blocks already read are kept.
                if (Size < 0 || Size > memoryStream.Length - memoryStream.Position)
                {
                    break;
                }

                byte[] RawData = new byte[Size];
                memoryStream.Read(RawData, 0, RawData.Length);

                _ListSubBlocks.Add(new WVSubBlockItem(ID, RawData));

                // The pad byte after odd-length data is consumed so that the next ID is read at
                // the word boundary.
                if (BlnIsOddSubBlock)
                {
                    memoryStream.ReadByte();
                }
            }
        }
    }
}
