/*
 * Reads an APE tag whose 32-byte footer sits at the end of a file, just before any ID3v1 tag found
 * by ID3v1.HasTag. HasAPE only checks the footer and reports a byte size. The constructor parses
 * the same footer, then reads the item area before it into key/value items wrapped in an
 * APETagInfo. Both open the file read-only and turn failures into a zero size or an error message
 * rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
namespace weldaniaTags
{
    public class APE
    {
        private FileInfo _FileInfo;
        private int _Version;
        /// <summary>
        /// Stays null when no footer marker is found or parsing fails; _Version likewise stays 0
        /// without a footer.
        /// </summary>
        private APETagInfo _TagInfo;

        public FileInfo FileInfo
        {
            get { return _FileInfo; }
        }
        public int Version
        {
            get { return _Version; }
        }
        public APETagInfo TagInfo
        {
            get { return _TagInfo; }
        }

        /// <summary>
        /// Returns 0 when no footer is found; any exception, such as a file too short for the
        /// computed position, is swallowed and also yields 0.
        /// </summary>
        public static int HasAPE(string prmFilePath)
        {
            int tagSize = 0;
            try
            {
                int id3v1Size = ID3v1.HasTag(prmFilePath);
                using (FileStream fs = new FileStream(prmFilePath, FileMode.Open, FileAccess.Read))
                {
                    // The footer starts 32 bytes before the end of the file, or before the ID3v1
                    // tag if one is present.
                    fs.Position = fs.Length - id3v1Size - 32;
                    byte[] bArray = new byte[8];
                    fs.Read(bArray, 0, bArray.Length);
                    if (Encoding.ASCII.GetString(bArray, 0, bArray.Length) == "APETAGEX")
                    {
                        byte[] bVersion = new byte[4];
                        fs.Read(bVersion, 0, bVersion.Length);
                        int version = BitConverter.ToInt32(bVersion, 0);

                        byte[] bSize = new byte[4];
                        fs.Read(bSize, 0, bSize.Length);
                        tagSize = BitConverter.ToInt32(bSize, 0);

                        // For version 2000 the reported size grows by another 32 bytes on top of
                        // the stored size.
                        if (version == 2000)
                            tagSize += 32;
                    }
                }
            }
            catch { }
            return tagSize;
        }
        public APE(string prmFilePath, out string prmErrorMessage)
        {
            prmErrorMessage = string.Empty;
            try
            {
                _FileInfo = new FileInfo(prmFilePath);
                int id3v1Size = ID3v1.HasTag(_FileInfo.FullName);
                using (FileStream fs = new FileStream(_FileInfo.FullName, FileMode.Open, FileAccess.Read))
                {
                    fs.Position = fs.Length - id3v1Size - 32;
                    byte[] bArray = new byte[8];
                    fs.Read(bArray, 0, bArray.Length);
                    if (Encoding.ASCII.GetString(bArray, 0, bArray.Length) == "APETAGEX")
                    {
                        byte[] bVersion = new byte[4];
                        fs.Read(bVersion, 0, bVersion.Length);
                        // The stored version is divided by 1000, so 2000 becomes 2 and 1000
                        // becomes 1.
                        _Version = BitConverter.ToInt32(bVersion, 0) / 1000;

                        byte[] bSize = new byte[4];
                        fs.Read(bSize, 0, bSize.Length);
                        int tagSize = BitConverter.ToInt32(bSize, 0);

                        byte[] bItems = new byte[4];
                        fs.Read(bItems, 0, bItems.Length);

                        byte[] bFlags = new byte[4];
                        fs.Read(bFlags, 0, bFlags.Length);

                        // Position is now 24 bytes into the footer, so Position + 8 is the
                        // footer's end; the size may not reach back past the start of the file.
                        if (tagSize < 32 || tagSize > fs.Position + 8)
                            throw new InvalidDataException(string.Format("APE: Invalid tag size = {0}", tagSize));
                        fs.Position += 8;
                        // Stepping back tagSize from the footer end lands on the first item,
                        // because the stored size counts the items plus the footer. Example:
                        // footer end 1000 and size 132 give start 868 and 100 item bytes.
                        fs.Position -= tagSize;
                        byte[] bTheRest = new byte[tagSize - 32];
                        fs.Read(bTheRest, 0, bTheRest.Length);

                        List<weldaniaAPE.APETagItem> lstAPETagItems = new List<weldaniaAPE.APETagItem>();
                        MemoryStream ms = new MemoryStream(bTheRest);
                        // Each item is a 4-byte value length, 4 bytes that are read and not used,
                        // a key ending in a zero byte, and then the value bytes.
                        while (ms.Position < ms.Length)
                        {
                            byte[] bValueLength = new byte[4];
                            ms.Read(bValueLength, 0, bValueLength.Length);
                            int valueSize = BitConverter.ToInt32(bValueLength, 0);

                            byte[] bUnknown = new byte[4];
                            ms.Read(bUnknown, 0, bUnknown.Length);

                            string key = string.Empty;
                            int c;
                            // The key is read up to a zero byte or the end of the item area; each
                            // byte is taken as one character.
                            do
                            {
                                c = ms.ReadByte();
                                if (c > 0) key += (char)c;
                            } while (c > 0);
                            // The value must fit in the bytes left in the item area; otherwise the
                            // whole parse fails.
                            if (valueSize < 0 || valueSize > ms.Length - ms.Position)
                                throw new InvalidDataException(string.Format("APE: Invalid item size = {0}", valueSize));
                            byte[] bValue = new byte[valueSize];
                            ms.Read(bValue, 0, bValue.Length);

                            lstAPETagItems.Add(new weldaniaAPE.APETagItem(key, bValue));
                        }
                        _TagInfo = new APETagInfo(lstAPETagItems);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept; _TagInfo stays null when parsing fails.
                prmErrorMessage = ex.Message;
            }
        }
    }
}
