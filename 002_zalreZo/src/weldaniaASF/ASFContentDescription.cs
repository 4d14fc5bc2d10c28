using System;

namespace weldaniaASF {
    public class ASFContentDescription {
        #region Private Valiables

        private string _Title = string.Empty;
        private string _Author = string.Empty;
        private string _Copyright = string.Empty;
        private string _Description = string.Empty;
        private string _Rating = string.Empty;
        /// <summary>
        /// Byte counts of each encoded field, not character counts, so an even value is expected
        /// for UTF-16 text. Clear does not reset them.
        /// </summary>
        private ushort _TitleLength;
        private ushort _AuthorLength;
        private ushort _CopyrightLength;
        private ushort _DescriptionLength;
        private ushort _RatingLength;

        #endregion Private Valiables

        #region Properties

        public string Title {
            get => this._Title;
            set => this._Title = value;
        }

        public string Author {
            get => this._Author;
            set => this._Author = value;
        }

        public string Copyright {
            get => this._Copyright;
            set => this._Copyright = value;
        }

        public string Description {
            get => this._Description;
            set => this._Description = value;
        }

        public string Rating {
            get => this._Rating;
            set => this._Rating = value;
        }

        #endregion Properties

        /// <summary>
        /// The counts sit at offsets 0, 2, 4, 6 and 8, and the text starts at 10. For example, with
        /// counts 6, 4, 0, 0, 0 the block needs 20 bytes: title at 10 to 15 and author at 16 to 19.
        /// The five ushort counts are summed as int, so the largest total, 10 + 5 * 65535 = 327685,
        /// cannot overflow.
        /// </summary>
        public ASFContentDescription(byte[] prmRawData) {
            // data length check.
            if (prmRawData.Length < 10) {
                // With fewer than 10 bytes no count can be read, so every count stays 0 and every
                // string stays empty.
                return;
            }

            // Title length 切り出し
            byte[] lTitleLength = new byte[2];
            // BitConverter uses the machine's byte order, and the serializer uses the same class,
            // so a block written and read on one machine round-trips.
            Array.Copy(prmRawData, 0, lTitleLength, 0, 2);
            this._TitleLength = BitConverter.ToUInt16(lTitleLength, 0);

            // Author length 切り出し
            byte[] lAuthorLength = new byte[2];
            Array.Copy(prmRawData, 2, lAuthorLength, 0, 2);
            this._AuthorLength = BitConverter.ToUInt16(lAuthorLength, 0);

            // Copyright length 切り出し
            byte[] lCopyrightLength = new byte[2];
            Array.Copy(prmRawData, 4, lCopyrightLength, 0, 2);
            this._CopyrightLength = BitConverter.ToUInt16(lCopyrightLength, 0);

            // Description length 切り出し
            byte[] lDescriptionLength = new byte[2];
            Array.Copy(prmRawData, 6, lDescriptionLength, 0, 2);
            this._DescriptionLength = BitConverter.ToUInt16(lDescriptionLength, 0);

            // Rating length 切り出し
            byte[] lRatingLength = new byte[2];
            Array.Copy(prmRawData, 8, lRatingLength, 0, 2);
            this._RatingLength = BitConverter.ToUInt16(lRatingLength, 0);

            // 必要なデータ長を算出
            int lNeedDataLength = 10 +
                                  _TitleLength +
                                  _AuthorLength +
                                  _CopyrightLength +
                                  _DescriptionLength +
                                  _RatingLength;

            // 長さのチェック
            if (prmRawData.Length < lNeedDataLength) {
                // データ長が足りないので、値はデフォルトのまま終了
                return;
            }

            // Titleを切り出し
            if (this._TitleLength > 0) {
                // Reached only after the total-length check passed, so this copy and every later
                // one stays inside the array. If that check failed, the counts read above are kept
                // even though all strings stay empty.
                byte[] lTitle = new byte[this._TitleLength];
                Array.Copy(prmRawData, 10, lTitle, 0, lTitle.Length);
                // Encoding.Unicode reads UTF-16 little-endian, so a length of 6 gives three
                // characters.
                this._Title = weldaniaGlobal.Global.RemoveNullChar(System.Text.Encoding.Unicode.GetString(lTitle));
            }

            // Authorを切り出し
            if (this._AuthorLength > 0) {
                byte[] lAuthor = new byte[this._AuthorLength];
                // Each field begins where the previous one ended. With a title count of 6, the
                // author starts at 16. A field with count 0 takes no bytes and does not move the
                // next offset.
                Array.Copy(prmRawData,
                           10 + _TitleLength,
                           lAuthor,
                           0,
                           lAuthor.Length);
                this._Author = weldaniaGlobal.Global.RemoveNullChar(System.Text.Encoding.Unicode.GetString(lAuthor));
            }

            // Copyrightを切り出し
            if (this._CopyrightLength > 0) {
                byte[] lCopyright = new byte[this._CopyrightLength];
                Array.Copy(prmRawData,
                           10 + _TitleLength + _AuthorLength,
                           lCopyright,
                           0,
                           lCopyright.Length);
                this._Copyright = weldaniaGlobal.Global.RemoveNullChar(System.Text.Encoding.Unicode.GetString(lCopyright));
            }

            // Descriptionを切り出し
            if (this._DescriptionLength > 0) {
                // The offset sums three ushort counts as int, so it cannot wrap. It stays below
                // the array length because the total check covered all five counts.
                byte[] lDescription = new byte[this._DescriptionLength];
                Array.Copy(prmRawData,
                           10 + _TitleLength + _AuthorLength + _CopyrightLength,
                           lDescription,
                           0,
                           lDescription.Length);
                this._Description = weldaniaGlobal.Global.RemoveNullChar(System.Text.Encoding.Unicode.GetString(lDescription));
            }

            // Ratingを切り出し
            if (this._RatingLength > 0) {
                byte[] lRating = new byte[this._RatingLength];
                // Rating is last, so its end is exactly the needed length that was checked. Any
                // bytes past that point are ignored.
                Array.Copy(
                    prmRawData,
                    10 +
                    _TitleLength +
                    _AuthorLength +
                    _CopyrightLength +
                    _DescriptionLength, lRating,
                    0, lRating.Length);
                this._Rating = weldaniaGlobal.Global.RemoveNullChar(System.Text.Encoding.Unicode.GetString(lRating));
            }
        }

        /// <summary>
        /// Serializing this object gives 10 zero bytes.
        /// </summary>
        public ASFContentDescription() { }

        /// <summary>
        /// Every length is computed again from the current strings, so values left over from
        /// parsing or Clear are never written.
        /// </summary>
        public byte[] ASFContentDescriptionToByteBuffer() {
            // A List is used because the output size is known only after each string is encoded.
            // For example, with Title "Ab" and the rest empty, the output is 10 count bytes (6, 0,
            // 0, 0, 0 as ushorts) plus 6 text bytes, 16 in all.
            System.Collections.Generic.List<byte> lRetData = new System.Collections.Generic.List<byte>();

            // Title length
            if (this._Title != string.Empty) {
                // The length includes the terminating null. For example, "Ab" becomes "Ab\0",
                // which is 6 bytes. A null property is not equal to string.Empty, and null + '\0'
                // is "\0", so it is written as a lone terminator with length 2.
                this._TitleLength = (ushort) System.Text.Encoding.Unicode.GetBytes(this._Title + '\0').Length;
            } else {
                // An empty field writes count 0 and no text bytes. This matches the constructor,
                // which skips fields whose count is 0 and leaves them empty.
                this._TitleLength = 0;
            }
            // All five lengths must come before any string bytes, because the constructor reads
            // them from fixed offsets 0 to 8.
            lRetData.AddRange(BitConverter.GetBytes(this._TitleLength));

            // Author length
            if (this._Author != string.Empty) {
                // The same rule applies as for the title: the count covers the text plus one
                // two-byte terminator.
                this._AuthorLength = (ushort) System.Text.Encoding.Unicode.GetBytes(this._Author + '\0').Length;
            } else {
                this._AuthorLength = 0;
            }
            lRetData.AddRange(BitConverter.GetBytes(this._AuthorLength));

            // Copyright length
            if (this._Copyright != string.Empty) {
                this._CopyrightLength = (ushort) System.Text.Encoding.Unicode.GetBytes(this._Copyright + '\0').Length;
            } else {
                this._CopyrightLength = 0;
            }
            lRetData.AddRange(BitConverter.GetBytes(this._CopyrightLength));

            // Description length
            if (this._Description != string.Empty) {
                this._DescriptionLength = (ushort) System.Text.Encoding.Unicode.GetBytes(this._Description + '\0').Length;
            } else {
                this._DescriptionLength = 0;
            }
            lRetData.AddRange(BitConverter.GetBytes(this._DescriptionLength));

            // Rating length
            if (this._Rating != string.Empty) {
                this._RatingLength = (ushort) System.Text.Encoding.Unicode.GetBytes(this._Rating + '\0').Length;
            } else {
                this._RatingLength = 0;
            }
            lRetData.AddRange(BitConverter.GetBytes(this._RatingLength));

            // title string
            if (this._TitleLength > 0) {
                // The string is encoded again here, so it yields exactly the byte count written in
                // the header above. The append order, title through rating, must match the offsets
                // the constructor adds up.
                lRetData.AddRange(System.Text.Encoding.Unicode.GetBytes(this._Title + '\0'));
            }

            // author string
            if (this._AuthorLength > 0) {
                // Skipped when the count is 0, so the next field's bytes follow the title's
                // directly, as the constructor expects.
                lRetData.AddRange(System.Text.Encoding.Unicode.GetBytes(this._Author + '\0'));
            }

            // copyright string
            if (this._CopyrightLength > 0) {
                lRetData.AddRange(System.Text.Encoding.Unicode.GetBytes(this._Copyright + '\0'));
            }

            // description string
            if (this._DescriptionLength > 0) {
                lRetData.AddRange(System.Text.Encoding.Unicode.GetBytes(this._Description + '\0'));
            }

            // rating string
            if (this._RatingLength > 0) {
                lRetData.AddRange(System.Text.Encoding.Unicode.GetBytes(this._Rating + '\0'));
            }

            // Returns a new array on each call, and the strings are left unchanged. Only the count
            // fields are updated.
            return lRetData.ToArray();
        }

        /// <summary>
        /// The length fields are left as they are. They only matter as output of serialization,
        /// which recomputes them.
        /// </summary>
        public void Clear() {
            // Resetting to string.Empty, not null, makes the next serialization write count 0 for
            // every field and only the 10 count bytes.
            this._Title = string.Empty;
            this._Author = string.Empty;
            this._Copyright = string.Empty;
            this._Description = string.Empty;
            this._Rating = string.Empty;
        }
    }
}
