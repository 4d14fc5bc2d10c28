namespace weldaniaFLV
{
	///<summary>
	///One named value of the onMetaData ECMA array: its name, AMF type and raw data.
	///</summary>
	public class FLVECMAItem
    {
        private string _Name;
        private byte _Type;
        private byte[] _RawData;

        public string Name { get { return _Name; } }
        public byte Type { get { return _Type; } }
        public byte[] RawData { get { return _RawData; } }

        public FLVECMAItem(string prmName, byte prmType, byte[] prmRawData)
        {
            _Name = prmName;
            _Type = prmType;
            _RawData = prmRawData;
        }
    }
}
