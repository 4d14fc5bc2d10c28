/*
 * Checks for the fLaC marker after any ID3v2 tag. It then walks the metadata blocks in file order
 * until one carries the last-block flag or the stream ends. Along the way it keeps the STREAMINFO
 * bytes, builds a FLACVorbisComments from the comment block, and adds one OGGVorbisPictureItem per
 * picture block. STREAMINFO is parsed only after the walk, because it needs the count of bytes
 * left once the stream stands at the start of the frames.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using weldaniaTags;
using weldaniaFLAC;
using weldaniaOGGVorbis;

namespace weldaniaFormats
{
    /// <summary>
    /// Reads the metadata blocks of a FLAC file, after skipping any ID3v2 tag: STREAMINFO,
    /// VORBIS_COMMENT and PICTURE. Errors are returned through prmErrorMessage.
    /// </summary>
    public class FLAC
    {
        #region Private Members

        private FileInfo _FileInfo;
        private FLACStreamInfo _StreamInfo;
        private FLACVorbisComments _VorbisComments;
        /// <summary>
        /// Starts empty, so Pictures is an empty list, not null, when there are no picture blocks
        /// or reading fails.
        /// </summary>
        private List<OGGVorbisPictureItem> _Pictures = new List<OGGVorbisPictureItem>();

        #endregion

        #region Public Members

        public FileInfo FileInfo
        {
            get { return _FileInfo; }
        }

        public FLACStreamInfo StreamInfo
        {
            get { return _StreamInfo; }
        }

        /// <summary>
        /// Null when the file has no VORBIS_COMMENT block.
        /// </summary>
        public FLACVorbisComments VorbisComments
        {
            get { return _VorbisComments; }
        }

        public List<OGGVorbisPictureItem> Pictures
        {
            get { return _Pictures; }
        }

        #endregion

        #region Constructor

        public FLAC(string prmFilePath, bool prmReadAudioData, out string prmErrorMessage)
        {
            prmErrorMessage = string.Empty;

            try
            {
                _FileInfo = new FileInfo(prmFilePath);

                using (FileStream fileStream = new FileStream(_FileInfo.FullName, FileMode.Open, FileAccess.Read))
                {
                    // The value returned by ID3v2.HasTag is used as the offset where the marker is
                    // looked for.
                    fileStream.Position = ID3v2.HasTag(_FileInfo.FullName);

                    byte[] idBuffer = new byte[4];
                    fileStream.Read(idBuffer, 0, idBuffer.Length);

                    if (Encoding.ASCII.GetString(idBuffer) != "fLaC")
                    {
                        throw new Exception("Error: Invalid FLAC file, identifier not found;");
                    }

                    byte[] streamInfoBuffer = null;
                    bool tmpLastBlock = false;

                    // Each block header is one byte (bit 7: last block, low 7 bits: type) and a
                    // 24-bit big-endian length.
                    while (!tmpLastBlock && fileStream.Position < fileStream.Length)
                    {
                        byte[] blockHeaderBuffer = new byte[4];
                        fileStream.Read(blockHeaderBuffer, 0, blockHeaderBuffer.Length);
                        // Example: a first byte of 0x84 marks the last block, and its low bits
                        // give type 4.
                        tmpLastBlock = (blockHeaderBuffer[0] & 0x80) == 0x80;

                        // Example: length bytes 00 01 0A give (0x00 << 16) | (0x01 << 8) | 0x0A =
                        // 266 bytes. Every block, wanted or not, is read whole, which leaves the
                        // stream at the next header.
                        byte[] blockBuffer = new byte[(blockHeaderBuffer[1] << 16) | (blockHeaderBuffer[2] << 8) | blockHeaderBuffer[3]];
                        fileStream.Read(blockBuffer, 0, blockBuffer.Length);

                        // Types not handled here, such as padding, are read and dropped. A second
                        // STREAMINFO or VORBIS_COMMENT replaces the first, while pictures
                        // accumulate.
                        switch (blockHeaderBuffer[0] & 0x7F)
                        {
                            case 0: //STREAMINFO
                                streamInfoBuffer = blockBuffer;
                                break;
                            case 4: //VORBIS_COMMENT
                                _VorbisComments = new FLACVorbisComments(blockBuffer);
                                break;
                            case 6: //PICTURE, the same layout as METADATA_BLOCK_PICTURE without Base64
                                _Pictures.Add(new OGGVorbisPictureItem(blockBuffer, "FLAC"));
                                break;
                        }
                    }

                    // A walk that reaches end of file without the last-block flag still gets here,
                    // so the only hard requirement is a STREAMINFO block.
                    if (streamInfoBuffer == null)
                    {
                        throw new Exception("Error: Invalid FLAC file, STREAMINFO not found;");
                    }

                    // The bitrate needs the length of the frames, which start where the metadata
                    // ends.
                    _StreamInfo = new FLACStreamInfo(streamInfoBuffer, fileStream.Length - fileStream.Position);
                }
            }
            catch (Exception ex)
            {
                // Whatever was set before the failure stays set: FileInfo, and any comments or
                // pictures already read. StreamInfo stays null when the marker check, the
                // STREAMINFO check or FLACStreamInfo itself throws.
                prmErrorMessage = ex.Message;
            }
        }

        #endregion
    }
}
