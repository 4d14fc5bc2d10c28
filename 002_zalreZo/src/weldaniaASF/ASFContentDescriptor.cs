using System;

namespace weldaniaASF
{
    ///<summary>
    ///Is a Name, Value pair of strings. Each ASF content descriptor can be associated with a type.
    ///-> http://msdn.microsoft.com/en-us/library/dd627081.aspx
    ///</summary>
    public class ASFContentDescriptor
    {
        /// <summary>
        /// Fields are set only by the constructor; there are no setters, so a descriptor never
        /// changes after creation.
        /// </summary>
        private string _Name;
		private UInt16 _DataType;
		private byte[] _Value;

        ///<summary>
        ///A 16-bit Unicode string that contains optional null-terminated characters.
        ///</summary>
        public string Name { get { return _Name; } }
        ///<summary>
        ///Data type of the value:
        ///0x0000 Unicode string. The bytes are Unicode characters.
        ///0x0001 Byte array. The bytes are uninterpreted.
        ///0x0002 Boolean. The value is BYTE[4] (little-endian).
        ///0x0003 DWORD. The value is BYTE[4] (little-endian).
        ///0x0004 QWORD. The value is BYTE[8] (little-endian).
        ///0x0005 WORD. The value is BYTE[2] (little-endian).
        ///</summary>
        public UInt16 DataType { get { return _DataType; } }
        /// <summary>
        /// Returns the array passed to the constructor, not a copy, so changes made through it show
        /// in this descriptor.
        /// </summary>
        public byte[] Value { get { return _Value; } }

        ///<summary>
        ///Constructor for ASFContentDescriptor.
        ///</summary>
        ///<param name="prmName">A 16-bit Unicode string that contains optional null-terminated characters.</param>
        ///<param name="prmDataType">Data type of the value.</param>
        ///<param name="prmValue">The raw value.</param>
        public ASFContentDescriptor(string prmName, UInt16 prmDataType, byte[] prmValue)
        {
            // Arguments are stored as given with no null or length check, so Value may not match
            // the size its DataType implies.
            _Name = prmName;
			_DataType = prmDataType;
			_Value = prmValue;
        }
    }
}
