/*
 * Holds the constants and byte conversions the ID3v2 code shares. It has tables for text
 * encodings, picture types, ratings and versions, plus helpers. The helpers turn an encoding byte
 * plus BOM into an index, map rating bytes to star counts, and convert sizes to and from
 * big-endian and synchsafe byte forms. Every member is static.
 */
using System;

namespace weldaniaID3
{
    public class ID3v2Properties
    {
        /// <summary>
        /// Indexed by the value GetEncoding returns, so the order must match the $00 to $03 list
        /// below.
        /// </summary>
        public static int[] Encodings =  { 28591, 1200, 1201, 65001 };
        /// <summary>
        /// Names for picture types 0 to 20 by position, with "Invalid" as entry 21.
        /// </summary>
        public static string[] PictureType = {
        "Other",
        "32x32 'Icon'",
        "Other Icon",
        "Cover (Front)",
        "Cover (Back)",
        "Leaflet Page",
        "Media",
        "Lead Artist",
        "Artist",
        "Conductor",
        "Band/Orchestra",
        "Composer",
        "Lyricist/Text Writer",
        "Recording Location",
        "During Recording",
        "During Performance",
        "Movie/Video Screnshot",
        "A Bright Coloured Fish",
        "Illustration",
        "Band/Artist Logotype",
        "Publisher/Studio Logo",
        "Invalid",
        };
        /// <summary>
        /// Maps a star count of 0 to 5 to a rating byte. Each value is the top of its range in
        /// ByteToRatingStar, so 3 stars gives 159, which maps back to 3.
        /// </summary>
        public static byte[] RatingStarToByte = {
        0,  // 0 Star
        31, // 1 Star
        95, // 2 Star
        159,// 3 Star
        223,// 4 Star
        255,// 5 Star
        };
        /// <summary>
        /// Every byte value falls in exactly one range: 0 gives no stars, and 1–31, 32–95, 96–159,
        /// 160–223 and 224–255 give one to five. For example, 100 gives 3.
        /// </summary>
        public static byte ByteToRatingStar(byte prmRating)
        {
            byte ratingStar = 0;
            if (prmRating == 0)
            {
                ratingStar = 0;
            }
            else if (prmRating >= 1 && prmRating <= 31)
            {
                ratingStar = 1;
            }
            else if (prmRating >= 32 && prmRating <= 95)
            {
                ratingStar = 2;
            }
            else if (prmRating >= 96 && prmRating <= 159)
            {
                ratingStar = 3;
            }
            else if (prmRating >= 160 && prmRating <= 223)
            {
                ratingStar = 4;
            }
            else if (prmRating >= 224 && prmRating <= 255)
            {
                ratingStar = 5;
            }
            return ratingStar;
        }
        public static class Languages
        {
            public const string English = "eng";
        }
        public static System.Version[] Version = {
        new System.Version(2, 0, 0, 0),
        new System.Version(3, 0, 0, 0),
        new System.Version(4, 0, 0, 0),
        };

        /// <summary>
        /// Reads the encoding byte at index 0 and, for $01, the two BOM bytes after it: FE FF gives
        /// 2 so big-endian text is decoded as UTF-16BE, while FF FE or any other pair gives 1. Any
        /// value other than $01 to $03 gives 0. Three bytes are needed only when the first is $01.
        /// </summary>
        public static byte GetEncoding(byte[] prmEncoding)
        {
            byte encodingFrame = 0;
            if (prmEncoding[0] == 0x01)
            {
                encodingFrame = 0x01;
                if (prmEncoding[1] == 0xFF
                    && prmEncoding[2] == 0xFE)
                {
                    encodingFrame = 0x01;
                }
                if (prmEncoding[1] == 0xFE
                    && prmEncoding[2] == 0xFF)
                {
                    encodingFrame = 0x02;
                }
            }
            // $02 (UTF-16BE) and $03 (UTF-8) are also their indexes in Encodings.
            if (prmEncoding[0] == 0x02 || prmEncoding[0] == 0x03)
            {
                encodingFrame = prmEncoding[0];
            }
            return encodingFrame;
        }
        public static byte[] UnicodeBOOM_LE = { 0xFF, 0xFE };// Little endian Unicode;
        public static byte[] UnicodeBOOM_BE = { 0xFE, 0xFF };// Big endian Unicode;
        //  $00   ISO-8859-1 terminated with $00.
        //  $01   UTF-16 encoded Unicode with BOM, terminated with $00 00.
        //  $02   UTF-16BE encoded Unicode without BOM, terminated with $00 00.
        //  $03   UTF-8 encoded Unicode, terminated with $00.

        public static byte[] IntTo3BytesFrameSize(int prmInt)
        {
            // On a little-endian machine GetBytes puts the lowest byte first, so the three low
            // bytes are reversed into big-endian order: 0x012345 gives 01 23 45. Values of 2^24 or
            // more, and negative ones, throw.
            byte[] intBytes = System.BitConverter.GetBytes(prmInt);
            if(intBytes[3] > 0)
            {
                throw new Exception("Integer too big");
            }
            byte[] result = new byte[3];
            result[0] = intBytes[2];
            result[1] = intBytes[1];
            result[2] = intBytes[0];
            return result;
        }
        /// <summary>
        /// Produces plain big-endian order with no range check: 300 gives 00 00 01 2C.
        /// </summary>
        public static byte[] IntTo4BytesFrameSize(int prmInt)
        {
            byte[] intBytes = System.BitConverter.GetBytes(prmInt);
            byte[] result = new byte[4];
            result[0] = intBytes[3];
            result[1] = intBytes[2];
            result[2] = intBytes[1];
            result[3] = intBytes[0];
            return result;
        }
        /// <summary>
        /// Converts to the synchsafe form, seven bits per byte with the top bit clear, so at most
        /// 28 bits fit. A value of 2^28 or more, or a negative one, throws.
        /// </summary>
        public static byte[] IntTo4BytesHeaderSize(int prmInt)
        {
            byte[] intBytes = System.BitConverter.GetBytes(prmInt);

            if (intBytes[3] > 0xF)
            {
                throw new Exception("Integer too big");
            }

            byte[] byteInt32BigEndian = new byte[4];
            byte[] result = new byte[4];
            byteInt32BigEndian[0] = intBytes[3];
            byteInt32BigEndian[1] = intBytes[2];
            byteInt32BigEndian[2] = intBytes[1];
            byteInt32BigEndian[3] = intBytes[0];

            // Each output byte takes seven bits and shifts in the high bits of the next lower
            // byte: 257 (00 00 01 01) becomes 00 00 02 01, since 2×128 + 1 = 257.
            result[3] = (byte)(byteInt32BigEndian[3] & 0x7F);
            result[2] = (byte)(((byteInt32BigEndian[2] << 1) | ((byteInt32BigEndian[3] & 0x80) >> 7)) & 0x7F);
            result[1] = (byte)(((byteInt32BigEndian[1] << 2) | ((byteInt32BigEndian[2] & 0xC0) >> 6)) & 0x7F);
            result[0] = (byte)(((byteInt32BigEndian[0] << 3) | ((byteInt32BigEndian[1] & 0xE0) >> 5)) & 0x7F);

            return result;
        }
        /// <summary>
        /// Reverses IntTo4BytesHeaderSize by joining the seven-bit groups of four bytes, most
        /// significant first: 00 00 02 01 gives 257.
        /// </summary>
        public static int ID3v2TagSize4BytesToInt(byte[] prmByteHeaderSize)
        {
            int[] size = new int[4];
            size[3] = (prmByteHeaderSize[3] | ((prmByteHeaderSize[2] & 0x01) << 7));
            size[2] = ((prmByteHeaderSize[2] >> 1) & 0x3F) | ((prmByteHeaderSize[1] & 0x03) << 6);
            size[1] = ((prmByteHeaderSize[1] >> 2) & 0x1F) | ((prmByteHeaderSize[0] & 0x07) << 5);
            size[0] = (prmByteHeaderSize[0] >> 3) & 0x0F;
            return ((size[0] << 24) | (size[1] << 16) | (size[2] << 8) | size[3]);
        }
    }
}
