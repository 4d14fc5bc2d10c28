/*
 * Copies fixed slices of the raw header bytes into private fields once, in the constructor, and
 * exposes them through read-only getters. The slices are the GUID at offsets 0–15, the size at
 * 16–23, the object count at 24–27 and the two reserved bytes at 28 and 29. Nothing changes after
 * construction.
 */
using System;

namespace weldaniaASF
{
    /// <summary>
    /// Reads the fixed 30-byte ASF header object; shorter input leaves every field at its default.
    /// </summary>
    public class ASFHeader
    {
        private Guid _Guid;
        private ulong _Size;
        private ulong _NumberOfHeaderObjects;
        private byte _Reserved1;
        private byte _Reserved2;

        public Guid Guid
        {
            get { return _Guid; }
        }
        public ulong Size
        {
            get { return _Size; }
        }
        public ulong NumberOfHeaderObjects
        {
            get { return _NumberOfHeaderObjects; }
        }
        public byte Reserved1
        {
            get { return _Reserved1; }
        }
        public byte Reserved2
        {
            get { return _Reserved2; }
        }

        public ASFHeader(byte[] prmRawData)
        {
            // Input longer than 30 bytes is accepted, and bytes past offset 29 are ignored. A null
            // array throws here when Length is read.
            if (prmRawData.Length < 30) return;

            byte[] bGuid = new byte[16];
            Array.Copy(prmRawData, 0, bGuid, 0, 16);
            // The Guid(byte[]) constructor reads the first three groups little-endian, so the
            // string form differs from the byte order in the file.
            _Guid = new Guid(bGuid);

            byte[] bSize = new byte[8];
            Array.Copy(prmRawData, 16, bSize, 0, 8);
            // Little-endian 64-bit size.
            _Size = BitConverter.ToUInt64(bSize, 0);

            byte[] bNumberOfHeaderObjects = new byte[4];
            Array.Copy(prmRawData, 24, bNumberOfHeaderObjects, 0, 4);
            // Little-endian 32-bit count, e.g. bytes 06 00 00 00 give 6.
            _NumberOfHeaderObjects = BitConverter.ToUInt32(bNumberOfHeaderObjects, 0);

            _Reserved1 = prmRawData[28];
            _Reserved2 = prmRawData[29];
        }
    }
}
