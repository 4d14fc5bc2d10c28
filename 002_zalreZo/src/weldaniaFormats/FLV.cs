/*
 * Opens a file, hands its first 9 bytes to FLVHeader, then reads only the first tag. When that tag
 * is script data opening with the onMetaData name, it walks the tag's values and turns the ECMA
 * array's named entries into FLVECMAItem objects held by an FLVInfo. IsFlv is a separate static
 * check of the signature bytes; the constructor does not call it and parses whatever file it is
 * given. All parsing happens in the constructor, so both properties are fixed once it returns and
 * no other call has to come first. Values are kept as raw byte arrays paired with their type byte,
 * and no number, boolean or date is decoded in this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using weldaniaFLV;
using weldaniaGlobal;

namespace weldaniaFormats
{
    /// <summary>
    /// Reads the 9-byte FLV header and the onMetaData script tag, exposing them as FLVHeader and
    /// FLVInfo. FLVInfo stays null when the first tag is not script data or its second value is not
    /// an ECMA array.
    /// </summary>
    public class FLV
    {
        #region Private Members

        /// <summary>
        /// Set from the path at the start of construction and used only to open the stream; no
        /// property exposes it.
        /// </summary>
        private FileInfo _FileInfo;
        /// <summary>
        /// Stays null if opening the file throws; otherwise it is built from the first 9 bytes
        /// whenever the file is longer than that.
        /// </summary>
        private FLVHeader _FLVHeader;
        /// <summary>
        /// Set only when every step succeeds: a script-data first tag, the onMetaData name, an ECMA
        /// array as the second value, and an entry walk that reaches the end of the array bytes
        /// without throwing.
        /// </summary>
        private FLVInfo _FLVInfo;

        #endregion

        #region Public Members

        public FLVHeader FLVHeader
        {
            get { return _FLVHeader; }
        }

        public FLVInfo FLVInfo
        {
            get { return _FLVInfo; }
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Checks the three signature bytes at the start of the file. Any I/O error, a missing file
        /// included, is swallowed and gives false.
        /// </summary>
        public static bool IsFlv(string prmFilePath)
        {
            // Starts false so that every early exit, whether a short file or a caught exception,
            // reports the file as not matching.
            bool returnValue = false;

            try
            {
                // FileInfo resolves the path to FullName; an invalid path throws here and lands in
                // the empty catch, giving false.
                FileInfo _fileInfo = new FileInfo(prmFilePath);

                // Opened read-only and closed by the using block before the result is returned.
                using (FileStream stream = new FileStream(_fileInfo.FullName, FileMode.Open, FileAccess.Read))
                {
                    // A file of exactly 3 bytes is rejected even if it holds the signature.
                    if (stream.Length > 3)
                    {
                        byte[] idBuffer = new byte[3];
                        stream.Read(idBuffer,0, idBuffer.Length);

                        // All three bytes must match, in order, for the result to become true; any
                        // other values leave it false.
                        if (idBuffer[0] == (byte)70 &&
                            idBuffer[1] == (byte)76 &&
                            idBuffer[2] == (byte)86)
                        {
                            returnValue = true;
                        }
                    }
                }
            }
            catch
            {
                
            }

            return returnValue;
        }
                
        #endregion

        #region Constructor

        /// <summary>
        /// Errors are returned through prmErrorMessage instead of being thrown, and the object may
        /// be left partly filled. Files of 9 bytes or less produce no header and no error.
        /// </summary>
        public FLV(string prmFilePath, out string prmErrorMessage)
        {
            // Empty on success, so callers test this string instead of catching exceptions.
            prmErrorMessage = string.Empty;

            try
            {
                // Kept in _FileInfo so the stream below opens the resolved FullName.
                _FileInfo = new FileInfo(prmFilePath);

                // The using block disposes the stream even when an exception passes to the catch
                // below.
                using (FileStream fileStream = new FileStream(_FileInfo.FullName, FileMode.Open, FileAccess.Read))
                {
                    //validate flv file
                    if (fileStream.Length > 9)
                    {
                        // Tag reading starts straight after these 9 bytes; no header field is
                        // consulted to find where the first tag begins.
                        byte[] headerBuffer = new byte[9];
                        fileStream.Read(headerBuffer, 0, headerBuffer.Length);
                        _FLVHeader = new FLVHeader(headerBuffer);

                        //read first FLVTag
                        List<FLVTag> flvTagList = new List<FLVTag>();
                        // Each step reads PreviousTagSize (4), type (1), data size (3,
                        // big-endian), timestamp (4) and stream id (3), then the payload. Both
                        // branches break, so only the first tag is read. It is kept only when it
                        // is script data.
                        while (fileStream.Position < fileStream.Length)
                        { 
                            //--tagHeader
                            //----read PreviousTagSize
                            byte[] previousTagSizeBuffer = new byte[4];

                            // Consumed so that the stream lines up on the tag type byte that
                            // follows.
                            fileStream.Read(previousTagSizeBuffer, 0, previousTagSizeBuffer.Length);
                            UInt32 previousTagSize = weldaniaBitConverter.BE.ToUInt32(previousTagSizeBuffer);
                            //----read Tag Type
                            byte tagTypeBuffer = (byte)fileStream.ReadByte();

                            //----read Data Size buffer
                            byte[] dataSizeBuffer = new byte[3];
                            fileStream.Read(dataSizeBuffer, 0, dataSizeBuffer.Length);
                            // 24-bit big-endian size; for example 0x00 0x01 0x2C gives 300.
                            UInt32 dataSize = (UInt32)dataSizeBuffer[0] << 16 |
                                              (UInt32)dataSizeBuffer[1] << 8 |
                                              (UInt32)dataSizeBuffer[2];

                            //----read Timestamp buffer
                            byte[] timestampBuffer = new byte[4];
                            // The timestamp bytes are handed to FLVTag undecoded.
                            fileStream.Read(timestampBuffer, 0, timestampBuffer.Length);

                            //----read StreamId buffer
                            byte[] streamIdbuffer = new byte[3];
                            // The stream id is read only to move past it; it is not passed on to
                            // FLVTag.
                            fileStream.Read(streamIdbuffer, 0, streamIdbuffer.Length);

                            //----read raw FLVTag
                            byte[] rawDataBuffer = new byte[dataSize];
                            // The payload length comes from the 24-bit size, so at most 16,777,215
                            // bytes are allocated for one tag.
                            fileStream.Read(rawDataBuffer, 0, rawDataBuffer.Length);

                            // FLVTag receives the type, the raw timestamp and the payload; its
                            // TagType is then compared with the script-data value.
                            FLVTag tempTag = new FLVTag(tagTypeBuffer, timestampBuffer, rawDataBuffer);
                            if (tempTag.TagType == 0x12) //Script Data Metada (js object)
                            {
                                flvTagList.Add(tempTag);
                                break;
                            }
                            else
                                break;

                        }

                        //read ScriptObject
                        if (flvTagList.Count == 1)
                        {
                            //validate if is a script object
                            //"onMetaData"
                            if (flvTagList[0].RawData[0] == 0x02 &&
                                flvTagList[0].RawData[1] == 0x00 &&
                                flvTagList[0].RawData[2] == 0x0A &&
                                flvTagList[0].RawData[3] == 0x6F &&
                                flvTagList[0].RawData[4] == 0x6E &&
                                flvTagList[0].RawData[5] == 0x4D &&
                                flvTagList[0].RawData[6] == 0x65 &&
                                flvTagList[0].RawData[7] == 0x74 &&
                                flvTagList[0].RawData[8] == 0x61 &&
                                flvTagList[0].RawData[9] == 0x44 &&
                                flvTagList[0].RawData[10] == 0x61 &&
                                flvTagList[0].RawData[11] == 0x74 &&
                                flvTagList[0].RawData[12] == 0x61)
                            {
                                // Walks the script payload as a sequence of typed values. For a
                                // payload that starts with 02 00 0A and the 10 name bytes, the
                                // first value takes bytes 0 to 12, so the second value's type byte
                                // sits at offset 13.
                                using (MemoryStream memoryStream = new MemoryStream(flvTagList[0].RawData))
                                {
                                    // Values are collected in file order: index 0 is the name
                                    // string and index 1 is the value checked further down.
                                    List<FLVScriptObject> scriptObjectList = new List<FLVScriptObject>();
                                    //While not end of stream
                                    while (memoryStream.Position < memoryStream.Length)
                                    {
                                        //Read next script data
                                        byte type = (byte)memoryStream.ReadByte();
                                        byte[] dataBuffer = null;

                                        // Each case must consume exactly its value's bytes so that
                                        // the next pass starts on a type byte; a wrong size here
                                        // shifts every later value.
                                        switch (type)
                                        {
                                            case 0:  // 0 = Number type
                                                #region 0 = Number type
                                                // Stored as 8 raw bytes, with no conversion to a
                                                // number.
                                                dataBuffer = new byte[8];
                                                memoryStream.Read(dataBuffer, 0, dataBuffer.Length);
                                                break;
                                                #endregion
                                            case 1: // 1 = Boolean type
                                                #region 1 = Boolean type
                                                dataBuffer = new byte[1];
                                                memoryStream.Read(dataBuffer, 0, dataBuffer.Length);
                                                break;
                                                #endregion
                                            case 2: // 2 = String type
                                                #region 2 = String type
                                                byte[] tmpStringSizeBuffer = new byte[2];
                                                memoryStream.Read(tmpStringSizeBuffer, 0, tmpStringSizeBuffer.Length);
                                                UInt16 stringLength = weldaniaBitConverter.BE.ToUInt16(tmpStringSizeBuffer);

                                                // The 2-byte length prefix is not included, so the
                                                // buffer holds only the string bytes; for the
                                                // onMetaData name the prefix is 0x000A and 10 bytes
                                                // follow.
                                                dataBuffer = new byte[stringLength];
                                                memoryStream.Read(dataBuffer, 0, dataBuffer.Length);
                                                break;
                                                #endregion
                                            case 3: // 3 = Object type
                                                #region 3 = Object type
                                                // Object bodies are read up to and including the
                                                // first 00 00 09 end marker. That marker can also
                                                // occur inside a value, which would end the body
                                                // early.
                                                List<byte> tagObjectRawData = new List<byte>();

                                                // Stops at the marker or at the end of the payload,
                                                // whichever comes first; if no marker is present the
                                                // object takes every remaining byte.
                                                while (memoryStream.Position < memoryStream.Length)
                                                {
                                                    tagObjectRawData.Add((byte)memoryStream.ReadByte());

                                                    // Count > 2 guarantees three bytes exist before
                                                    // indexing back from the end.
                                                    if (tagObjectRawData.Count > 2 &&
                                                        tagObjectRawData[tagObjectRawData.Count - 3] == 0 &&
                                                        tagObjectRawData[tagObjectRawData.Count - 2] == 0 &&
                                                        tagObjectRawData[tagObjectRawData.Count - 1] == 9)
                                                    {
                                                        break;
                                                    }
                                                }

                                                dataBuffer = tagObjectRawData.ToArray();

                                                break;
                                                #endregion
                                            case 7: // 7 = Reference type
                                                #region 7 = Reference type (2 bytes)
                                                // A fixed 2 bytes, stored raw.
                                                dataBuffer = new byte[2];
                                                memoryStream.Read(dataBuffer, 0, dataBuffer.Length);
                                                break;
                                                #endregion
                                            case 8: // 8 = ECMA array
                                                #region 8 = ECMA array
                                                // The 4-byte ECMA element count is skipped. The
                                                // array is the last value of onMetaData, so it runs
                                                // to the end of the tag, end marker included.
                                                byte[] arrayBuffer = new byte[4];
                                                memoryStream.Read(arrayBuffer, 0, arrayBuffer.Length);

                                                // After this read the stream is at its end, so the
                                                // outer loop stops and the array is always the last
                                                // entry in scriptObjectList.
                                                dataBuffer = new byte[memoryStream.Length - memoryStream.Position];
                                                memoryStream.Read(dataBuffer, 0, dataBuffer.Length);
                                                
                                                break;
                                                #endregion
                                            case 10: // 10 = Strict Array
                                                #region 10 = Strict Array
                                                byte[] strictArrayBuffer = new byte[4];
                                                memoryStream.Read(strictArrayBuffer, 0, strictArrayBuffer.Length);
                                                UInt32 strictArrayLength = weldaniaBitConverter.BE.ToUInt32(strictArrayBuffer);

                                                // The declared length is clamped to the remaining
                                                // bytes so a corrupt length cannot over-allocate.
                                                // For a strict array the length is an element count
                                                // used as a byte count.
                                                dataBuffer = new byte[Math.Min((ulong)strictArrayLength, (ulong)(memoryStream.Length - memoryStream.Position))];
                                                memoryStream.Read(dataBuffer, 0, dataBuffer.Length);
                                                break;
                                                #endregion
                                            case 11: // 11 = Date
                                                #region 11 = Date (10 bytes)
                                                // A fixed 10 bytes, stored raw with no conversion to
                                                // DateTime.
                                                dataBuffer = new byte[10];
                                                memoryStream.Read(dataBuffer, 0, dataBuffer.Length);
                                                break;
                                                #endregion
                                            case 12: //12 = Long string
                                                #region 12 = Long string
                                                byte[] longStringSizeBuffer = new byte[4];
                                                memoryStream.Read(longStringSizeBuffer, 0, longStringSizeBuffer.Length);
                                                UInt32 longStringLength = weldaniaBitConverter.BE.ToUInt32(longStringSizeBuffer);

                                                // Clamped like the strict array, so a declared
                                                // length of 500 with 120 bytes left gives a 120-byte
                                                // buffer.
                                                dataBuffer = new byte[Math.Min((ulong)longStringLength, (ulong)(memoryStream.Length - memoryStream.Position))];
                                                memoryStream.Read(dataBuffer, 0, dataBuffer.Length);
                                                break;
                                                #endregion
                                            // Unlisted type bytes consume nothing further, leave
                                            // dataBuffer null and still add an entry; the
                                            // following byte is then read as a new type.
                                            default:
                                                break;
                                        }

                                        //Agregar elemento a lista
                                        scriptObjectList.Add(new FLVScriptObject(type, dataBuffer));
                                    }

                                    // The ECMA array is expected as the second value, right after
                                    // the "onMetaData" name. The last 3 bytes, the end marker, are
                                    // left out of the view.
                                    if (scriptObjectList.Count > 1 && scriptObjectList[1].Type == 8)
                                    {
                                        // The view stops 3 bytes before the end, so 100 bytes of
                                        // array data give an entry walk over 97. Array data
                                        // shorter than 3 bytes gives a negative count, which makes
                                        // the MemoryStream constructor throw; the outer catch then
                                        // reports it.
                                        using (MemoryStream memoryStreamECMA = new MemoryStream(scriptObjectList[1].RawData, 0, scriptObjectList[1].RawData.Length - 3))
                                        {
                                            // Entries keep their file order, and duplicate names
                                            // are kept as separate items.
                                            List<FLVECMAItem> flvEcmaItems = new List<FLVECMAItem>();
                                            // Each entry is a 2-byte big-endian name length, an
                                            // ASCII name, a type byte and a value. Only types 0, 1,
                                            // 2, 3 and 11 are sized; any other type leaves itemData
                                            // null and reads the next entry from the following byte.
                                            while (memoryStreamECMA.Position < memoryStreamECMA.Length)
                                            {
                                                byte[] stringLengthBuffer = new byte[2];
                                                memoryStreamECMA.Read(stringLengthBuffer, 0, stringLengthBuffer.Length);

                                                UInt16 stringLength = weldaniaBitConverter.BE.ToUInt16(stringLengthBuffer);

                                                // A zero length gives an empty name, and no bytes
                                                // are read for it.
                                                byte[] bytesStringData = new byte[stringLength];
                                                memoryStreamECMA.Read(bytesStringData, 0, bytesStringData.Length);

                                                // Encoding.ASCII turns every byte above 0x7F into
                                                // '?', so non-ASCII names are not preserved exactly.
                                                string nameString = Encoding.ASCII.GetString(bytesStringData);

                                                // At the end of the view ReadByte returns -1, which
                                                // the cast turns into 255, a type with no case
                                                // below.
                                                byte itemType = (byte)memoryStreamECMA.ReadByte();
                                                byte[] itemData = null;
                                                switch (itemType)
                                                {
                                                    case 0:  // 0 = Number type
                                                        #region 0 = Number type
                                                        // Stays as 8 raw bytes; no conversion happens in
                                                        // this class.
                                                        itemData = new byte[8];
                                                        memoryStreamECMA.Read(itemData, 0, itemData.Length);
                                                        break;
                                                    #endregion
                                                    case 1: // 1 = Boolean type
                                                        #region 1 = Boolean type
                                                        itemData = new byte[1];
                                                        memoryStreamECMA.Read(itemData, 0, itemData.Length);
                                                        break;
                                                    #endregion
                                                    case 2: // 2 = String type
                                                        #region 2 = String type
                                                        byte[] itemStringLenghtBuffer = new byte[2];
                                                        memoryStreamECMA.Read(itemStringLenghtBuffer, 0, itemStringLenghtBuffer.Length);
                                                        UInt16 itemStringLength = weldaniaBitConverter.BE.ToUInt16(itemStringLenghtBuffer);

                                                        // As in the outer string case, the length prefix is
                                                        // dropped and only the string bytes are kept.
                                                        itemData = new byte[itemStringLength];
                                                        memoryStreamECMA.Read(itemData, 0, itemData.Length);
                                                        break;
                                                        #endregion
                                                    case 3: // 3 = Object type
                                                        #region 3 = Object type
                                                        // Read up to and including the first 00 00 09
                                                        // end marker, as for the objects above.
                                                        List<byte> itemObjectRawData = new List<byte>();

                                                        // The scan runs inside the shortened view, so an
                                                        // object at the very end cannot see the 3 bytes cut
                                                        // off above.
                                                        while (memoryStreamECMA.Position < memoryStreamECMA.Length)
                                                        {
                                                            itemObjectRawData.Add((byte)memoryStreamECMA.ReadByte());

                                                            if (itemObjectRawData.Count > 2 &&
                                                                itemObjectRawData[itemObjectRawData.Count - 3] == 0 &&
                                                                itemObjectRawData[itemObjectRawData.Count - 2] == 0 &&
                                                                itemObjectRawData[itemObjectRawData.Count - 1] == 9)
                                                            {
                                                                break;
                                                            }
                                                        }

                                                        itemData = itemObjectRawData.ToArray();
                                                        break;
                                                        #endregion
                                                    case 11: // 11 = Date
                                                        #region 11 = Date (10 bytes)
                                                        itemData = new byte[10];
                                                        memoryStreamECMA.Read(itemData, 0, itemData.Length);
                                                        break;
                                                        #endregion
                                                }

                                                // The name, type byte and value bytes are passed
                                                // together; itemData is null for every type not
                                                // sized above.
                                                flvEcmaItems.Add(new FLVECMAItem(nameString, itemType, itemData));
                                            }
                                            // Built only after the walk reaches the end of the
                                            // view; a throw during the walk leaves _FLVInfo null
                                            // while _FLVHeader stays set.
                                            _FLVInfo = new FLVInfo(flvEcmaItems);
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept; the partly filled object is still handed back to the
                // caller.
                prmErrorMessage = ex.Message;
            }
        }
        #endregion
    }
}
