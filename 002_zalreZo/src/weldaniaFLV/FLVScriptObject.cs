using System;

namespace weldaniaFLV
{
	///<summary>
	///Each frame object stores the type and raw data of a single script object.
	///</summary>
	public class FLVScriptObject
    {
        /// <summary>
        /// The type byte is kept raw; nothing here checks it against the types listed below or
        /// parses RawData.
        /// </summary>
        private byte _Type;
        private byte[] _RawData;

        ///<summary>
        ///Number - An 8 byte, double-precision, number in IEEE-754 format, little-endian.
        ///Boolean - A Single byte wide field. 0x00 means FALSE and 0x01 means TRUE.
        ///String - A 16-bit length field followed by a string of 0 –2^16 - 1  characters.
        ///Object - A list of named values. The value can be any of these types, including others.
        ///MovieClip – Unknown, unavailable.
        ///Null – No Data.
        ///Undefined – No Data.
        ///Reference – A 16-bit number representing an index in a table of previously encountered objects. Use this number to retrieve the next encountered instance of this type.
        ///ECMA Array – An associative array of non-empty, named primitive types.
        ///Strict Array - An array of objects, this array has no size field, rather the end of the array is marked by the Object End marker tag.
        ///Date – An inline capture of time and date for a particular event.
        ///Long String – A String type with a 32-bit length field.
        ///</summary>
        public byte Type { get { return _Type; } }        
        ///<summary>
        ///Frame script object data.
        ///</summary>
        public byte[] RawData { get { return _RawData; } }

        /// <summary>
        /// Both values are stored as given, so RawData is the caller's array and keeps whatever
        /// layout that type uses.
        /// </summary>
        public FLVScriptObject(byte prmType, byte[] prmRawData)
        {
            _Type = prmType;
            _RawData = prmRawData;
        }
    }
}
