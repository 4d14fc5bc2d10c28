namespace weldaniaAPE
{
    /// <summary>
    /// One item of an APE tag: its key and its value as stored.
    /// </summary>
    public class APETagItem
    {
        private string _Key;
        private byte[] _RawData;

        public string Key
        {
            get { return _Key; }
        }

        public byte[] RawData
        {
            get { return _RawData; }
        }

        public APETagItem(string prmKey, byte[] prmRawData)
        {
            _Key = prmKey;
            _RawData = prmRawData;
        }
    }
}
