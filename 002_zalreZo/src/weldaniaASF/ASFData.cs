/*
 * Decodes the fixed 50-byte header of an ASF Data Object from a raw byte array and exposes it
 * through read-only properties. The constructor keeps the array as given. It fills the other
 * fields only when the array is long enough and its first 16 bytes match the Data Object GUID. If
 * either check fails, the remaining fields stay at zero or Guid.Empty.
 */
using System;

namespace weldaniaASF
{
    /// <summary>
    /// ASFファイル内のData Objectオブジェクトを表すクラス
    /// </summary>
    public class ASFData
    {
        private Guid _Guid;
        private ulong _Size;
        private Guid _FileID;
        private ulong _TotalDataPackets;
        private ushort _Reserved;

        /// <summary>
        /// Held as passed, including any bytes past the 50-byte header; RawData returns this same
        /// array.
        /// </summary>
        private byte[] _RawData;

        /// <summary>
        /// ASF_Data_Objectオブジェクトを表すGUID
        /// </summary>
        public Guid Guid
        {
            get { return (this._Guid); }
        }
        /// <summary>
        /// Data Objectオブジェクトのサイズ
        /// </summary>
        public ulong Size
        {
            get { return (this._Size); }
        }
        /// <summary>
        /// 現在エンコードしているファイルの固有ID
        /// </summary>
        public Guid FileID
        {
            get { return (this._FileID); }
        }
        /// <summary>
        /// Data Objectオブジェクト内のパケット数
        /// </summary>
        public ulong TotalDataPackets
        {
            get { return (this._TotalDataPackets); }
        }
        public byte[] RawData
        {
            get { return (this._RawData); }
        }
        /// <summary>
        /// ASF_Data_Objectからデータを読み込んでインスタンスを初期化する
        /// 最低50バイト必要
        /// </summary>
        public ASFData(byte[] prmRawData)
        {
            this._RawData = prmRawData;
            // Under 50 bytes not even the GUID is read, so Guid also stays Guid.Empty.
            if (prmRawData.Length < 50) { return; }

            byte[] wGuidBuf = new byte[16];
            Array.Copy(prmRawData, 0, wGuidBuf, 0, 16);
            this._Guid = new Guid(wGuidBuf);
            // Layout after the GUID: size at offset 16 (8 bytes), file ID at 24 (16), packet count
            // at 40 (8), reserved at 48 (2), ending at byte 50.
            if (this._Guid == ASFGuid.TopLevelObject.ASF_Data_Object)
            {
                byte[] wDataSizeBuf = new byte[8];
                Array.Copy(prmRawData, 16, wDataSizeBuf, 0, 8);
                // BitConverter reads in the machine's byte order, so these values decode as
                // little-endian only on little-endian hosts.
                this._Size = BitConverter.ToUInt64(wDataSizeBuf, 0);
                byte[] wFileIDBuf = new byte[16];
                Array.Copy(prmRawData, 24, wFileIDBuf, 0, 16);
                this._FileID = new Guid(wFileIDBuf);
                byte[] wTotalDataPacketsBuf = new byte[8];
                Array.Copy(prmRawData, 40, wTotalDataPacketsBuf, 0, 8);
                this._TotalDataPackets = BitConverter.ToUInt64(wTotalDataPacketsBuf, 0);
                byte[] wReservedBuf = new byte[2];
                Array.Copy(prmRawData, 48, wReservedBuf, 0, 2);
                this._Reserved = BitConverter.ToUInt16(wReservedBuf, 0);
            }
        }
    }
}
