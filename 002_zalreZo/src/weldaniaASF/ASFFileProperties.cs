/*
 * Parses the fixed 80-byte body of an ASF file properties record into typed fields and serializes
 * it back in the same field order. The constructor reads each field at a fixed offset with
 * BitConverter. Durations are kept as 100-nanosecond ticks, preroll is read as milliseconds, and
 * the creation date is counted from a Windows epoch. When the broadcast bit of the flags is set,
 * the size, date, packet count, durations and packet sizes are not read and keep their defaults,
 * so ASFFilePropertiesToByteBuffer writes zeros for them. A buffer shorter than 80 bytes leaves
 * every field at its default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace weldaniaASF
{
    public class ASFFileProperties
    {
        #region Private Members

        private Guid _FileID;
        private ulong _FileSize;
        private DateTime _CreationDate;
        /// <summary>
        /// Raw value as read, kept so serialization writes back the exact stored count instead of
        /// converting CreationDate back.
        /// </summary>
        private ulong _CreationDateRaw;
        private ulong _DataPacketsCount;
        private TimeSpan _PlayDuration;
        private TimeSpan _SendDuration;
        private TimeSpan _Preroll;
        /// <summary>
        /// Not part of the stored record: it is derived as PlayDuration minus Preroll and is never
        /// serialized.
        /// </summary>
        private TimeSpan _Duration;
        private uint _Flags;
        private bool _BroadcastFlag;
        private bool _SeekableFlag;
        private uint _MinDataPacketSize;
        private uint _MaxDataPacketSize;
        /// <summary>
        /// Held in thousands of the stored value, because the read uses integer division; 128500 in
        /// the buffer becomes 128 here.
        /// </summary>
        private uint _MaxBitrate;

        #endregion

        #region Public Members

        public Guid FileID { get { return _FileID; } }
        /// <summary>
        /// The only settable field; the new size is what ASFFilePropertiesToByteBuffer emits.
        /// </summary>
        public ulong FileSize { get { return _FileSize; } set { _FileSize = value; } }
        public DateTime CreationDate { get { return _CreationDate; } }
        public ulong DataPacketsCount { get { return _DataPacketsCount; } }
        public TimeSpan PlayDuration { get { return _PlayDuration; } }
        public TimeSpan SendDuration { get { return _SendDuration; } }
        public TimeSpan Preroll { get { return _Preroll; } }
        public TimeSpan Duration { get { return _Duration; } }
        public uint Flags { get { return _Flags; } }
        public bool BroadcastFlag { get { return _BroadcastFlag; } }
        public bool SeekableFlag { get { return _SeekableFlag; } }
        public uint MinDataPacketSize { get { return _MinDataPacketSize; } }
        public uint MaxDataPacketSize { get { return _MaxDataPacketSize; } }
        public uint MaxBitrate { get { return _MaxBitrate; } }

        #endregion

        #region Public Methods

        /// <summary>
        /// Produces 16 + 6×8 + 4×4 = 80 bytes, matching the offsets the constructor reads. Preroll
        /// is written as whole milliseconds and MaxBitrate is multiplied back by 1000, so a stored
        /// 128500 comes back out as 128000.
        /// </summary>
        public byte[] ASFFilePropertiesToByteBuffer()
        {
            List<byte> returnBuffer = new List<byte>();

            returnBuffer.AddRange(_FileID.ToByteArray());
            returnBuffer.AddRange(BitConverter.GetBytes(_FileSize));
            returnBuffer.AddRange(BitConverter.GetBytes(_CreationDateRaw));
            returnBuffer.AddRange(BitConverter.GetBytes(_DataPacketsCount));
            returnBuffer.AddRange(BitConverter.GetBytes(_PlayDuration.Ticks));
            returnBuffer.AddRange(BitConverter.GetBytes(_SendDuration.Ticks));
            returnBuffer.AddRange(BitConverter.GetBytes((ulong)_Preroll.TotalMilliseconds));
            returnBuffer.AddRange(BitConverter.GetBytes(_Flags));
            returnBuffer.AddRange(BitConverter.GetBytes(_MinDataPacketSize));
            returnBuffer.AddRange(BitConverter.GetBytes(_MaxDataPacketSize));
            returnBuffer.AddRange(BitConverter.GetBytes(_MaxBitrate * 1000));
            
            return returnBuffer.ToArray();
        }

        #endregion

        #region Constructor

        public ASFFileProperties(byte[] prmRawData)
        {
            // Guards against short buffers; 80 is the MaxBitrate offset (76) plus its 4 bytes.
            if (prmRawData.Length >= 80)
            {
                #region File ID

                byte[] dataFileID = new byte[16];
                Array.Copy(prmRawData, 0, dataFileID, 0, 16);

                _FileID = new Guid(dataFileID);
                #endregion

                #region Flags

                byte[] dataFlags = new byte[4];
                Array.Copy(prmRawData, 64, dataFlags, 0, 4);
                _Flags = BitConverter.ToUInt32(dataFlags, 0);

                // Bit 0 is the broadcast flag and bit 1 the seekable flag; Convert.ToBoolean
                // yields true for any nonzero value.
                _BroadcastFlag = Convert.ToBoolean(_Flags & 1);
                _SeekableFlag = Convert.ToBoolean((_Flags & 2) >> 1);

                #endregion

                #region Get File Size, Creation Date, Packets, Playduration, Sendduration and preroll if BroadcastFlag is false
                // Broadcast records skip these fields entirely, leaving them at their default
                // values.
                if (!_BroadcastFlag)
                {
                    #region File Size
                    byte[] dataFileSize = new byte[8];
                    Array.Copy(prmRawData, 16, dataFileSize, 0, 8);
                    _FileSize = BitConverter.ToUInt64(dataFileSize, 0);
                    #endregion

                    #region Creation Date
                    byte[] dataCreationDate = new byte[8];
                    Array.Copy(prmRawData, 24, dataCreationDate, 0, 8);
                    _CreationDateRaw = BitConverter.ToUInt64(dataCreationDate, 0);

                    DateTime windowsDate = new DateTime(1601, 1, 1);
                    // The raw count is treated as 100-nanosecond ticks and added to the epoch's
                    // ticks. A value above long.MaxValue turns negative in the cast, and the
                    // DateTime constructor throws on out-of-range ticks.
                    DateTime tmp = new DateTime((long)_CreationDateRaw);
                    _CreationDate = new DateTime(windowsDate.Ticks + tmp.Ticks);
                    #endregion

                    #region Get Data Packets
                    byte[] dataPackets = new byte[8];
                    Array.Copy(prmRawData, 32, dataPackets, 0, 8);
                    _DataPacketsCount = BitConverter.ToUInt64(dataPackets, 0);
                    #endregion

                    #region Play Duration
                    byte[] dataPlayDuration = new byte[8];
                    Array.Copy(prmRawData, 40, dataPlayDuration, 0, 8);
                    ulong ticksPlayDuration = BitConverter.ToUInt64(dataPlayDuration, 0);

                    _PlayDuration = TimeSpan.FromTicks((long)ticksPlayDuration);
                    #endregion

                    #region Send Duration
                    byte[] dataSendDuration = new byte[8];
                    Array.Copy(prmRawData, 48, dataSendDuration, 0, 8);
                    ulong ticksSendDuration = BitConverter.ToUInt64(dataSendDuration, 0);

                    _SendDuration = TimeSpan.FromTicks((long)ticksSendDuration);
                    #endregion

                    #region Preroll and Duration
                    byte[] dataPreroll = new byte[8];
                    Array.Copy(prmRawData, 56, dataPreroll, 0, 8);
                    ulong msPreroll = BitConverter.ToUInt64(dataPreroll, 0);

                    _Preroll = TimeSpan.FromMilliseconds((long)msPreroll);
                    // Example: a play duration of 300,000,000 ticks (30 s) with a 3000 ms preroll
                    // gives 27 s. A preroll longer than the play duration yields a negative span.
                    _Duration = TimeSpan.FromTicks(_PlayDuration.Ticks - _Preroll.Ticks);
                    #endregion

                    #region Min y Max DataPacket Size
                    byte[] dataMinDataPacketSize = new byte[4];
                    Array.Copy(prmRawData, 68, dataMinDataPacketSize, 0, 4);
                    _MinDataPacketSize = BitConverter.ToUInt32(dataMinDataPacketSize, 0);

                    byte[] dataMaxDataPacketSize = new byte[4];
                    Array.Copy(prmRawData, 72, dataMaxDataPacketSize, 0, 4);
                    _MaxDataPacketSize = BitConverter.ToUInt32(dataMaxDataPacketSize, 0);
                    #endregion
                }
                #endregion

                #region MaxBitrate
                byte[] dataMaxBitrate = new byte[4];
                Array.Copy(prmRawData, 76, dataMaxBitrate, 0, 4);
                // Read whether or not the broadcast flag is set; the division by 1000 truncates.
                _MaxBitrate = BitConverter.ToUInt32(dataMaxBitrate, 0) / 1000;
                #endregion
            }
        }
        #endregion
    }
}
