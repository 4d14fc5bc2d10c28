/*
 * Decodes cover art stored in Vorbis comment fields and holds Vorbis comment key/value pairs.
 * OGGVorbisPictureItem picks its decoding from the field name. COVERART is Base64 text of plain
 * image bytes. METADATA_BLOCK_PICTURE is Base64 text of a picture block read as big-endian
 * length-prefixed fields. FLAC uses the same block layout on undecoded bytes. Each length prefix
 * is checked against the bytes left in the stream before a buffer is allocated, and any failure,
 * including an image System.Drawing can't decode, leaves IsValid false instead of throwing.
 * OGGVorbisCommentItem stores an upper-cased key with its value, built from two strings or split
 * from one "Key=Value" string.
 */
using System.Drawing;
using System.IO;
using System.Text;
using weldaniaGlobal;

namespace weldaniaOGGVorbis
{
    /// <summary> Vorbisカバーアート情報 </summary>
    public class OGGVorbisPictureItem
    {
        byte[] _PictureData;
        bool _IsValid;
        Image _Image;
        /// <summary>
        /// Picture type, MIME type and description are parsed from picture blocks but not exposed
        /// by any property here.
        /// </summary>
        uint _PictureType;
        string _Key = string.Empty;
        string _MIMEType = string.Empty;    //mime-type
        string _Description = string.Empty;

        /// <summary> カバーアートのデータ </summary>
        public byte[] PictureData { get { return _PictureData; } }
        /// <summary> Vorbisコメントフィールド名 </summary>
        public string Key { get { return _Key; } }
        /// <summary> データが正常に取得されたかどうか </summary>
        public bool IsValid { get { return _IsValid; } }
        /// <summary> 画像データ </summary>
        public Image Image { get { return _Image; } }

        /// <summary>
        /// Vorbisカバーアート情報
        /// </summary>
        /// <param name="prmRawData">取得済みのカバーアートデータ</param>
        /// <param name="prmKey">Vorbisコメントフィールド名</param>
        public OGGVorbisPictureItem(byte[] prmRawData, string prmKey)
        {
            // The key is matched exactly and case-sensitively; any other key leaves IsValid false
            // and Image null.
            _Key = prmKey;
            switch (_Key)
            {
                case "COVERART":
                    {
                        try
                        {
                            // The raw bytes are Base64 text; decoding yields the image file bytes
                            // directly, with no block structure.
                            _PictureData = Base64.Decode(prmRawData);
                            MemoryStream mst = new MemoryStream(_PictureData);
                            // The MemoryStream is left open because an Image created by
                            // Image.FromStream needs its source stream for the image's lifetime.
                            _Image = Image.FromStream(mst);
                            _IsValid = true;
                        }
                        catch
                        {
                            _IsValid = false;
                        }
                        break;
                    }
                case "METADATA_BLOCK_PICTURE":
                    {
                        try
                        {
                            byte[] blockPictureData = Base64.Decode(prmRawData);
                            MemoryStream mst = new MemoryStream(blockPictureData);

                            mst.Position = 0;
                            //ピクチャ情報の順番は、ピクチャ種類-文字数と画像文字列-幅高さ-Depthーカラー数-ピクチャデータ-null
                            byte[] PictureTypeArray = new byte[4];
                            mst.Read(PictureTypeArray, 0, PictureTypeArray.Length);
                            // Every integer field in the block is big-endian, which is why
                            // weldaniaBitConverter.BE is used instead of BitConverter.
                            _PictureType = weldaniaBitConverter.BE.ToUInt32(PictureTypeArray);

                            byte[] mimeTypeLengthbuffer = new byte[4];
                            mst.Read(mimeTypeLengthbuffer, 0, mimeTypeLengthbuffer.Length);
                            uint mimeTypeLength = weldaniaBitConverter.BE.ToUInt32(mimeTypeLengthbuffer);

                            // Checking before allocation means a corrupt length cannot force a
                            // large array. For example, 0xFFFFFFF0 with 200 bytes left throws
                            // InvalidDataException, which the catch turns into IsValid false.
                            CheckLength(mst, mimeTypeLength);
                            byte[] mimeTypebuffer = new byte[(int)mimeTypeLength];
                            mst.Read(mimeTypebuffer, 0, mimeTypebuffer.Length);
                            // The MIME type bytes are decoded as UTF-8 with no terminator; the
                            // prefixed length alone fixes where the string ends.
                            _MIMEType = Encoding.UTF8.GetString(mimeTypebuffer);

                            byte[] descriptionLengthbuffer = new byte[4];
                            mst.Read(descriptionLengthbuffer, 0, descriptionLengthbuffer.Length);
                            uint descriptionLength = weldaniaBitConverter.BE.ToUInt32(descriptionLengthbuffer);

                            CheckLength(mst, descriptionLength);
                            byte[] descriptionbuffer = new byte[(int)descriptionLength];
                            mst.Read(descriptionbuffer, 0, descriptionbuffer.Length);
                            _Description = Encoding.UTF8.GetString(descriptionbuffer);

                            // Width, height, depth and color count are read only to move the
                            // stream 16 bytes forward to the picture length; their values are not
                            // used.
                            byte[] Width = new byte[4];
                            mst.Read(Width, 0, Width.Length);
                            byte[] Height = new byte[4];
                            mst.Read(Height, 0, Height.Length);
                            byte[] Depth = new byte[4];
                            mst.Read(Depth, 0, Depth.Length);
                            byte[] Colors = new byte[4];
                            mst.Read(Colors, 0, Colors.Length);

                            byte[] pictureLengthbuffer = new byte[4];
                            mst.Read(pictureLengthbuffer, 0, pictureLengthbuffer.Length);
                            uint pictureLength = weldaniaBitConverter.BE.ToUInt32(pictureLengthbuffer);
                            // The picture length gets the same remaining-bytes check, so a block
                            // cut short is rejected before the image buffer is created.
                            CheckLength(mst, pictureLength);
                            _PictureData = new byte[(int)pictureLength];
                            mst.Read(_PictureData, 0, _PictureData.Length);

                            MemoryStream mstImg = new MemoryStream(_PictureData);
                            // An undecodable image throws here, so IsValid becomes true only after
                            // the whole block and the image have both been read.
                            _Image = Image.FromStream(mstImg);
                            _IsValid = true;
                        }
                        catch
                        {
                            _IsValid = false;
                        }
                        break;
                    }
                case "FLAC":
                    {
                        try
                        {
                            // Unlike METADATA_BLOCK_PICTURE, these bytes are not Base64-decoded;
                            // the block is parsed as given.
                            MemoryStream mst = new MemoryStream(prmRawData);

                            mst.Position = 0;
                            //ピクチャ情報の順番は、ピクチャ種類-文字数と画像文字列-幅高さ-Depthーカラー数-ピクチャデータ-nullであるらしいが明確な情報なし
                            //Vorbisの情報が混合しているため、VorbisPicture(METADATA_BLOCK_PICTURE)と同じ方法で取得する必要があるらしい
                            byte[] PictureTypeArray = new byte[4];
                            mst.Read(PictureTypeArray, 0, PictureTypeArray.Length);
                            _PictureType = weldaniaBitConverter.BE.ToUInt32(PictureTypeArray);

                            byte[] mimeTypeLengthbuffer = new byte[4];
                            mst.Read(mimeTypeLengthbuffer, 0, mimeTypeLengthbuffer.Length);
                            uint mimeTypeLength = weldaniaBitConverter.BE.ToUInt32(mimeTypeLengthbuffer);

                            CheckLength(mst, mimeTypeLength);
                            byte[] mimeTypebuffer = new byte[(int)mimeTypeLength];
                            mst.Read(mimeTypebuffer, 0, mimeTypebuffer.Length);
                            _MIMEType = Encoding.UTF8.GetString(mimeTypebuffer);

                            byte[] descriptionLengthbuffer = new byte[4];
                            mst.Read(descriptionLengthbuffer, 0, descriptionLengthbuffer.Length);
                            uint descriptionLength = weldaniaBitConverter.BE.ToUInt32(descriptionLengthbuffer);

                            CheckLength(mst, descriptionLength);
                            byte[] descriptionbuffer = new byte[(int)descriptionLength];
                            mst.Read(descriptionbuffer, 0, descriptionbuffer.Length);
                            _Description = Encoding.UTF8.GetString(descriptionbuffer);

                            byte[] Width = new byte[4];
                            mst.Read(Width, 0, Width.Length);
                            byte[] Height = new byte[4];
                            mst.Read(Height, 0, Height.Length);
                            byte[] Depth = new byte[4];
                            mst.Read(Depth, 0, Depth.Length);
                            byte[] Colors = new byte[4];
                            mst.Read(Colors, 0, Colors.Length);

                            byte[] pictureLengthbuffer = new byte[4];
                            mst.Read(pictureLengthbuffer, 0, pictureLengthbuffer.Length);
                            uint pictureLength = weldaniaBitConverter.BE.ToUInt32(pictureLengthbuffer);
                            CheckLength(mst, pictureLength);
                            _PictureData = new byte[(int)pictureLength];
                            mst.Read(_PictureData, 0, _PictureData.Length);

                            MemoryStream mstImg = new MemoryStream(_PictureData);
                            _Image = Image.FromStream(mstImg);
                            _IsValid = true;
                        }
                        catch
                        {
                            _IsValid = false;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// 長さ値がストリームの残りデータ量を超えていないか確認
        /// </summary>
        /// <param name="prmStream">読み込み中のストリーム</param>
        /// <param name="prmLength">長さ値</param>
        private static void CheckLength(Stream prmStream, uint prmLength)
        {
            // prmLength is compared as a long with the bytes left. Example: Length 1,000 and
            // Position 40 leave 960, so 960 passes and 961 throws; a length of 0 always passes.
            if (prmLength > prmStream.Length - prmStream.Position)
                throw new InvalidDataException();
        }
    }

    /// <summary> Vorbisコメント情報格納 </summary>
    public class OGGVorbisCommentItem
    {
        /// <summary>
        /// Length counts characters of "Key=Value", not UTF-8 bytes. For example, key "TITLE" with
        /// value "abc" gives 5 + 3 + 1 = 9.
        /// </summary>
        string _Key = string.Empty;
        string _Value = string.Empty;
        /// <summary> Key=Valueの結合文字列長 </summary>
        public int Length { get { return _Key.Length + _Value.Length + 1; } }

        /// <summary> 定義文字列 </summary>
        public string Key { get { return _Key; } }
        /// <summary> 値 </summary>
        public string Value { get { return _Value; } }

        /// <summary>
        /// Vorbisコメント情報格納
        /// </summary>
        /// <param name="prmKey">定義文字列</param>
        /// <param name="prmValue">値</param>
        public OGGVorbisCommentItem(string prmKey, string prmValue)
        {
            // ToUpper without arguments uses the current culture's casing rules.
            _Key = prmKey.ToUpper();
            _Value = prmValue;
        }

        /// <summary>
        /// Vorbisコメント情報格納
        /// </summary>
        /// <param name="prmCommand">コマンド文字列 Key=Value</param>
        public OGGVorbisCommentItem(string prmCommand)
        {
            // A count of 2 splits only at the first '=', so "A=b=c" gives key "A" and value "b=c".
            // A string with no '=' leaves both key and value empty.
            string[] kv = prmCommand.Split(new char[] { '=' }, 2);
            if (kv.Length == 2)
            {
                _Key = kv[0].ToUpper();
                _Value = kv[1];
            }
        }
    }
}
