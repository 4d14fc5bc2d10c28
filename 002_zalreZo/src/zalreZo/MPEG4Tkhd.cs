/*
 * Parses the body of an MPEG-4 track header box into version, flags, timestamps, track ID,
 * duration, layer, alternate group, volume and display size. The version byte selects 32-bit or
 * 64-bit fields for the times and the duration; after that branch the layout is the same for both
 * versions. Fields are read in strict order from one MemoryStream, with fixed skips over reserved
 * bytes and the matrix, so any change to an offset shifts every later field. Times are counts of
 * seconds added to Global.FirstLeapYear.
 */
using System;
using System.IO;
using weldaniaGlobal;

namespace zalreZo
{
    public class MPEG4Tkhd
    {
        private byte _Version;
        private int _Flags;
        private DateTime _CreationTime;
        private DateTime _ModificationTime;
        private uint _TrackID;
        private ulong _Duration;
        private int _Layer;
        private int _AlternateGroup;
        private double _Volume;
        private double _Width;
        private double _Height;

        #region 公開プロパティ

        public byte Version
        {
            get { return _Version; }
        }

        public int Flags
        {
            get { return _Flags; }
        }

        public DateTime CreationTime
        {
            get { return _CreationTime; }
        }

        public DateTime ModificationTime
        {
            get { return _ModificationTime; }
        }

        public uint TrackID
        {
            get { return _TrackID; }
        }

        public ulong Duration
        {
            get { return _Duration; }
        }

        public int Layer
        {
            get { return _Layer; }
        }

        public int AlternateGroup
        {
            get { return _AlternateGroup; }
        }

        public double Volume
        {
            get { return _Volume; }
        }

        public double Width
        {
            get { return _Width; }
        }

        public double Height
        {
            get { return _Height; }
        }

        #endregion

        public MPEG4Tkhd(byte[] prmRawData)
        {
            // No length is checked up front; an empty array makes ReadByte return −1, which the
            // cast turns into 255, and the version switch then rejects it.
            MemoryStream ms = new MemoryStream(prmRawData);

            // Version
            this._Version = (byte)ms.ReadByte();

            // Flags
            byte[] flags = new byte[3];
            ms.Read(flags, 0, flags.Length);
            // Flags are a 24-bit value, first byte highest: 0x00 0x00 0x07 gives 7.
            this._Flags = (flags[0] << 16) | (flags[1] << 8) | (flags[2]);

            // Version 0 uses 4-byte times and duration, version 1 uses 8-byte ones, and any other
            // version throws.
            switch (this._Version)
            {
                case 0:
                    byte[] creationTimeB = new byte[4];
                    ms.Read(creationTimeB, 0, creationTimeB.Length);
                    _CreationTime = Global.FirstLeapYear.AddSeconds(weldaniaBitConverter.BE.ToUInt32(creationTimeB));

                    byte[] modificationTimeB = new byte[4];
                    ms.Read(modificationTimeB, 0, modificationTimeB.Length);
                    this._ModificationTime = Global.FirstLeapYear.AddSeconds(weldaniaBitConverter.BE.ToUInt32(modificationTimeB));

                    byte[] trackIDB = new byte[4];
                    ms.Read(trackIDB, 0, trackIDB.Length);
                    this._TrackID = weldaniaBitConverter.BE.ToUInt32(trackIDB);
                    // Skips the 4 reserved bytes between the track ID and the duration.
                    ms.Position += 4;

                    byte[] durationB = new byte[4];
                    ms.Read(durationB, 0, durationB.Length);
                    this._Duration = weldaniaBitConverter.BE.ToUInt32(durationB);
                    break;
                case 1:
                    byte[] creationTimeQ = new byte[8];
                    ms.Read(creationTimeQ, 0, creationTimeQ.Length);
                    // The 64-bit count is converted to double for AddSeconds, which throws if the
                    // result falls outside the DateTime range.
                    _CreationTime = Global.FirstLeapYear.AddSeconds(weldaniaBitConverter.BE.ToUInt64(creationTimeQ));

                    byte[] modificationTimeQ = new byte[8];
                    ms.Read(modificationTimeQ, 0, modificationTimeQ.Length);
                    this._ModificationTime = Global.FirstLeapYear.AddSeconds(weldaniaBitConverter.BE.ToUInt64(modificationTimeQ));

                    byte[] trackIDQ = new byte[4];
                    ms.Read(trackIDQ, 0, trackIDQ.Length);
                    this._TrackID = weldaniaBitConverter.BE.ToUInt32(trackIDQ);
                    ms.Position += 4;

                    byte[] durationQ = new byte[8];
                    ms.Read(durationQ, 0, durationQ.Length);
                    this._Duration = weldaniaBitConverter.BE.ToUInt64(durationQ);
                    break;
                default:
                    throw new Exception(string.Format("MPEG4Tkhd Invalid _Version: {0}",this._Version));
            }

            // Skips 8 reserved bytes before the layer.
            ms.Position += 8;

            byte[] layerB = new byte[2];
            ms.Read(layerB, 0, layerB.Length);
            // Read as unsigned, so the bytes 0xFF 0xFF give 65535.
            this._Layer = (layerB[0] << 8) | (layerB[1]);

            byte[] alternateGroupB = new byte[2];
            ms.Read(alternateGroupB, 0, alternateGroupB.Length);
            this._AlternateGroup = (alternateGroupB[0] << 8) | (alternateGroupB[1]);

            byte[] volumeB = new byte[2];
            ms.Read(volumeB, 0, volumeB.Length);
            // Volume is 8.8 fixed point; the two bytes are passed as its integer and fractional
            // parts.
            _Volume = weldaniaBitConverter.FromTwoInt32(volumeB[0], volumeB[1]);
            // Skips 2 reserved bytes.
            ms.Position += 2;

            // Skips the 36-byte transformation matrix, nine 4-byte values.
            ms.Position += 36;

            byte[] widthB = new byte[4];
            ms.Read(widthB, 0, widthB.Length);
            // Width is 16.16 fixed point: the bytes 0x02 0x80 0x00 0x00 give an integer part of
            // 640 and a fractional part of 0.
            int widthIntegerPart = (widthB[0] << 8) | widthB[1];
            int widthFractionalPart = (widthB[2] << 8) | widthB[3];
            _Width = weldaniaBitConverter.FromTwoInt32(widthIntegerPart, widthFractionalPart);

            byte[] heightB = new byte[4];
            ms.Read(heightB, 0, heightB.Length);
            // Height uses the same 16.16 split as width.
            int heightIntegerPart = (heightB[0] << 8) | heightB[1];
            int heightFractionalPart = (heightB[2] << 8) | heightB[3];
            _Height = weldaniaBitConverter.FromTwoInt32(heightIntegerPart, heightFractionalPart);
        }
    }
}
