/*
 * Holds one ASF object's GUID, an identifier string, its declared size and its raw bytes, all set
 * once by the constructor and exposed read-only. The array reference is stored as passed, so
 * changes the caller makes show through RawData, and Size is not checked against the array's
 * length.
 */
using System;

namespace weldaniaASF
{
    public class ASFObject
    {
        #region Public Properties

        public Guid Guid { get { return _Guid; } }
        public string GuidIdentifier { get { return _GuidIdentifier; } }
        public ulong Size { get { return _Size; } }
        public byte[] RawData { get { return _RawData; } }
        #endregion

        #region Private Members

        private Guid _Guid;
        private string _GuidIdentifier;
        private ulong _Size;
        private byte[] _RawData;
        #endregion

        #region Constructor

        public ASFObject(Guid prmGuid, string prmGuidIdentifier, ulong prmSize, byte[] prmRawData)
        {
            _Guid = prmGuid;
            _GuidIdentifier = prmGuidIdentifier;
            _Size = prmSize;
            _RawData = prmRawData;
        }

        #endregion
    }
}
