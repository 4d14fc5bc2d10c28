/*
 * Reads the audio header that follows any ID3v2 tag. The "ADIF" magic leads to one fixed header
 * whose fields give the profile, bitrate and sampling frequency index. An ADTS sync word leads to
 * a walk over every frame header up to any ID3v1 tag, taking stream fields from the first frame
 * and counting all frames. Anything else is labelled RAW. Each path stores its result in an
 * AACInfo built from the file length, and every exception is caught and returned through the out
 * message.
 */
using System;
using System.Text;
using System.IO;

using weldaniaAAC;

using weldaniaGlobal;
using weldaniaTags;

namespace weldaniaFormats
{
    #region AAC.cs

    /// <summary>
    /// Detects the AAC stream type (ADIF, ADTS or RAW) after any ID3v2 tag, and for ADTS counts
    /// frames up to any ID3v1 tag.
    /// </summary>
    public class AAC
    {
        #region private attributes...

        // AAC core

        private string _HeaderType = string.Empty; // ADIF or ADTS
        /// <summary>
        /// Stays 0 for a RAW stream, or when an error occurs before a header is read.
        /// </summary>
        private byte _MPEGVersion; // 2 = MPEG-2 // 4 = MPEG-4
        private byte _ID;
        private byte _Layer; // Reserved
        private byte _ProtectionAbsent;

        /// <summary>
        /// Holds the raw 2-bit profile field (0 to 3) and is used unchecked as an index into
        /// AACProperties.AACProfiles.
        /// </summary>
        private byte _Profile;
        private byte _SampligFrequencyIndex;
        private byte _PrivateBit;
        /// <summary>
        /// Only the ADTS path sets this, so it stays 0 for ADIF and RAW streams.
        /// </summary>
        private byte _Channels;
        private byte _Original;
        private byte _Home;

        private FileInfo _FileInfo;
        private AACInfo _AACInfo;

        #endregion

        #region public attributes...

        public string HeaderType
        {
            get { return _HeaderType; }
        }

        public byte MPEGVersion
        {
            get { return _MPEGVersion; }
        }

        public string Profile
        {
            get { return AACProperties.AACProfiles[_Profile]; }
        }

        public byte Channels
        {
            get { return _Channels; }
        }

        public string ChannelMode
        {
            get
            {
                // Channel configuration 0, and any value past the end of the table, gives an empty
                // string; an ADIF stream always gets this result.
                if (_Channels > 0 && _Channels < AACProperties.AACChannelMode.Length)
                {
                    return AACProperties.AACChannelMode[_Channels];
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public FileInfo FileInfo
        {
            get { return _FileInfo; }
        }

        public AACInfo AACInfo
        {
            get { return _AACInfo; }
        }

        #endregion

        #region methods...

        /// <summary>
        /// A missing file or a read error does not throw. Fields already parsed keep their values,
        /// so the object may come back partly filled with a message set.
        /// </summary>
        public AAC(string prmFilePath, out string prmErorMessage)
        {
            prmErorMessage = string.Empty;

            try
            {
                _FileInfo = new FileInfo(prmFilePath);

                // Ignore any ID3v1.* and ID3v2.* tag.

                int tagV1Size = ID3v1.HasTag(_FileInfo.FullName);
                // Both values are tag sizes in bytes; 0 is treated as no tag, since they are used
                // directly as offsets.
                int tagV2Size = ID3v2.HasTag(_FileInfo.FullName);

                using (FileStream fs = new FileStream(_FileInfo.FullName, FileMode.Open, FileAccess.Read))
                {
                    // Starts just past the ID3v2 tag, or at byte 0 when there is none.
                    fs.Position = tagV2Size;
                    byte[] headerADIF = new byte[4];
                    fs.Read(headerADIF, 0, headerADIF.Length);

                    if (Convert.ToString(System.Text.Encoding.ASCII.GetString(headerADIF)) == "ADIF")
                    {
                        _HeaderType = "ADIF";
                        _MPEGVersion = 2; // ADIF = MPEG-2 ACC

                        // Get the rest of ADIF Header: 20bytes or 29bytes...

                        byte[] ADIFData = new byte[20];
                        fs.Read(ADIFData, 0, ADIFData.Length);

                        bool CopyrightIDPresent = Convert.ToBoolean((ADIFData[0] >> 7) & 0x01);
                        int offset = 0;

                        if (CopyrightIDPresent)
                        {
                            offset = 9;
                        }

                        byte OriginalCopy = Convert.ToByte((ADIFData[offset] >> 6) & 0x01);
                        byte Home = Convert.ToByte((ADIFData[offset] >> 5) & 0x01);
                        byte BitStreamType = Convert.ToByte((ADIFData[offset] >> 4) & 0x01);
                        // The bitrate is 23 bits: the low 4 bits of the first byte, two whole
                        // bytes, and the top 3 bits of the fourth.
                        double BitRate = (((ADIFData[offset]) & 0x0F) << 19) | (ADIFData[1 + offset] << 11) | (ADIFData[2 + offset] << 3) | ((ADIFData[3 + offset] >> 5) & 0x07);
                        // The 4-bit field stores the count minus one, giving 1 to 16.
                        byte NumProgramConfigElements = Convert.ToByte(((ADIFData[3 + offset] >> 1) & 0x0F) + 1);

                        byte CurrentCFEIndex;
                        int SamplingFrequencyIndex;

                        // A constant bitrate stream (type 0) carries a 20-bit buffer fullness
                        // field, from bit 0 of byte 3 to the top 3 bits of byte 6. The instance
                        // tag therefore sits in bits 4 to 1 of byte 6, and the profile is split
                        // between bit 0 of byte 6 and bit 7 of byte 7.
                        if (BitStreamType == 0)
                        {
                            CurrentCFEIndex = Convert.ToByte(((ADIFData[6 + offset] >> 1) & 0x0F));
                            _Profile = Convert.ToByte(((ADIFData[6 + offset] & 0x01) << 1) | ((ADIFData[7 + offset] >> 7) & 0x01));

                            SamplingFrequencyIndex = (ADIFData[7 + offset] >> 3) & 0x0F;

                            // For ADIF the info gets the bitrate from the header; the ADTS path
                            // passes a frame count instead.
                            _AACInfo = new AACInfo(_FileInfo.Length, BitRate, SamplingFrequencyIndex);
                        }
                        else
                        {
                            // A variable bitrate stream has no buffer fullness field: the
                            // program config element follows the element count at once.
                            CurrentCFEIndex = Convert.ToByte(((ADIFData[3 + offset] & 0x01) << 3) | ((ADIFData[4 + offset] >> 5) & 0x07));
                            _Profile = Convert.ToByte((ADIFData[4 + offset] >> 3) & 0x03);
                            SamplingFrequencyIndex = ((ADIFData[4 + offset] & 0x07) << 1) | ((ADIFData[5 + offset] >> 7) & 0x01);

                            _AACInfo = new AACInfo(_FileInfo.Length, BitRate, SamplingFrequencyIndex);
                        }
                    }
                    else
                    {
                        // What kind of header? ADTS or RAW???

                        if (headerADIF[0] == 255 &&
                            (headerADIF[1] & 0xF6) == 240)
                        {
                            // The mask 0xF6 keeps the four sync bits and the two layer bits and
                            // drops the ID and protection bits. Comparing with 240 requires layer
                            // 0, so both 0xF1 and 0xF9 pass.
                            _HeaderType = "ADTS";

                            // The 4 bytes read for the ADIF test are rewound, so the walk starts
                            // at the first frame.
                            fs.Position = tagV2Size;

                            int frames = 0;

                            // Reads 6 of the 7 header bytes, then skips frame length minus 6 to
                            // reach the next frame. A bad sync or length throws, and the message
                            // goes to prmErorMessage.
                            while (fs.Position + 6 < fs.Length - tagV1Size)
                            {
                                // Reads the sync, the first-frame fields and the frame length in
                                // one pass.
                                byte[] headerADTS = new byte[6];
                                fs.Read(headerADTS, 0, headerADTS.Length);

                                if (headerADTS[0] == 255 &&
                                    (headerADTS[1] & 0xF6) == 240)
                                {
                                    frames++;

                                    // Parser first frame only...

                                    if (frames == 1)
                                    {
                                        // The ID bit picks the version: 0 gives MPEG-4 and 1 gives
                                        // MPEG-2.
                                        _ID = Convert.ToByte((headerADTS[1] >> 3) & 0x01);

                                        if (_ID == 0)
                                        {
                                            _MPEGVersion = 4; // MPEG-4 ACC
                                        }
                                        else
                                        {
                                            _MPEGVersion = 2; // MPEG-2 ACC
                                        }

                                        // The sync check admits only layer 0, so this is always 0
                                        // here.
                                        _Layer = Convert.ToByte((headerADTS[1] >> 1) & 0x03); // Reserved
                                        _ProtectionAbsent = Convert.ToByte((headerADTS[1]) & 0x01);
                                        _Profile = Convert.ToByte((headerADTS[2] >> 6) & 0x03);
                                        _SampligFrequencyIndex = Convert.ToByte((headerADTS[2] >> 2) & 0x0F);
                                        _PrivateBit = Convert.ToByte((headerADTS[2] >> 1) & 0x01);
                                        // The 3-bit channel configuration straddles two bytes.
                                        // Bytes 0x50 and 0x80 give (0 << 2) | 2 = 2 channels; the
                                        // same 0x50 also gives profile 1 and frequency index 4.
                                        _Channels = Convert.ToByte(((headerADTS[2] & 0x01) << 2) | ((headerADTS[3] >> 6) & 0x03));
                                        _Original = Convert.ToByte((headerADTS[3] >> 5) & 0x01);
                                        _Home = Convert.ToByte((headerADTS[3] >> 4) & 0x01);
                                    }

                                    byte CopyrightIDBit = Convert.ToByte((headerADTS[3] >> 3) & 0x01); // Reserved
                                    byte CopyrightIDStart = Convert.ToByte((headerADTS[3] >> 2) & 0x01); // Reserved
                                    // The 13-bit frame length is split across bytes 3, 4 and 5.
                                    int AACFrameSize = ((headerADTS[3] & 0x03) << 11) | (headerADTS[4] << 3) | ((headerADTS[5] >> 5) & 0x07);

                                    // The frame length includes the 7-byte ADTS header.
                                    if (AACFrameSize < 7)
                                    {
                                        throw new Exception(string.Format("AACFrame: Invalid frame length {0}", AACFrameSize));
                                    }

                                    // The stream is already 6 bytes into the frame. A length of
                                    // 371 advances 365 bytes and lands on the next frame's sync.
                                    fs.Position += AACFrameSize - 6;
                                }
                                else
                                {
                                    // The exception ends the whole walk, so _AACInfo is not built
                                    // and only the message is returned.
                                    throw new Exception(string.Format("AACFrame: Invalid syncword {0} {1}", headerADTS[0], headerADTS[1]));
                                }
                            }

                            // Built after the loop, from the total frame count and the first
                            // frame's frequency index and channel configuration.
                            _AACInfo = new AACInfo(_FileInfo.Length, frames, (int)_SampligFrequencyIndex, (int)_Channels);
                        }
                        else
                        {
                            // A RAW stream leaves _AACInfo null and every parsed field at its
                            // default.
                            _HeaderType = "RAW";
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Only the message text is kept; the exception type is not.
                prmErorMessage = e.Message;
            }
        }

        #endregion
    }

    #endregion
}
