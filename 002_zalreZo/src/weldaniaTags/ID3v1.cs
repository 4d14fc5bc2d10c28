/*
 * Reads, edits and writes the 128-byte ID3v1 block at the end of a file. The constructor checks
 * the last 128 bytes for the "TAG" marker and, if it is there, splits the block into fixed-width
 * Latin-1 fields of an ID3v1MainTag and sets Version to 1.1 or 1.0. Callers edit MainTag and call
 * Save. Save uses HasTag to choose Update, which overwrites the block in place, or Add, which
 * grows the file by 128 bytes. Both build the block with MainTagToByteBuffer, and Delete cuts the
 * block off. Each method reopens the file by path and reports errors through an out message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using weldaniaGlobal;
using weldaniaID3;

namespace weldaniaTags
{
    public class ID3v1
    {
        /// <summary>
        /// Filled by the constructor and read back by MainTagToByteBuffer, so edits made through
        /// MainTag reach the file only on Save.
        /// </summary>
        private ID3v1MainTag _MainTag;
        /// <summary>
        /// Stays null unless the constructor found a tag.
        /// </summary>
        private Version _Version;
        /// <summary>
        /// The path is fixed at construction, and every method reopens FullName instead of holding
        /// a stream.
        /// </summary>
        private FileInfo _FileInfo;

        public Version Version
        {
            get { return _Version; }
        }

        public ID3v1MainTag MainTag
        {
            get { return _MainTag; }
        }

        public FileInfo FileInfo
        {
            get { return _FileInfo; }
        }

        /// <summary>
        /// Returns the tag size, 128, or 0 when there is no tag or any error occurs. A file of
        /// exactly 128 bytes counts as untagged because the length must exceed 128. For a 4000-byte
        /// file the marker is read at offset 3872.
        /// </summary>
        public static int HasTag(string prmFilePath)
        {
            int retVal = 0;

            try
            {
                using (FileStream fs = new FileStream(prmFilePath, FileMode.Open, FileAccess.Read))
                {
                    if (fs.Length > 128)
                    {
                        fs.Seek(-128, SeekOrigin.End);

                        byte[] buff = new byte[3];
                        fs.Read(buff, 0, 3);
                        // Code page 28591 is Latin-1, one byte per character, so three bytes give
                        // three characters.
                        string tagID = Encoding.GetEncoding(28591).GetString(buff);

                        // ToUpper lets a lower-case "tag" marker count too.
                        if (tagID.ToUpper() == "TAG")
                        {
                            retVal = 128;
                        }
                    }
                }
            }
            catch
            {
            }

            return retVal;
        }

        /// <summary>
        /// Layout: marker 0–2, title 3–32, artist 33–62, album 63–92, year 93–96, comment 97–126,
        /// track 126, genre 127. Bytes no string fills stay zero, and the reader strips them with
        /// RemoveNullChar.
        /// </summary>
        private byte[] MainTagToByteBuffer()
        {
            byte[] byterr = new byte[128];

            Encoding.GetEncoding(28591).GetBytes("TAG").CopyTo(byterr, 0);
            Encoding.GetEncoding(28591).GetBytes(_MainTag.Title).CopyTo(byterr, 3);
            Encoding.GetEncoding(28591).GetBytes(_MainTag.Artist).CopyTo(byterr, 33);
            Encoding.GetEncoding(28591).GetBytes(_MainTag.Album).CopyTo(byterr, 63);
            Encoding.GetEncoding(28591).GetBytes(_MainTag.Year).CopyTo(byterr, 93);
            Encoding.GetEncoding(28591).GetBytes(_MainTag.Comment).CopyTo(byterr, 97);

            // A comment of up to 28 characters ends by byte 124, which leaves byte 125 zero and
            // frees byte 126 for the track number (v1.1). A longer comment owns byte 126.
            if (_MainTag.Comment.Length <= 28)
            {
                byterr[126] = _MainTag.TrackNumber;
            }

            byterr[127] = _MainTag.Genre;

            return byterr;
        }

        /// <summary>
        /// Private, and runs only through Save. It refuses a file that already has a tag, so a
        /// second block is never appended.
        /// </summary>
        private bool Add(out string prmErrorMessage)
        {
            bool retVal = false;
            prmErrorMessage = String.Empty;

            int hastag = HasTag(_FileInfo.FullName);

            if(hastag == 0)
            {
                try
                {
                    using (FileStream fs = new FileStream(_FileInfo.FullName, FileMode.Open, FileAccess.Write))
                    {
                        // Grow first so Seek(-128, End) lands at the old end. Example: 4000 bytes
                        // becomes 4128, and the block is written at 4000.
                        fs.SetLength(fs.Length + 128);
                        fs.Seek(-128, SeekOrigin.End);
                        fs.Write(MainTagToByteBuffer(), 0, 128);

                        retVal = true;
                    }
                }
                catch (Exception e)
                {
                    retVal = false;
                    prmErrorMessage = "ID3v1.Add: " + e.Message;
                }
            }
            else
            {
               prmErrorMessage = "ID3v1.Add: The file has already ID3v1";
            }

            return retVal;
        }

        /// <summary>
        /// Drops the last 128 bytes once the marker is seen. MainTag in memory is left as it was.
        /// </summary>
        public bool Delete(out string prmErrorMessage)
        {
            bool retVal = false;
            prmErrorMessage = String.Empty;

            int hastag = HasTag(_FileInfo.FullName);

            if (hastag > 0)
            {
                try
                {
                    using (FileStream fs = new FileStream(_FileInfo.FullName, FileMode.Open, FileAccess.Write))
                    {
                        fs.SetLength(fs.Length - 128);
                        retVal = true;
                    }
                }
                catch (Exception e)
                {
                    retVal = false;
                    prmErrorMessage = "ID3v1.Delete: " + e.Message;
                }
            }
            else
            {
                prmErrorMessage = "ID3v1.Delete: The file has no ID3v1";
            }

            return retVal;
        }

        /// <summary>
        /// Overwrites the existing block, and the file length does not change.
        /// </summary>
        private bool Update(out string prmErrorMessage)
        {
            bool retVal = false;
            prmErrorMessage = String.Empty;

            int hastag = HasTag(_FileInfo.FullName);

            if (hastag > 0)
            {
                try
                {
                    using (FileStream fs = new FileStream(_FileInfo.FullName, FileMode.Open, FileAccess.Write))
                    {
                        fs.Seek(-128, SeekOrigin.End);
                        fs.Write(MainTagToByteBuffer(), 0, 128);
                        retVal = true;
                    }
                }
                catch (Exception e)
                {
                    retVal = false;
                    prmErrorMessage = "ID3v1.Update: " + e.Message;
                }
            }
            else
            {
                prmErrorMessage = "ID3v1.Update: The file has no ID3v1";
            }

            return retVal;
        }

        /// <summary>
        /// HasTag runs here and again inside Update or Add, each time against the file as it is at
        /// that moment.
        /// </summary>
        public bool Save(out string prmErrorMessage)
        {
            bool retVal = false;
            prmErrorMessage = String.Empty;

            int hastag = HasTag(_FileInfo.FullName);

            if(hastag > 0)
            {
                if (Update(out prmErrorMessage) == true)
                {
                    retVal = true;
                }
            }
            else
            {
                if (Add(out prmErrorMessage) == true)
                {
                    retVal = true;
                }
            }

            return retVal;
        }

        /// <summary>
        /// A file without a tag leaves default fields, a null Version and an empty message. Errors
        /// are caught into prmErrorMessage.
        /// </summary>
        public ID3v1(string prmFilePath, out string prmErrorMessage)
        {
            _FileInfo = new FileInfo(prmFilePath);
            _MainTag = new ID3v1MainTag();
            prmErrorMessage = String.Empty;

            try
            {
                using (FileStream fs = new FileStream(_FileInfo.FullName, FileMode.Open, FileAccess.Read))
                {
                    if (fs.Length > 128)
                    {
                        fs.Seek(-128, SeekOrigin.End);

                        byte[] buff = new byte[3];
                        fs.Read(buff, 0, 3);
                        string tagID = Encoding.GetEncoding(28591).GetString(buff);

                        if (tagID.ToUpper() == "TAG")
                        {
                            byte[] byterr = new byte[128];
                            // Reading the marker moved the position 3 bytes ahead, so seek back
                            // before reading the whole block.
                            fs.Seek(-128, SeekOrigin.End);
                            fs.Read(byterr, 0, 128);

                            _MainTag.Title = Global.RemoveNullChar(Encoding.GetEncoding(28591).GetString(byterr, 3, 30));
                            _MainTag.Artist = Global.RemoveNullChar(Encoding.GetEncoding(28591).GetString(byterr, 33, 30));
                            _MainTag.Album = Global.RemoveNullChar(Encoding.GetEncoding(28591).GetString(byterr, 63, 30));
                            _MainTag.Year = Global.RemoveNullChar(Encoding.GetEncoding(28591).GetString(byterr, 93, 4));
                            // A zero at byte 125 ends a 28-byte comment (v1.1), so byte 126, the
                            // track number, is not read as comment text.
                            _MainTag.Comment = Global.RemoveNullChar(Encoding.GetEncoding(28591).GetString(byterr, 97, byterr[125] == 0 ? 28 : 30));

                            // Only a comment that fits 28 bytes can leave byte 126 as a track.
                            // Example: byte 125 = 0 and byte 126 = 5 give a 28-byte comment, track
                            // 5 and version 1.1.
                            if (_MainTag.Comment.Length <= 28)
                            {
                                _MainTag.TrackNumber = byterr[126];
                                // A track byte of 0 or 32 (an ASCII space) is not taken as a track
                                // number. It is reset to 0 and the tag is marked 1.0.
                                if (_MainTag.TrackNumber > 0 && _MainTag.TrackNumber != 32)
                                {
                                    _Version = new Version(1, 1);
                                }
                                else
                                {
                                    _MainTag.TrackNumber = 0;
                                    _Version = new Version(1, 0);
                                }
                                
                            }
                            else
                            {
                                // The comment filled all 30 bytes, so byte 126 is comment text.
                                _Version = new Version(1, 0);
                            }

                            // The genre byte is read for both versions.
                            _MainTag.Genre = byterr[127];
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Fields read before the failure keep their values.
                prmErrorMessage = "ID3v1.Contructor1: " + e.Message;
            }

        }


    }
}
