/*
 * Decodes an MPEG-4 sample-entry payload into its audio header and codec configuration boxes.
 * MPEG4Codec classifies the box type through MPEG4Properties.GetCodecType and parses further only
 * for audio types. For those it first hands a 28-byte fixed header to MPEG4AudioSampleEntry. It
 * then walks the child boxes that follow, collects them, and builds an esds, dac3, dec3 or alac
 * decoder object from each matching one.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using weldaniaGlobal;

namespace zalreZo
{
    public class MPEG4Codec
    {
        private string _BoxType = string.Empty;
        private MPEG4Properties.CodecTypes _CodecType;
        private MPEG4AudioSampleEntry _AudioSampleEntry;

        private MPEG4Esds _Esds;
        private MPEG4Dac3 _Dac3;
        private MPEG4Dec3 _Dec3;
        private MPEG4Alac _Alac;

        public string BoxType { get { return _BoxType; } }
        public MPEG4Properties.CodecTypes CodecType { get { return _CodecType; } }
        public MPEG4AudioSampleEntry AudioSampleEntry { get { return _AudioSampleEntry; } }
        public MPEG4Esds Esds { get { return _Esds; } }
        public MPEG4Dac3 Dac3 { get { return _Dac3; } }
        public MPEG4Dec3 Dec3 { get { return _Dec3; } }
        public MPEG4Alac Alac { get { return _Alac; } }

        /// <summary>
        /// For non-audio types only BoxType and CodecType get values; AudioSampleEntry and the four
        /// configuration properties stay null.
        /// </summary>
        public MPEG4Codec(string prmBoxType, byte[] prmRawData)
        {
            _BoxType = prmBoxType;
            _CodecType = MPEG4Properties.GetCodecType(_BoxType);
            MemoryStream MS = new MemoryStream(prmRawData);

            if (_CodecType == MPEG4Properties.CodecTypes.Audio)
            {
                // Consuming the fixed 28 bytes first leaves the stream positioned on the first
                // child box; a shorter payload leaves the unread tail of the array as zeros.
                byte[] byteArray1 = new byte[28];
                MS.Read(byteArray1, 0, byteArray1.Length);
                _AudioSampleEntry = new MPEG4AudioSampleEntry(byteArray1);
                List<MPEG4Box> BoxList = new List<MPEG4Box>();
                while (MS.Position < MS.Length)
                {
                    byteArray1 = new byte[4];
                    MS.Read(byteArray1, 0, byteArray1.Length);
                    // The stored size is big-endian and counts its own 8-byte size-and-type
                    // header, e.g. 0x00000010 means 16 bytes in total, 8 of content.
                    UInt32 FullBoxSize = weldaniaBitConverter.BE.ToUInt32(byteArray1);
                    // Below 8 the unsigned subtraction would wrap around, so parsing stops
                    // instead.
                    if (FullBoxSize < 8) { break; }
                    UInt32 BoxSize = FullBoxSize - 8;

                    byte[] byteArray2 = new byte[4];
                    MS.Read(byteArray2, 0, byteArray2.Length);
                    string BoxType = Encoding.ASCII.GetString(byteArray2);

                    // A child that claims more bytes than remain ends the loop rather than reading
                    // a truncated box.
                    if (BoxSize > MS.Length - MS.Position) { break; }

                    byte[] byteArray3 = new byte[BoxSize];
                    MS.Read(byteArray3, 0, byteArray3.Length);
                    BoxList.Add(new MPEG4Box(BoxType, byteArray3));
                }

                // Unrecognised types are ignored; if a type appears twice, the later box
                // overwrites the earlier object.
                foreach (MPEG4Box Box in BoxList)
                {
                    switch (Box.Type)
                    {
                        case "esds":
                            _Esds = new MPEG4Esds(Box.RawData);
                            break;
                        case "dac3":
                            _Dac3 = new MPEG4Dac3(Box.RawData);
                            break;
                        case "dec3":
                            _Dec3 = new MPEG4Dec3(Box.RawData);
                            break;
                        case "alac":
                            _Alac = new MPEG4Alac(Box.RawData);
                            break;
                    }
                }
            }
        }
    }

    public class MPEG4AudioSampleEntry
    {
        private int _Channels;
        private int _SampleSize;
        private double _SampleRate;
        private string _ChannelMode = string.Empty;

        public int Channels { get { return _Channels; } }
        public int SampleSize { get { return _SampleSize; } }
        public double SampleRate { get { return _SampleRate; } }
        public string ChannelMode { get { return _ChannelMode; } }

        public MPEG4AudioSampleEntry(byte[] prmRawData)
        {
            MemoryStream MS = new MemoryStream(prmRawData);

            // Skips the six reserved bytes, the data-reference index and eight more reserved
            // bytes, so channels are read at offset 16.
            MS.Position += 6;
            MS.Position += 2;
            MS.Position += 8;

            byte[] byteArray1 = new byte[2];
            MS.Read(byteArray1, 0, byteArray1.Length);
            // Big-endian 16-bit value, e.g. bytes 00 02 give 2.
            _Channels = (byteArray1[0] << 8) | byteArray1[1];

            switch (_Channels)
            {
                case 1: _ChannelMode = "Mono"; break;
                case 2: _ChannelMode = "Stereo"; break;
                // Six channels, for example, give "6 Channels".
                default: _ChannelMode = string.Format("{0} Channels", _Channels); break;
            }

            byte[] byteArray2 = new byte[2];
            MS.Read(byteArray2, 0, byteArray2.Length);
            _SampleSize = (byteArray2[0] << 8) | byteArray2[1];

            // Skips two 16-bit fields so the sample rate is read from offsets 24 to 27, the last
            // four of the 28 bytes.
            MS.Position += 2;
            MS.Position += 2;

            byte[] byteArray3 = new byte[4];
            MS.Read(byteArray3, 0, byteArray3.Length);
            // The rate is 16.16 fixed point: 44100 Hz is stored as AC 44 00 00, giving an integer
            // part of 44100 and a fractional part of 0.
            int IntegerPart = (byteArray3[0] << 8) | byteArray3[1];
            int FractionalPart = (byteArray3[2] << 8) | byteArray3[3];
            _SampleRate = weldaniaBitConverter.FromTwoInt32(IntegerPart, FractionalPart);
        }
    }
}
