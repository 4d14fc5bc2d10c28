/*
 * Holds one ID3v2 comment: a three-character language, a short description and the comment text.
 * One constructor decodes a raw frame body and the other builds the item from strings. Both store
 * the short description with a trailing '\0', and ShortDescriptionNOTNullTerminated passes it
 * through RemoveNullChar.
 */
using System;
using System.Text;

namespace weldaniaID3
{
    public class ID3v2CommentItem
    {
        // プロパティ変数設定
        private string _Language = string.Empty;
        private string _ShortDescription = string.Empty;
        private string _Comment = string.Empty;

        public string Language
        {
            get { return (this._Language); }
        }
        public string ShortDescription
        {
            get { return (this._ShortDescription); }
        }
        public string ShortDescriptionNOTNullTerminated
        {
            get { return (weldaniaGlobal.Global.RemoveNullChar(this._ShortDescription)); }
        }
        public string Comment
        {
            get { return (this._Comment); }
        }

        public ID3v2CommentItem(byte[] prmRawComment, byte prmEncodingIndex)
        {
            // A body of 3 bytes or fewer leaves all three fields empty.
            if (prmRawComment.Length > 3)
            {
                // The language code is decoded with the encoding at index 0, whatever
                // prmEncodingIndex says.
                this._Language = Encoding.GetEncoding(ID3v2Properties.Encodings[0x00]).GetString(prmRawComment, 0, 3);
                string wRawStr = Encoding.GetEncoding(ID3v2Properties.Encodings[prmEncodingIndex]).GetString(prmRawComment, 3, prmRawComment.Length - 3);
                // The text splits at the first null only; for example, eng followed by desc\0text
                // gives Language eng, ShortDescription desc\0 and Comment text.
                string[] wRawAr = wRawStr.Split(new char[] { '\0' }, 2);
                // With no null in the text, the description and comment stay empty.
                if (wRawAr.Length == 2)
                {
                    this._ShortDescription = weldaniaGlobal.Global.RemoveNullChar(wRawAr[0]);
                    this._ShortDescription += '\0';
                    this._Comment = weldaniaGlobal.Global.RemoveNullChar(wRawAr[1]);
                }
            }
        }
        public ID3v2CommentItem(string prmCommentLang, string prmShortDescription, string prmComment)
        {
            this._Language = prmCommentLang;
            // Throws when the language is not exactly 3 characters, or when the description
            // already holds a null, since one is appended below.
            if (this._Language.Length != 3 || prmShortDescription.IndexOf('\0') > -1) { throw new Exception("ID3v2CommentItem.Constructor2: Invalid Argumtens"); }

            this._ShortDescription = prmShortDescription + '\0';
            this._Comment = prmComment;
        }
    }

}
