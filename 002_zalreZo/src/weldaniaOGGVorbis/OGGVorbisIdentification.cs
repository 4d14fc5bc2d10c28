/*
 * Builds the whole object in its constructor by reading fixed offsets of one packet into private
 * fields, which are exposed through getters. Along the way it derives readable values: a
 * channel-mode string from the count, bitrates in thousands with a CBR/VBR label, and two block
 * sizes from one packed byte. Channel names come from the OGGVorbisProperties table. No field is
 * written after construction.
 */
using System;
using System.Text;

namespace weldaniaOGGVorbis
{
    /// <summary>
    /// Decodes the 30-byte Vorbis identification header; any other length throws.
    /// </summary>
    public class OGGVorbisIdentification
    {
        private byte _PacketType;
        private string _VorbisIdentifier = string.Empty;
        private uint _VorbisVersion;
        private byte _Channels;
        private string _ChannelMode = string.Empty;
        private uint _SampleRate;
        private uint _BitrateMax;
        private uint _BitrateNom;
        private uint _BitrateMin;
        private string _BitrateMode = string.Empty;
        /// <summary>
        /// Keeps the packed block-size byte only long enough to split it, and has no getter.
        /// </summary>
        private byte _BlockSize;
        private uint _BlockSize0;
        private uint _BlockSize1;
        private byte _FramingFlag;

        public byte PacketType
        {
            get { return _PacketType; }
        }
        public string VorbisIdentifier
        {
            get { return _VorbisIdentifier; }
        }
        public uint VorbisVersion
        {
            get { return _VorbisVersion; }
        }
        public byte Channels
        {
            get { return _Channels; }
        }
        public string ChannelMode
        {
            get { return _ChannelMode; }
        }
        public uint SampleRate
        {
            get { return _SampleRate; }
        }
        public uint BitrateMax
        {
            get { return _BitrateMax; }
        }
        public uint BitrateNom
        {
            get { return _BitrateNom; }
        }
        public uint BitrateMin
        {
            get { return _BitrateMin; }
        }
        public string BitrateMode
        {
            get { return _BitrateMode; }
        }
        public uint BlockSize0
        {
            get { return _BlockSize0; }
        }
        public uint BlockSize1
        {
            get { return _BlockSize1; }
        }
        public byte FramingFlag
        {
            get { return _FramingFlag; }
        }

        public OGGVorbisIdentification(byte[] prmRawData)
        {
            // The layout fills exactly 30 bytes: packet type 0, identifier 1–6, version 7–10,
            // channels 11, sample rate 12–15, three bitrates 16–27, block sizes 28, framing 29. A
            // null array throws on Length.
            if (prmRawData.Length == 30)
            {
                // Neither the packet type nor the identifier is checked, so any 30-byte array
                // decodes.
                _PacketType = prmRawData[0];

                byte[] bVorbisIdent = new byte[6];
                Array.Copy(prmRawData, 1, bVorbisIdent, 0, bVorbisIdent.Length);
                // ASCII decoding turns bytes above 0x7F into '?'.
                _VorbisIdentifier = Encoding.ASCII.GetString(bVorbisIdent);

                byte[] bVorbisVersion = new byte[4];
                Array.Copy(prmRawData, 7, bVorbisVersion, 0, bVorbisVersion.Length);
                // BitConverter follows the host byte order, so this and the later reads give the
                // little-endian value on little-endian machines.
                _VorbisVersion = BitConverter.ToUInt32(bVorbisVersion, 0);

                _Channels = prmRawData[11];
                // Counts 0 to 2 use the names table; anything above is shown as a number.
                if (_Channels <= 2)
                    _ChannelMode = OGGVorbisProperties.OGGVorbisChannelMode[_Channels];
                else
                    _ChannelMode = string.Format("{0} Channels", _Channels);

                byte[] bSampleRate = new byte[4];
                Array.Copy(prmRawData, 12, bSampleRate, 0, bSampleRate.Length);
                _SampleRate = BitConverter.ToUInt32(bSampleRate, 0);

                byte[] bBitrateMax = new byte[4];
                Array.Copy(prmRawData, 16, bBitrateMax, 0, bBitrateMax.Length);
                // The bitrates are stored in thousands, so a value of 128000 becomes 128.
                _BitrateMax = BitConverter.ToUInt32(bBitrateMax, 0) / 1000;

                byte[] bBitrateNom = new byte[4];
                Array.Copy(prmRawData, 20, bBitrateNom, 0, bBitrateNom.Length);
                _BitrateNom = BitConverter.ToUInt32(bBitrateNom, 0) / 1000;

                byte[] bBitrateMin = new byte[4];
                Array.Copy(prmRawData, 24, bBitrateMin, 0, bBitrateMin.Length);
                _BitrateMin = BitConverter.ToUInt32(bBitrateMin, 0) / 1000;

                // Three equal limits count as constant bitrate; anything else, including all zero,
                // is reported as variable.
                if (_BitrateMax == _BitrateNom && _BitrateNom == _BitrateMin)
                    _BitrateMode = "CBR";
                else
                    _BitrateMode = "VBR";

                _BlockSize = prmRawData[28];
                // Each nibble is a power of two exponent, blocksize_0 in the low one: 0xB8 gives
                // 2^8 = 256 and 2^11 = 2048.
                _BlockSize0 = (uint)Math.Pow(2, _BlockSize & 0xf);
                // Math.Pow returns a double; the largest nibble, 15, gives 32768, which fits in
                // uint exactly.
                _BlockSize1 = (uint)Math.Pow(2, (_BlockSize >> 4) & 0xf);

                // The whole byte is stored, not just the flag bit.
                _FramingFlag = prmRawData[29];
            }
            else
                throw new Exception(string.Format("OGGVorbisIdentification: Wrong prmRawData.Length = {0}", prmRawData.Length));
        }
    }
}
