namespace weldaniaFLV
{
	///<summary>
	///The 9-byte FLV file header: signature, version, flags and header size.
	///</summary>
	public class FLVHeader
    {
        private byte[] _RawData;

        public FLVHeader(byte[] prmRawData)
        {
            _RawData = prmRawData;
        }
    }
}
