/*
 * Reads and rewrites the header of an ASF file. The constructor scans the header for child objects
 * whose GUID is in the known list, parses the file properties, content description and extended
 * content description into their own objects, keeps the other known objects as raw bytes, and can
 * also keep everything after the header. Save rebuilds the header from those objects, sets the
 * header and file sizes, truncates the file, and writes the new header followed by the bytes that
 * came after the old one. Exceptions from the constructor and Save are caught and their messages
 * reported through an out parameter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using weldaniaASF;

namespace weldaniaFormats
{
    public class ASF
    {
        private FileInfo _FileInfo;
        public FileInfo FileInfo
        {
            get { return _FileInfo; }
        }
        private ASFHeader _ASFHeader;
        public ASFHeader ASFHeader
        {
            get { return _ASFHeader; }
        }
        private ASFFileProperties _ASFFileProperties;
        public ASFFileProperties ASFFileProperties
        {
            get { return _ASFFileProperties; }
        }
        private ASFContentDescription _ASFContentDescription;
        public ASFContentDescription ASFContentDescription
        {
            get { return _ASFContentDescription; }
        }
        private ASFExtendedContentDescription _ASFExtendedContentDescription;
        public ASFExtendedContentDescription ASFExtendedContentDescription
        {
            get { return _ASFExtendedContentDescription; }
        }
        private ASFData _ASFData;
        public ASFData ASFData
        {
            get { return _ASFData; }
        }
        /// <summary>
        /// Every header child whose GUID matched ASFGuid.HeaderObject.List, in file order.
        /// </summary>
        private List<ASFObject> _ListASFObjects = new List<ASFObject>();
        public List<ASFObject> ListASFObjects
        {
            get { return _ListASFObjects; }
        }
        /// <summary>
        /// Known objects without a parser of their own; they are written back unchanged after the
        /// three parsed ones.
        /// </summary>
        private List<ASFObject> _ListASFObjectsNOTParsed = new List<ASFObject>();
        /// <summary>
        /// Builds the children of a new header. The three parsed objects are serialized anew, each
        /// with a size 24 bytes over its data to cover the 16-byte GUID and the 8-byte size. The
        /// unparsed objects follow in the order they were read, so the three parsed ones always
        /// come first whatever their original position.
        /// </summary>
        private List<ASFObject> ASFToObjectsList()
        {
            List<ASFObject> list = new List<ASFObject>();
            byte[] _ASFFileProperties_Bytes = ASFFileProperties.ASFFilePropertiesToByteBuffer();
            list.Add(new ASFObject(ASFGuid.HeaderObject.ASF_File_Properties_Object, "ASF_File_Properties_Object", (ulong)_ASFFileProperties_Bytes.Length + 24, _ASFFileProperties_Bytes));

            byte[] _ASFContentDescription_Bytes = ASFContentDescription.ASFContentDescriptionToByteBuffer();
            list.Add(new ASFObject(ASFGuid.HeaderObject.ASF_Content_Description_Object, "ASF_Content_Description_Object", (ulong)_ASFContentDescription_Bytes.Length + 24, _ASFContentDescription_Bytes));
           
            byte[] _ASFExtendedContentDescription_Bytes = ASFExtendedContentDescription.ASFExtendedContentDesciptionToByteBuffer();
            list.Add(new ASFObject(ASFGuid.HeaderObject.ASF_Extended_Content_Description_Object, "ASF_Extended_Content_Description_Object", (ulong)_ASFExtendedContentDescription_Bytes.Length + 24, _ASFExtendedContentDescription_Bytes));

            foreach (ASFObject item in _ListASFObjectsNOTParsed)
            {
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// Serializes the whole header object. The GUID, size, child count and two fixed bytes form
        /// the 30-byte header the constructor reads, and each child then follows as its GUID, an
        /// 8-byte size and its data.
        /// </summary>
        private byte[] ASFToByteBuffer()
        {
            List<byte> byteBuffer = new List<byte>();
            List<ASFObject> asfObjects = ASFToObjectsList();

            byteBuffer.AddRange(ASFGuid.TopLevelObject.ASF_Header_Object.ToByteArray());
            byteBuffer.AddRange(new byte[8]);// 8 temp null bytes in to reserve index position to put header size;
            byteBuffer.AddRange(BitConverter.GetBytes((uint)asfObjects.Count));
            byteBuffer.Add(0x01);
            byteBuffer.Add(0x02);

            foreach (ASFObject item in asfObjects)
            {
                byteBuffer.AddRange(item.Guid.ToByteArray());
                byteBuffer.AddRange(BitConverter.GetBytes(item.Size));
                byteBuffer.AddRange(item.RawData);
            }

            // The header size covers the whole buffer, including its own 30 bytes: children with
            // 100, 50 and 200 data bytes give 30 + 124 + 74 + 224 = 452. That value is patched
            // over the placeholder at bytes 16 to 23, right after the GUID.
            byte[] headerSize = BitConverter.GetBytes((ulong)byteBuffer.Count);
            byteBuffer[16] = headerSize[0];
            byteBuffer[17] = headerSize[1];
            byteBuffer[18] = headerSize[2];
            byteBuffer[19] = headerSize[3];
            byteBuffer[20] = headerSize[4];
            byteBuffer[21] = headerSize[5];
            byteBuffer[22] = headerSize[6];
            byteBuffer[23] = headerSize[7];

            return byteBuffer.ToArray();
        }
        /// <summary>
        /// Clears the two description objects; nothing reaches the file until Save.
        /// </summary>
        public void ClearAll()
        {
            _ASFContentDescription.Clear();
            _ASFExtendedContentDescription.Clear();
        }
        /// <summary>
        /// Rewrites the file in place. On failure prmErrorMessage holds the exception message;
        /// otherwise it is empty.
        /// </summary>
        public void Save(out string prmErrorMessage)
        {
            prmErrorMessage = string.Empty;
            try
            {
                using (FileStream fs = new FileStream(_FileInfo.FullName, FileMode.Open, FileAccess.ReadWrite))
                {
                    if (_ASFData == null)
                    {
                        // Opened without its audio: what follows the old header is read now, so
                        // that it is written back after the new one.
                        byte[] rawData = new byte[fs.Length - (long)_ASFHeader.Size];
                        fs.Position = (long)_ASFHeader.Size;
                        fs.Read(rawData, 0, rawData.Length);
                        _ASFData = new ASFData(rawData);
                    }
                    // The header is built first only to measure it. FileSize is set to that length
                    // plus the data length, and the header is then built again carrying that
                    // value.
                    ulong fileSize = (ulong)this.ASFToByteBuffer().Length;
                    if (_ASFData != null)
                    {
                        fileSize += (ulong)_ASFData.RawData.Length;
                    }
                    _ASFFileProperties.FileSize = fileSize;
                    byte[] byteBuffer = ASFToByteBuffer();
                    // The file is truncated and written from the start, so the bytes from after
                    // the old header now follow the new header, whatever its size.
                    fs.SetLength(0);
                    fs.Write(byteBuffer, 0, byteBuffer.Length);
                    if (_ASFData != null && _ASFData.RawData != null)
                    {
                        fs.Write(_ASFData.RawData, 0, _ASFData.RawData.Length);
                    }
                    return;
                }
            }
            catch (Exception ex)
            {
                prmErrorMessage = ex.Message;
                return;
            }
        }
        /// <summary>
        /// Opens the file read-only and parses its header. prmReadAudioData decides whether
        /// everything after the header is loaded now or left for Save to read. Any exception ends
        /// parsing, keeps whatever was parsed so far, and leaves its message in prmErrorMessage.
        /// </summary>
        public ASF(string prmFilePath, bool prmReadAudioData, out string prmErrorMessage)
        {
            prmErrorMessage = string.Empty;

            try
            {
                _FileInfo = new FileInfo(prmFilePath);
                // Empty descriptions are set first so both exist even when the file has none.
                _ASFContentDescription = new ASFContentDescription();
                _ASFExtendedContentDescription = new ASFExtendedContentDescription();


                using (FileStream fs = new FileStream(_FileInfo.FullName, FileMode.Open, FileAccess.Read))
                {

                    // A file of 30 bytes or fewer, or whose first GUID is not the ASF header, or
                    // that is shorter than its declared header size, is left unparsed with an
                    // empty error message.
                    if (fs.Length > 30)
                    {
                        byte[] headerBytes = new byte[30];
                        fs.Read(headerBytes, 0, 30);
                        _ASFHeader = new ASFHeader(headerBytes);
                        if (_ASFHeader.Guid == ASFGuid.TopLevelObject.ASF_Header_Object && fs.Length >= (long)_ASFHeader.Size)
                        {
                            if (_ASFHeader.Size > 30)
                            {
                                // The stream sits right after the 30 header bytes, so this reads
                                // the rest of the header, which holds the child objects.
                                byte[] headerExtensionObjects = new byte[_ASFHeader.Size - 30];
                                fs.Read(headerExtensionObjects, 0, headerExtensionObjects.Length);
                                // Scans byte by byte for a GUID from the known list; a position
                                // that does not match moves on by one byte.
                                for (int i = 0; i < headerExtensionObjects.Length; i++)
                                {
                                    // This requires at least 25 bytes from i: a 16-byte GUID, an
                                    // 8-byte size and at least one more byte.
                                    if (headerExtensionObjects.Length > i + 24)
                                    {
                                        byte[] guid = new byte[16];
                                        System.Array.Copy(headerExtensionObjects, i, guid, 0, 16);
                                        try
                                        {
                                            Guid guidFound = new Guid(guid);
                                            foreach (ASFGuid.ASFGuidObject guidObject in ASFGuid.HeaderObject.List)
                                            {
                                                if (guidFound == guidObject.Guid)
                                                {
                                                    byte[] objectSizeBytes = new byte[8];
                                                    System.Array.Copy(headerExtensionObjects, i + 16, objectSizeBytes, 0, 8);
                                                    ulong objectSize = System.BitConverter.ToUInt64(objectSizeBytes, 0);
                                                    // A size under 24 wraps the unsigned subtraction,
                                                    // and a size reaching past the buffer makes the copy
                                                    // fail. Either way the exception goes to the empty
                                                    // catch, and the scan continues at the next byte.
                                                    byte[] rawData = new byte[objectSize - 24];
                                                    System.Array.Copy(headerExtensionObjects, i + 24, rawData, 0, rawData.Length);
                                                    ListASFObjects.Add(new ASFObject(guidObject.Guid, guidObject.Identifier, objectSize, rawData));
                                                    // Jumps to the last byte of this object so the
                                                    // loop's increment lands on the next one: an object
                                                    // at 0 of size 104 sets i to 103, and the scan
                                                    // resumes at 104.
                                                    i = (int)(((ulong)i + objectSize) - 1);
                                                    break;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }

                                // An object whose parser throws is neither kept nor added to the
                                // unparsed list. The descriptions then keep their empty defaults,
                                // and the file properties stay null.
                                foreach (ASFObject item in ListASFObjects)
                                {
                                    try
                                    {
                                        switch (item.GuidIdentifier)
                                        {
                                            case "ASF_File_Properties_Object":
                                                _ASFFileProperties = new ASFFileProperties(item.RawData);
                                                break;
                                            case "ASF_Content_Description_Object":
                                                _ASFContentDescription = new ASFContentDescription(item.RawData);
                                                break;
                                            case "ASF_Extended_Content_Description_Object":
                                                _ASFExtendedContentDescription = new ASFExtendedContentDescription(item.RawData);
                                                break;
                                            default:
                                                _ListASFObjectsNOTParsed.Add(item);
                                                break;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }

                                // The stream is already at the end of the header, so the rest of
                                // the file is read as data. Fewer than 50 bytes leaves _ASFData
                                // null, and Save then reads the tail itself.
                                if (prmReadAudioData)
                                {
                                    long dataSize = fs.Length - (long)_ASFHeader.Size;
                                    if (dataSize >= 50)
                                    {

                                        byte[] rawData = new byte[dataSize];
                                        fs.Read(rawData, 0, rawData.Length);
                                       _ASFData = new ASFData(rawData);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                prmErrorMessage = ex.Message;
            }
        }
    }
}
