/*
 * Finds the first MPEG audio frame in a file and derives its duration, average bitrate and bitrate
 * mode; a static method also tests whether a file looks like MPEG audio. The constructor skips a
 * leading ID3v2 tag and scans for a 4-byte header that MPEGRawInfo accepts. It confirms the header
 * only when another valid header begins exactly one frame size later. From the confirmed frame it
 * reads the frame body and checks it for Xing/Info, LAME and VBRI headers, each of which can
 * replace the size-based duration, bitrate and mode. Exceptions are caught and reported through
 * the out message instead of being thrown.
 */
using System;
using System.IO;
using weldaniaMPEG;
using weldaniaTags;

namespace weldaniaFormats
{
    /// <summary> 音声データを解析したMPEG情報の表示 </summary>
    public class MPEG
    {
        /// <summary>
        /// Index handed to BitrateMode: 1 by default, 3 when a Xing header is found, replaced by
        /// the LAME value when present, and 16 when a VBRI header is found.
        /// </summary>
        byte _BitrateModeIndex;
        /// <summary>
        /// Audio byte count without either tag; only the size-based duration estimate uses it.
        /// </summary>
        long _MPEGSize;
        int _ID3v1Size;
        int _ID3v2Size;
        System.IO.FileInfo _FileInfo;
        MPEGRawInfo _MPEGRawFirstFrame;
        MPEGInfo _MPEGInfo;
        XingHeader _XingHeader;
        LameHeader _LameHeader;
        VbriHeader _VbriHeader;
        BitrateMode _BitrateMode;

        /// <summary> ID3v1.1のデータ </summary>
        public int ID3v1Size { get { return _ID3v1Size; } }
        /// <summary> ID3v2のデータ </summary>
        public int ID3v2Size { get { return _ID3v2Size; } }
        /// <summary> MPEG音声のデータ </summary>
        public long MPEGSize { get { return _MPEGSize; } }
        /// <summary> ファイル情報 </summary>
        public FileInfo FileInfo { get { return _FileInfo; } }
        /// <summary> MPEGファイルのフレーム情報 </summary>
        public MPEGRawInfo MPEGRawInfo { get { return _MPEGRawFirstFrame; } }
        /// <summary> MPEGファイルの情報 </summary>
        public MPEGInfo MPEGInfo { get { return _MPEGInfo; } }
        /// <summary> XingまたはInfoヘッダ </summary>
        public XingHeader XingHeader { get { return _XingHeader; } }
        /// <summary> Lame TAG </summary>
        public LameHeader LameHeader { get { return _LameHeader; } }
        /// <summary> Vbriヘッダ </summary>
        public VbriHeader VbriHeader { get { return _VbriHeader; } }

        /// <summary>
        /// 音声ファイルからMPEG情報を取得
        /// </summary>
        /// <param name="prmFilePath">音声ファイルパス</param>
        /// <param name="prmErrorMessage">エラー発生時のエラーメッセージ</param>
        public MPEG(string prmFilePath, out string prmErrorMessage)
        {
            prmErrorMessage = string.Empty;
            try
            {
                _FileInfo = new System.IO.FileInfo(prmFilePath);
                using (System.IO.FileStream fs = new System.IO.FileStream(_FileInfo.FullName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    // The returned value is used as the ID3v2 byte length, with 0 or less meaning
                    // no tag; a positive value moves the stream past the tag so the search starts
                    // on audio data.
                    _ID3v2Size = ID3v2.HasTag(prmFilePath);
                    if (_ID3v2Size > 0)
                        fs.Position = _ID3v2Size;

                    _ID3v1Size = ID3v1.HasTag(prmFilePath);

                    // Example: a 5,000,000-byte file with a 4,096-byte ID3v2 tag and an ID3v1 size
                    // of 128 gives 4,995,776.
                    _MPEGSize = _FileInfo.Length - _ID3v2Size - _ID3v1Size;

                    _FileInfo = new FileInfo(prmFilePath);

                    // If no confirmed frame pair is found before the end, the loop exits and
                    // _MPEGInfo stays null, with no error message.
                    while (fs.Position + 4 < fs.Length)
                    {
                        byte[] temp1 = new byte[4];
                        fs.Read(temp1, 0, temp1.Length);
                        //1バイトずつにすると、FF FB付近を2回処理して、正しく取得出来ない可能性があるのでこれで良い
                        if (temp1[0] == 0 && temp1[1] == 0 && temp1[2] == 0 && temp1[3] == 0)
                            continue;

                        // Stepping back 3 leaves the stream one byte after the candidate start, so
                        // a rejected candidate moves the search forward by one byte, and
                        // FramePosition (Position - 1) points at the first of the four bytes. An
                        // all-zero block skips this step and advances a full 4 bytes.
                        fs.Position -= 3;
                        _MPEGRawFirstFrame = new MPEGRawInfo(temp1, fs.Position - 1);
                        if (_MPEGRawFirstFrame.IsValid)
                        {
                            // Jump to where the next frame header must start if this header is
                            // genuine.
                            fs.Position = _MPEGRawFirstFrame.FramePosition + _MPEGRawFirstFrame.FrameSize;

                            byte[] temp2 = new byte[4];
                            fs.Read(temp2, 0, 4);
                            //次のフレームを取得し、正常取得出来たらヘッダとして取得
                            MPEGRawInfo raw = new MPEGRawInfo(temp2, _MPEGRawFirstFrame.FramePosition + _MPEGRawFirstFrame.FrameSize);
                            // Requiring two consecutive valid headers keeps a stray sync-like byte
                            // pattern from being taken as the first frame.
                            if (raw.IsValid)
                            {
                                // RawFrame is the frame after its 4-byte header; for example, a
                                // FrameSize of 417 reads 413 bytes starting at FramePosition + 4.
                                int rawSize = _MPEGRawFirstFrame.FrameSize - 4;
                                _MPEGRawFirstFrame.RawFrame = new byte[rawSize];
                                fs.Position = _MPEGRawFirstFrame.FramePosition + 4;
                                fs.Read(_MPEGRawFirstFrame.RawFrame, 0, _MPEGRawFirstFrame.RawFrame.Length);

                                //保護が有効な場合は、フレーム先頭2バイトをチェックサムとして取得
                                if (MPEGProperties.MPEGProtection[_MPEGRawFirstFrame.Protection])
                                    Array.Copy(_MPEGRawFirstFrame.RawFrame, 0, _MPEGRawFirstFrame.Checksum, 0, 2);

                                // Default mode index, used when neither a Xing nor a VBRI header
                                // is found.
                                _BitrateModeIndex = 1;
                                double bitrate = MPEGProperties.MPEGBitrate(_MPEGRawFirstFrame.Version, _MPEGRawFirstFrame.Bitrate, _MPEGRawFirstFrame.Layer) * 1000;
                                float frequency  = MPEGProperties.MPEGSamplingFrequency[_MPEGRawFirstFrame.Version, _MPEGRawFirstFrame.SamplingFrequency];
                                // Size-based estimate. Example: 4,995,776 bytes at 128 kbps gives
                                // 4,995,776 / 128,000 * 8 ≈ 312.24 seconds.
                                double seconds = _MPEGSize / bitrate * 8;

                                //Xingヘッダ有りのMP3ファイルの場合
                                _XingHeader = new XingHeader(_MPEGRawFirstFrame.RawFrame, _MPEGRawFirstFrame.SideInformationSize);
                                if (_XingHeader.HasXing)
                                {
                                    _BitrateModeIndex = 3;     //VBR固定（厳密にはXingは固定やCBRでも付けることある）

                                    // Frame count times samples per frame, divided by the sampling
                                    // rate. Example: 10,000 frames * 1,152 / 44,100 ≈ 261.22
                                    // seconds; the bitrate then becomes the header's byte count in
                                    // bits divided by that time.
                                    seconds = ((ulong)_XingHeader.NumberOfFrames * (ulong)_MPEGRawFirstFrame.SamplePerFrame) / (double)frequency;
                                    bitrate = _XingHeader.NumberOfBytes * 8 / (seconds);

                                    if (_XingHeader.HasLame)
                                        {
                                            byte[] LameTempData = new byte[36]; //Lame情報は36バイトまで
                                            // The LAME block is the 36 bytes starting 120 bytes
                                            // after the side information in the frame body.
                                            Array.Copy(_MPEGRawFirstFrame.RawFrame, (_MPEGRawFirstFrame.SideInformationSize + 120), LameTempData, 0, 36);
                                            _LameHeader = new LameHeader(LameTempData);

                                            // The LAME mode index replaces the 3 set for Xing.
                                            _BitrateModeIndex = _LameHeader.BitrateMode.Index;
                                        }
                                }
                                //Vbri
                                _VbriHeader = new VbriHeader(_MPEGRawFirstFrame.RawFrame);
                                    // VBRI is checked after Xing, so if both headers are present,
                                    // the VBRI duration, bitrate and mode are the ones kept.
                                    if (_VbriHeader.HasVbri)
                                    {
                                        seconds = ((ulong)_VbriHeader.NumberOfFrames * (ulong)_MPEGRawFirstFrame.SamplePerFrame) / (double)frequency;
                                        //Vbriのバイト数はID3が含まれているので、こちらの計算を使用する
                                        bitrate = _VbriHeader.NumberOfBytes * 8 / (seconds);

                                        _BitrateModeIndex = 16; //VBR
                                        // The channel mode is taken from the second frame header
                                        // and replaces the one in the first frame.
                                        _MPEGRawFirstFrame.ChannelMode = raw.ChannelMode;    //Encodembのチャンネルモードが0なので次の値を入れる
                                    }

                                _BitrateMode = new BitrateMode(_BitrateModeIndex);
                                // Bitrate is passed in kbps rounded to a whole number, e.g.
                                // 128,400 bps becomes 128.
                                _MPEGInfo = new MPEGInfo(_MPEGRawFirstFrame, _BitrateMode, seconds, Math.Round(bitrate / 1000));
                                // The search stops at the first confirmed frame; a candidate whose
                                // following header fails resumes scanning one byte after its
                                // start.
                                break;
                            }
                            else
                                fs.Position = _MPEGRawFirstFrame.FramePosition + 1;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Fields assigned before the failure keep their values, so the object can be
                // partly filled when the message is set.
                prmErrorMessage = string.Format("MPEG.Contructor1: {0}", err.Message);
            }
        }

        /// <summary>
        /// MPEGファイル判定
        /// </summary>
        /// <param name="prmFilePath">対象ファイルパス</param>
        /// <returns>MPEGファイル判定結果</returns>
        public static bool IsMPEG(string prmFilePath)
        {
            // Returns false when the file does not exist or any exception occurs.
            bool flag = false;
            try
            {
                if (File.Exists(prmFilePath))
                {
                    using (FileStream fs = new FileStream(prmFilePath, FileMode.Open, FileAccess.Read))
                    {
                        int ID3Size = ID3v2.HasTag(prmFilePath);
                        fs.Position = ID3Size;
                        //エンコーディング時のオプションにより、非可変ないし、可変ビットレートの先頭フレームに関する各種情報を
                        //フレームに格納する場合があり、必ずしも可変ビットレートの先頭フレームとは限らないので総当りで取得
                        while (fs.Position + 4 < fs.Length)
                        {
                            // Candidates are only searched up to 80 bytes past the ID3v2 tag, so
                            // audio that starts later is not detected.
                            if (fs.Position > ID3Size + 80) //Xing位置はこの範囲にあれば前後しても問題ない
                                break;
                            byte[] temp1 = new byte[4];
                            fs.Read(temp1, 0, temp1.Length);
                            //4バイト検索開始
                            if (temp1[0] == 0 && temp1[1] == 0 && temp1[2] == 0 && temp1[3] == 0)
                                continue;   //始めから0ならスキップ
                            //UInt32に変換した時に0やnullでなければ、syncwordの可能性があるので調べる
                            fs.Position -= 3;   //取得した4バイトを解析時にも使用するので3バイト戻す
                            MPEGRawInfo rawInfo = new MPEGRawInfo(temp1, fs.Position - 1);
                            if (rawInfo.IsValid)
                            {
                                fs.Position = rawInfo.FramePosition + rawInfo.FrameSize;

                                byte[] temp2 = new byte[4];
                                fs.Read(temp2, 0, 4);
                                //次のフレームを取得し、正常取得出来たらヘッダとして取得
                                MPEGRawInfo rawInfoNext = new MPEGRawInfo(temp2, rawInfo.FramePosition + rawInfo.FrameSize);
                                if (rawInfoNext.IsValid)
                                {
                                    // The flag is never reset afterwards. The stream now sits past
                                    // the second header, so scanning ends once that position
                                    // exceeds the 80-byte bound or the end of the file.
                                    flag = true;
                                }
                                else
                                    fs.Position = rawInfo.FramePosition + 1;
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return flag;
        }
    }
}
