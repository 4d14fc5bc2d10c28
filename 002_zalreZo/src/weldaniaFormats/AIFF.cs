/*
 * Opens an AIFF or AIFC file, walks its top-level chunks, and builds the COMM description and any
 * ID3 tag from them. The constructor checks the 12-byte FORM header, stores every chunk except
 * SSND in a list, and keeps only the SSND length. After the walk it passes that length to
 * AIFFCOMMChunk, so a duration can be derived whether COMM comes before or after SSND. Failures do
 * not reach the caller as exceptions: the message comes back through the out parameter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using weldaniaGlobal;
using weldaniaTags;
using weldaniaAIFF;

namespace weldaniaFormats
{
    public class AIFF
    {
        private FileInfo _FileInfo;
        private AIFFCOMMChunk _COMM;
        private ID3v2 _ID3v2;

        #region 公開プロパティ

        public FileInfo FileInfo
        {
            get{ return _FileInfo; }
        }

        public AIFFCOMMChunk COMM
        {
            get{ return _COMM; }
        }

        public ID3v2 ID3v2
        {
            get{ return _ID3v2; }
        }

        #endregion

        public AIFF(string prmFilePath, out string prmErrorMessage)
        {
            // An empty message means success; every failure path ends in the catch below, which
            // replaces it.
            prmErrorMessage = string.Empty;
            long ssndDataSize = 0;

            try
            {
                _FileInfo = new FileInfo(prmFilePath);
                using (FileStream fs = new FileStream(_FileInfo.FullName, FileMode.Open, FileAccess.Read))
                {
                    byte[] header = new byte[4];
                    fs.Read(header, 0, header.Length);

                    byte[] formLength = new byte[4];
                    fs.Read(formLength, 0, formLength.Length);
                    int length = weldaniaBitConverter.BE.ToInt32(formLength);

                    byte[] formType = new byte[4];
                    fs.Read(formType, 0, formType.Length);
                    string formTypeStr = Encoding.ASCII.GetString(formType);

                    if(
                        Encoding.ASCII.GetString(header) == "FORM"
                        && (
                             formTypeStr == "AIFF"
                            || formTypeStr == "AIFC"
                        )
                    )
                    {
                        List<AIFFChunk> aiffChunks = new List<AIFFChunk>();

                        while (fs.Position < fs.Length)
                        {
                            // Chunk
                            byte[] chunkID = new byte[4];
                            fs.Read(chunkID, 0, chunkID.Length);
                            string id = Encoding.ASCII.GetString(chunkID);

                            byte[] chunkLen = new byte[4];
                            fs.Read(chunkLen, 0, chunkLen.Length);
                            int chunkLength = weldaniaBitConverter.BE.ToInt32(chunkLen);

                            // SSND is exempt from the remaining-bytes check because its data is
                            // skipped, not read; every other chunk must fit in what is left of the
                            // file before a buffer of its size is allocated.
                            if (chunkLength < 0 || (id != "SSND" && chunkLength > fs.Length - fs.Position))
                            {
                                throw new Exception(string.Format("Error: Invalid Chunk Length: {0}", chunkLength));
                            }

                            // Only the SSND length is kept; if several SSND chunks appear, the
                            // last one wins.
                            if (id == "SSND")
                            {
                                ssndDataSize = chunkLength;
                                fs.Position += chunkLength;
                            }
                            else
                            {
                                byte[] data = new byte[chunkLength];
                                fs.Read(data, 0, data.Length);
                                aiffChunks.Add(new AIFFChunk(id, data));
                            }

                            // Chunks are padded to an even size, so a 7-byte chunk is followed by
                            // one pad byte that is not counted in its length.
                            if (chunkLength % 2 == 1)
                            {
                                fs.Position += 1;
                            }
                        }

                        // When COMM or ID3 appears more than once, the later chunk replaces the
                        // earlier one; other chunk IDs are ignored.
                        foreach (AIFFChunk aiffChunk in aiffChunks)
                        {
                            switch (aiffChunk.ID)
                            {
                                case "COMM":
                                    _COMM = new AIFFCOMMChunk(aiffChunk.Data, ssndDataSize, formTypeStr);
                                    break;
                                case "ID3 ":
                                    // The tag parser reads the chunk body as its own stream and
                                    // may set the out message, replacing the value set so far.
                                    _ID3v2 = new ID3v2(new MemoryStream(aiffChunk.Data),out prmErrorMessage);
                                    break;
                            }
                        }
                    }
                    else
                    {
                        throw new Exception("Error: Invalid Audio IFF File Format");
                    }
                }
            }
            catch (Exception ex)
            {
                // Returning here leaves _COMM and _ID3v2 null if the failure came before they were
                // built.
                prmErrorMessage = ex.Message;
                return;
            }
        }
    }
}
