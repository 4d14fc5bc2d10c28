/*
 * Holds ID3v2 frames beyond the basic tag fields as settable properties. Plain text values are
 * kept as strings, and URL and popularimeter frames are kept as lists of item objects. Nothing
 * here reads or writes frames. Values start out empty, and Clear returns every property to that
 * state. Text values such as disc number, total discs and BPM stay as strings with no parsing or
 * range check.
 */
using System.Collections.Generic;

namespace weldaniaID3
{
    /// <summary>
    /// ID3v2拡張タグの情報
    /// </summary>
    public class ID3v2ExtendedTag
    {
        // フレームIDテーブル
        // TPE2:AlbumArtist
        // TCOM:Composer
        // TPUB:Publisher
        // TOPE:OriginalArtist
        // TCOP:Copyright
        // WCOM, WCOP, WOAF, WOAR, WOAS, WORS, WPAY, WPUB
        // TPOS:Disc
        // TSSE:Encoded
        // TBPM
		// POPM

        // プロパティ変数
        /// <summary>
        /// アルバムアーティスト
        /// </summary>
        public string AlbumArtist
        {
            get { return (this._AlbumArtist); }
            set { this._AlbumArtist = value; }
        }
        /// <summary>
        /// Starts as string.Empty rather than null, like the other text fields, so callers can read
        /// any of them before a value is set.
        /// </summary>
        private string _AlbumArtist = string.Empty;
        /// <summary>
        /// 作曲者
        /// </summary>
        public string Composer
        {
            get { return (this._Composer); }
            set { this._Composer = value; }
        }
        private string _Composer = string.Empty;
        /// <summary>
        /// パブリッシャ
        /// </summary>
        public string Publisher
        {
            get { return (this._Publisher); }
            set { this._Publisher = value; }
        }
        private string _Publisher = string.Empty;
        /// <summary>
        /// 原作曲のアーティスト
        /// </summary>
        public string OriginalArtist
        {
            get { return (this._OriginalArtist); }
            set { this._OriginalArtist = value; }
        }
        private string _OriginalArtist = string.Empty;
        /// <summary>
        /// 著作権情報
        /// </summary>
        public string Copyright
        {
            get { return (this._Copyright); }
            set { this._Copyright = value; }
        }
        private string _Copyright = string.Empty;
        /// <summary>
        /// URL
        /// </summary>
        public List<ID3v2URLItem> URL
        {
            get { return (this._URL); }
            // The setter replaces the list object itself; the list passed in is stored as that
            // same reference.
            set { this._URL = value; }
        }
        /// <summary>
        /// Created with the object, so URL is non-null until a caller assigns something else.
        /// </summary>
        private List<ID3v2URLItem> _URL = new List<ID3v2URLItem>();
        /// <summary>
        /// ディスク番号
        /// </summary>
        public string Disc
        {
            get { return (this._Disc); }
            set { this._Disc = value; }
        }
        /// <summary>
        /// Kept as text; nothing here checks that it is a number or relates it to TotalDiscs.
        /// </summary>
        private string _Disc = string.Empty;
        /// <summary>
        /// 総ディスク数 あまり一般的じゃないフレームっぽ
        /// </summary>
        public string TotalDiscs
        {
            get { return (this._TotalDiscs); }
            set { this._TotalDiscs = value; }
        }
        private string _TotalDiscs = string.Empty;
        /// <summary>
        /// エンコードに使用したソフトかハードの名前
        /// </summary>
        public string Encoded
        {
            get { return (this._Encoded); }
            set { this._Encoded = value; }
        }
        private string _Encoded = string.Empty;
        /// <summary>
        /// BPM
        /// </summary>
        public string BPM
        {
            get { return (this._BPM); }
            set { this._BPM = value; }
        }
        /// <summary>
        /// BPM is text too, so a tempo of 120 is held as the string "120".
        /// </summary>
        private string _BPM = string.Empty;
        /// <summary>
        /// Popularimeter
        /// </summary>
        public List<ID3v2PopularimeterItem> Popularimeter
        {
            get { return (this._Popularimeter); }
            set { this._Popularimeter = value; }
        }
        /// <summary>
        /// Like URL, starts as an empty list that Clear empties in place.
        /// </summary>
        private List<ID3v2PopularimeterItem> _Popularimeter = new List<ID3v2PopularimeterItem>();
		
		
        /// <summary>
        /// 内容を初期化
        /// </summary>
        public void Clear()
        {
            this._Disc = string.Empty;
            this._TotalDiscs = string.Empty;
            this._AlbumArtist = string.Empty;
            this._Composer = string.Empty;
            this._Publisher = string.Empty;
            this._OriginalArtist = string.Empty;
            this._Copyright = string.Empty;
            this._URL.Clear();
            this._Encoded = string.Empty;
            this._BPM = string.Empty;
            this._Popularimeter.Clear();
        }
    }
}
