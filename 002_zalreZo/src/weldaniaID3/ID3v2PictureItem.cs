/*
 * Parses or builds an ID3v2 attached-picture entry: image format, MIME type, picture type byte,
 * description and image bytes. The first constructor reads a raw frame body according to the tag
 * version. Version 2 supplies a 3-byte format code, while versions 3 and 4 supply a
 * null-terminated MIME type, and the other of the two is derived through Global helpers. Both
 * constructors try to decode the bytes into a System.Drawing Image, setting IsValid on success and
 * leaving Image null on failure. Descriptions keep their trailing nulls, as does the MIME type in
 * the version 3/4 and string-built cases.
 */
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.IO;

namespace weldaniaID3
{
    public class ID3v2PictureItem
    {
        // プロパティ変数設定
        private string _ImageFormat = string.Empty;
        private string _MIMEType = string.Empty;
        /// <summary>
        /// Picture type used when no frame sets it; a version other than 2, 3 or 4 leaves this
        /// default.
        /// </summary>
        private byte _ImageType = 0x15;
        private string _ShortDescription = string.Empty;
        private byte[] _PictureData;
        /// <summary>
        /// True only after Image.FromStream has accepted PictureData; it stays false for unknown
        /// versions.
        /// </summary>
        private bool _IsValid = false;
        private Image _Image;

        public string ImageFormat
        {
            get { return (this._ImageFormat); }
        }
        public string MIMEType
        {
            get { return (this._MIMEType); }
        }
        public byte ImageType
        {
            get { return (this._ImageType); }
        }
        public string ShortDescription
        {
            get { return (this._ShortDescription); }
        }
        public string ShortDescriptionNOTNullTerminated
        {
            get { return (weldaniaGlobal.Global.RemoveNullChar(this._ShortDescription)); }
        }
        public byte[] PictureData
        {
            get { return (this._PictureData); }
        }
        public bool IsValid
        {
            get { return (this._IsValid); }
        }
        public Image Image
        {
            get { return (this._Image); }
        }
        /// <summary>
        /// ID3v2のPicture Frameを解釈する
        /// </summary>
        /// <param name="prmID3v2Version">ID3v2の現在のバージョン</param>
        /// <param name="prmFrameFlags">フレームのフラグ</param>
        /// <param name="prmRawPicture">Picture Frameの生データ</param>
        public ID3v2PictureItem(byte prmID3v2Version, int prmFrameFlags, byte[] prmRawPicture, byte  prmEncodingIndex)
        {
            // Any version other than 2, 3 or 4 falls through with every field at its default.
            switch (prmID3v2Version)
            {
                case 2://ID3v2.2.X
                    // Version 2 body: 3 ASCII format bytes, 1 picture type byte, the description
                    // up to its terminator, then image bytes to the end.
                    MemoryStream wMS = new MemoryStream(prmRawPicture);
                    byte[] wImageFormatBuf = new byte[3];
                    wMS.Read(wImageFormatBuf, 0, wImageFormatBuf.Length);
                    this._ImageFormat = Encoding.ASCII.GetString(wImageFormatBuf);
                    this._MIMEType = weldaniaGlobal.Global.ImageFormatToMIMEType(this._ImageFormat);
                    this._ImageType = (byte)wMS.ReadByte();
                    //--------------------------------------
                    //画像の説明文(NULL終端)
                    //--------------------------------------
                    List<byte> wList = new List<byte>() { };
                    bool wFlg = false;
                    while (wFlg == false)
                    {
                        int wByte = wMS.ReadByte();
                        // Running out of bytes ends the description without a terminator and
                        // leaves nothing for the image.
                        if (wByte < 0) { break; }
                        wList.Add((byte)wByte);
                        switch (prmEncodingIndex)
                        {
                            //Encodingが"ISO-8859-1"だったら1バイトが'\0'のときに終了
                            case 0x00:
                                if (wList[wList.Count - 1] == 0x00) { wFlg = true; }
                                break;
                            //Encodingが"UTF-16"だったら2バイトが'\0\0'のときに終了
                            case 0x01:
                                // The check looks at the last two bytes read, at a 2-byte
                                // boundary only, so a character's zero byte and the next one's
                                // are not taken for the terminator.
                                if (wList.Count % 2 == 0 && wList[wList.Count - 1] == 0x00 && wList[wList.Count - 2] == 0x00) { wFlg = true; }
                                break;
                        }
                    }
                    // The terminator bytes are decoded with the rest, so the description ends with
                    // a null.
                    this._ShortDescription = Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetString(wList.ToArray());
                    //--------------------------
                    this._PictureData = new byte[wMS.Length - wMS.Position];
                    wMS.Read(this._PictureData, 0, this._PictureData.Length);
                    // A failed decode is swallowed; Image stays null and IsValid stays false.
                    try
                    {
                        MemoryStream wMS2 = new MemoryStream(this._PictureData);
                        this._Image = Image.FromStream(wMS2);
                        this._IsValid = true;
                    }
                    catch
                    {
                        this._IsValid = false;
                    }
                    break;

                case 3://ID3v2.3.X
                case 4://ID3v2.4.X
                    // Version 3 and 4 body: null-terminated MIME type, 1 picture type byte, the
                    // description up to its terminator, then image bytes to the end.
                    MemoryStream wMS3 = new MemoryStream(prmRawPicture);
                    //--------------------------------------
                    //MIMEタイプ
                    //--------------------------------------
                    List<byte> wList2 = new List<byte>() { };
                    bool wFlg2 = false;
                    while (wFlg2 == false)
                    {
                        int wByte2 = wMS3.ReadByte();
                        if (wByte2 < 0) { break; }
                        wList2.Add((byte)wByte2);
                        // The MIME type is ISO-8859-1 ending in one '\0', whatever the frame's
                        // text encoding, which applies to the description only.
                        if (wList2[wList2.Count - 1] == 0x00) { wFlg2 = true; }
                    }
                    // The MIME type keeps its terminator, so it ends with a null.
                    this._MIMEType = Encoding.GetEncoding(ID3v2Properties.Encodings[0]).GetString(wList2.ToArray());
                    // The format is derived from the MIME type while it still carries its trailing
                    // null.
                    this._ImageFormat = weldaniaGlobal.Global.MIMETypeToImageFormat(this._MIMEType);
                    this._ImageType = (byte)wMS3.ReadByte();
                    //--------------------------------------
                    //画像の説明文(NULL終端)
                    //--------------------------------------
                    List<byte > wList3 = new List<byte>() { };
                    bool wFlg3 = false;
                    while (wFlg3 == false)
                    {
                        int wByte3 = wMS3.ReadByte();
                        if (wByte3 < 0) { break; }
                        wList3.Add((byte)wByte3);
                        switch (prmEncodingIndex)
                        {
                            //Encodingが"ISO-8859-1"か"UTF-8"だったら1バイトが'\0'のときに終了
                            case 0x00:
                            case 0x03:
                                if (wList3[wList3.Count - 1] == 0x00) { wFlg3 = true; }
                                break;
                            //Encodingが"UTF-16"か"UTF-16LE"だったら2バイトが'\0\0'のときに終了
                            case 0x01:
                            case 0x02:
                                // For example, a UTF-16 description FF FE 41 00 followed by 00 00
                                // stops at the sixth byte, because a count of 6 is even and the
                                // last two bytes are zero.
                                if (wList3.Count % 2 == 0 && wList3[wList3.Count - 2] == 0x00 && wList3[wList3.Count - 1] == 0x00) { wFlg3 = true; }
                                break;
                        }
                    }
                    this._ShortDescription = Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetString(wList3.ToArray());
                    //--------------------------
                    this._PictureData = new byte[wMS3.Length - wMS3.Position];
                    wMS3.Read(this._PictureData, 0, this._PictureData.Length);
                    try
                    {
                        MemoryStream wMS4 = new MemoryStream(this._PictureData);
                        this._Image = Image.FromStream(wMS4);
                        this._IsValid = true;
                    }
                    catch
                    {
                        this._IsValid = false;
                    }
                    break;
            }
        }
        /// <summary>
        /// Builds an entry from parts. A null is appended to the MIME type and the description so
        /// they match the parsed version 3/4 form. The format is stored as given rather than
        /// derived.
        /// </summary>
        public ID3v2PictureItem(string prmImageFormat,string prmMIMEType,byte prmImageType,string prmShortDescription,byte[] prmPictureData)
        {
            this._ImageFormat = prmImageFormat;
            this._MIMEType = prmMIMEType + '\0';
            this._ImageType = prmImageType;
            this._ShortDescription = prmShortDescription + '\0';
            this._PictureData = prmPictureData;

            try
            {
                // Uses the same decode as the parser: success sets IsValid, and any exception
                // leaves Image null.
                MemoryStream wMS2 = new MemoryStream(this._PictureData);
                this._Image = Image.FromStream(wMS2);
                this._IsValid = true;
            }
            catch
            {
                this._IsValid = false;
            }
        }
    }
}
