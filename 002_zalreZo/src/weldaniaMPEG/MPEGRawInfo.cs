/*
 * Decodes the 4-byte header of an MPEG audio frame into its bit fields. The constructor checks the
 * fields in order: sync, version, layer, bitrate index, sampling-frequency index and emphasis,
 * giving up at the first reserved or invalid value. Only a header that passes every check sets
 * IsValid and gets the derived values: samples per frame, frame size and side-information size,
 * looked up from MPEGProperties by the raw indices. The properties then expose the results;
 * ChannelMode and RawFrame are the only ones a caller can change.
 */
using System;
using System.Collections.Generic;

namespace weldaniaMPEG
{
    public class MPEGRawInfo
    {
        /// <summary>
        /// Turns true only at the innermost step. Version, Layer, Protection, Bitrate,
        /// SamplingFrequency, Padding and PrivateBit are assigned before later checks run, so a
        /// rejected header can leave some of them filled, and IsValid is the only reliable test.
        /// </summary>
        private bool _IsValid = false;
        private byte _Version;
        private byte _Layer;
        private byte _Protection;
        private byte[] _Checksum = new byte[2];
        private byte _Bitrate;
        private byte _SamplingFrequency;
        private byte _Padding;
        private byte _PrivateBit;
        private byte _ChannelMode;
        private byte _ModeExtension;
        private byte _Copyright;
        private byte _Original;
        private byte _Emphasis;
        private short _SamplePerFrame;
        private int _FrameSize;
        private long _FramePosition;
        private byte[] _RawHeader = new byte[4];
        private byte[] _RawFrame;
        private byte _SideInformationSize;

        public bool IsValid
        {
            get { return _IsValid; }
        }
        public byte Version
        {
            get { return _Version; }
        }
        public byte Layer
        {
            get { return _Layer; }
        }
        public byte Protection
        {
            get { return _Protection; }
        }
        public byte[] Checksum
        {
            get { return _Checksum; }
        }
        public byte Bitrate
        {
            get { return _Bitrate; }
        }
        public byte SamplingFrequency
        {
            get { return _SamplingFrequency; }
        }
        public byte Padding
        {
            get { return _Padding; }
        }
        public byte PrivateBit
        {
            get { return _PrivateBit; }
        }
        public byte ChannelMode
        {
            get { return _ChannelMode; }
            // Setting this after construction does not recompute SideInformationSize, which was
            // looked up from the channel mode read from the header.
            set { _ChannelMode = value; }
        }
        public byte ModeExtension
        {
            get { return _ModeExtension; }
        }
        public byte Copyright
        {
            get { return _Copyright; }
        }
        public byte Original
        {
            get { return _Original; }
        }
        public byte Emphasis
        {
            get { return _Emphasis; }
        }
        public short SamplePerFrame
        {
            get { return _SamplePerFrame; }
        }
        public int FrameSize
        {
            get { return _FrameSize; }
        }
        public long FramePosition
        {
            get { return _FramePosition; }
        }
        public byte[] RawHeader
        {
            get { return _RawHeader; }
        }
        /// <summary>
        /// The constructor never fills this; it stays null until a caller assigns the frame bytes.
        /// </summary>
        public byte[] RawFrame
        {
            get { return _RawFrame; }
            set { _RawFrame = value; }
        }
        public byte SideInformationSize
        {
            get { return _SideInformationSize; }
        }

        public MPEGRawInfo(byte[] byteHeaderBuffer, long prmPosition)
        {
            // Only a buffer of exactly four bytes whose first byte is 0xFF is parsed, and the
            // first byte is read before the length is tested; anything else leaves every field at
            // its default.
            if (byteHeaderBuffer[0] == 0xFF && byteHeaderBuffer.Length == 4)
            {
                // 3 bits are left in buffer (111 = Framesync)
                if ((byteHeaderBuffer[1] & 0xE0) == 0xE0)
                {
                    // Version binary 01 is reserved
                    if ((byteHeaderBuffer[1] & 0x18) != 0x8)
                    {
                        // 24 is the same 0x18 mask tested above: bits 4-3 of byte 1, where 0 is
                        // MPEG 2.5, 2 is MPEG 2 and 3 is MPEG 1.
                        this._Version = (byte)((byteHeaderBuffer[1] & 24) >> 3);

                        // Layer binary 00 is reserved
                        if ((byteHeaderBuffer[1] & 6) != 0)
                        {
                            // Bits 2-1 are kept as the raw code, where 1 is Layer III, 2 is Layer
                            // II and 3 is Layer I, and that code is used as a table index.
                            this._Layer = (byte)((byteHeaderBuffer[1] & 6) >> 1);

                            // A 0 here means a 16-bit CRC follows the header.
                            this._Protection = (byte)(byteHeaderBuffer[1] & 1);

                            // Binary 0000 invalid, 1111 = Reserved
                            if ((byteHeaderBuffer[2] & 240) != 240 && (byteHeaderBuffer[2] & 240) != 0)
                            {
                                this._Bitrate = (byte)((byteHeaderBuffer[2] & 240) >> 4);

                                // '11' Frequency invalid
                                if ((byteHeaderBuffer[2] & 12) != 12)
                                {
                                    this._SamplingFrequency = (byte)((byteHeaderBuffer[2] & 12) >> 2);
                                    this._Padding = (byte)((byteHeaderBuffer[2] & 0x2) >> 1);
                                    this._PrivateBit = (byte)(byteHeaderBuffer[2] & 1);

                                    // '10' error checking
                                    if ((byteHeaderBuffer[3] & 3) != 2)
                                    {
                                        this._IsValid = true;

                                        this._ChannelMode = (byte)((byteHeaderBuffer[3] & 192) >> 6);
                                        this._ModeExtension = (byte)((byteHeaderBuffer[3] & 48) >> 4);
                                        this._Copyright = (byte)((byteHeaderBuffer[3] & 8) >> 3);
                                        this._Original = (byte)((byteHeaderBuffer[3] & 4) >> 2);
                                        this._Emphasis = (byte)((byteHeaderBuffer[3] & 3));
                                        // The lookups take the raw indices, so the tables must be
                                        // laid out by those codes and not by the version or layer
                                        // numbers.
                                        this._SamplePerFrame = MPEGProperties.MPEGSamplePerFrame[this._Version, this._Layer];
                                        this._FrameSize = MPEGProperties.MPEGFrameLength(
                                            this._Layer, MPEGProperties.MPEGBitrate(this._Version, this._Bitrate, this._Layer),
                                            MPEGProperties.MPEGSamplingFrequency[this._Version, this._SamplingFrequency],
                                            this._Padding, this._SamplePerFrame);
                                        this._SideInformationSize = MPEGProperties.MPEGSideInformationSize[this._Version, this._ChannelMode];
                                        this._FramePosition = prmPosition;
                                        // The header bytes are copied, so later changes to the
                                        // caller's buffer do not alter RawHeader.
                                        byteHeaderBuffer.CopyTo(this._RawHeader, 0);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
