/*
 * Holds one sub-block's identifier byte and data array, set once by the constructor, exposed
 * read-only.
 */
namespace weldaniaWV
{
    public class WVSubBlockItem
    {
        private byte _ID;
        private byte[] _Data;

        public byte ID { get { return _ID; } }
        public byte[] Data { get { return _Data; } }

        public WVSubBlockItem(byte prmID, byte[] prmData)
        {
            _ID = prmID;
            _Data = prmData;
        }
    }
}
