namespace weldaniaOGGVorbis
{
    /// <summary>
    /// The segment table of one Ogg page: its lacing values.
    /// </summary>
    public class OGGVorbisSegmentTableItem
    {
        private byte[] _SegmentTable;

        public byte[] SegmentTable
        {
            get { return _SegmentTable; }
        }

        public OGGVorbisSegmentTableItem(byte[] prmSegmentTable)
        {
            _SegmentTable = prmSegmentTable;
        }

        /// <summary>
        /// The length of the page body: the sum of the lacing values.
        /// </summary>
        public uint ToUInt32()
        {
            uint tmpLength = 0;

            foreach (byte lacingValue in _SegmentTable)
            {
                tmpLength += lacingValue;
            }

            return tmpLength;
        }
    }
}
