/*
 * Holds one AIFF chunk as its identifier and data bytes, stored exactly as passed in, with no
 * parsing or checks.
 */
namespace weldaniaAIFF
{
    public class AIFFChunk
    {
        private string _ID;
        private byte[] _Data;

        public string ID
        {
            get { return _ID; }
        }
        public byte[] Data
        {
            get { return _Data; }
        }
        public AIFFChunk(string prmID, byte[] prmData)
        {
            _ID = prmID;
            _Data = prmData;
        }
    }
}
