using System;
using System.IO;
using System.Text;
using weldaniaGlobal;
using zalreZo;

namespace weldaniaFormats
{
    /// <summary>
    /// Reads the ftyp and moov boxes of an MPEG-4 file (M4A, M4V, MP4, 3GP) and writes the moov back
    /// with its changed meta. Errors are returned through prmErrorMessage.
    /// </summary>
    public class MPEG4
    {
        #region Private Members

        private FileInfo _FileInfo;
        private MPEG4Ftyp _Ftyp;
        private MPEG4Moov _Moov;
        private long _MoovOffset;
        private long _MoovSize;
        private long _MdatOffset = -1;
        private byte[] _RawDataAfterMoov;

        #endregion

        #region Public Members

        public MPEG4Ftyp Ftyp
        {
            get { return _Ftyp; }
        }

        /// <summary>
        /// Null when the file has no complete moov box.
        /// </summary>
        public MPEG4Moov Moov
        {
            get { return _Moov; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Walks the top-level boxes. prmReadAudioData keeps the bytes after moov (the media data
        /// when moov comes first), which Save needs to rewrite the file.
        /// </summary>
        public MPEG4(string prmFilePath, bool prmReadAudioData, out string prmErrorMessage)
        {
            prmErrorMessage = string.Empty;

            try
            {
                _FileInfo = new FileInfo(prmFilePath);

                using (FileStream fileStream = new FileStream(_FileInfo.FullName, FileMode.Open, FileAccess.Read))
                {
                    while (fileStream.Position + 8 <= fileStream.Length)
                    {
                        long boxOffset = fileStream.Position;
                        byte[] headerBuffer = new byte[8];
                        fileStream.Read(headerBuffer, 0, headerBuffer.Length);
                        long boxSize = weldaniaBitConverter.BE.ToUInt32(headerBuffer);
                        string boxType = Encoding.ASCII.GetString(headerBuffer, 4, 4);

                        // Size 1: a 64-bit size follows the type. Size 0: the box runs to the end
                        // of the file.
                        if (boxSize == 1)
                        {
                            byte[] largeSizeBuffer = new byte[8];
                            fileStream.Read(largeSizeBuffer, 0, largeSizeBuffer.Length);
                            boxSize = (long)weldaniaBitConverter.BE.ToUInt64(largeSizeBuffer);
                        }
                        else if (boxSize == 0)
                        {
                            boxSize = fileStream.Length - boxOffset;
                        }

                        // A box that runs past the end of the file (a cut download) ends the walk.
                        long headerLength = fileStream.Position - boxOffset;
                        if (boxSize < headerLength || boxOffset + boxSize > fileStream.Length)
                            break;

                        switch (boxType)
                        {
                            case "ftyp":
                                _Ftyp = new MPEG4Ftyp(ReadPayload(fileStream, boxSize - headerLength));
                                break;
                            case "moov":
                                _Moov = new MPEG4Moov(ReadPayload(fileStream, boxSize - headerLength));
                                _MoovOffset = boxOffset;
                                _MoovSize = boxSize;
                                break;
                            case "mdat":
                                if (_MdatOffset < 0)
                                    _MdatOffset = boxOffset;
                                break;
                        }
                        fileStream.Position = boxOffset + boxSize;
                    }

                    if (_Ftyp == null)
                        throw new Exception("MPEG4: Invalid MPEG-4 file, ftyp not found;");

                    if (prmReadAudioData && _Moov != null)
                    {
                        fileStream.Position = _MoovOffset + _MoovSize;
                        _RawDataAfterMoov = ReadPayload(fileStream, fileStream.Length - fileStream.Position);
                    }
                }
            }
            catch (Exception ex)
            {
                prmErrorMessage = ex.Message;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Same role as FLV.IsFlv: true when the bytes at offset 4 are "ftyp".
        /// </summary>
        public static bool IsMPEG4(string prmFilePath)
        {
            bool returnValue = false;

            try
            {
                using (FileStream stream = new FileStream(prmFilePath, FileMode.Open, FileAccess.Read))
                {
                    if (stream.Length > 8)
                    {
                        byte[] headerBuffer = new byte[8];
                        stream.Read(headerBuffer, 0, headerBuffer.Length);
                        returnValue = Encoding.ASCII.GetString(headerBuffer, 4, 4) == "ftyp";
                    }
                }
            }
            catch
            {
            }

            return returnValue;
        }

        /// <summary>
        /// Writes the rebuilt moov in place of the old one, followed by the bytes that came after
        /// it. When moov comes before mdat, the media data moves by the change in moov size, so the
        /// chunk offsets of every track move with it. Needs the constructor's prmReadAudioData.
        /// </summary>
        public void Save(out string prmErrorMessage)
        {
            prmErrorMessage = string.Empty;

            try
            {
                if (_Moov == null || _RawDataAfterMoov == null)
                    throw new Exception("MPEG4: moov box or audio data not read;");

                byte[] moovBuffer = _Moov.ToArray();
                if (_MdatOffset > _MoovOffset)
                {
                    // UpdateChunkOffsets shifts the offsets as read, so the difference is taken
                    // against the moov size as read; the stco size, and so the moov size, stays.
                    foreach (MPEG4Trak mpegTrak in _Moov.Tracks)
                    {
                        if (mpegTrak.Stco == null)
                            throw new Exception("MPEG4: Track without stco box, chunk offsets not moved;");
                        mpegTrak.Stco.UpdateChunkOffsets((int)(moovBuffer.Length - _MoovSize));
                    }
                    moovBuffer = _Moov.ToArray();
                }

                using (FileStream fileStream = new FileStream(_FileInfo.FullName, FileMode.Open, FileAccess.ReadWrite))
                {
                    fileStream.Position = _MoovOffset;
                    fileStream.Write(moovBuffer, 0, moovBuffer.Length);
                    fileStream.Write(_RawDataAfterMoov, 0, _RawDataAfterMoov.Length);
                    fileStream.SetLength(fileStream.Position);
                }
            }
            catch (Exception ex)
            {
                prmErrorMessage = ex.Message;
            }
        }

        #endregion

        #region Private Methods

        private static byte[] ReadPayload(FileStream prmFileStream, long prmLength)
        {
            byte[] payloadBuffer = new byte[prmLength];
            prmFileStream.Read(payloadBuffer, 0, payloadBuffer.Length);
            return payloadBuffer;
        }

        #endregion
    }
}
