namespace weldaniaMPEG
{
    /// <summary>
    /// How an MPEG audio stream's bitrate was chosen: the LAME VBR method (0 to 15), 1 when no
    /// header tells, 3 for a Xing header and 16 for a VBRI header.
    /// </summary>
    public class BitrateMode
    {
        private byte _Index;

        public byte Index
        {
            get { return _Index; }
        }

        public BitrateMode(byte prmIndex)
        {
            _Index = prmIndex;
        }
    }
}
