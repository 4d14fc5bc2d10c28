namespace zalreZo
{
    /// <summary>
    /// The movie header box; its payload is kept as read.
    /// </summary>
    public class MPEG4Mvhd
    {
        private byte[] _RawData;

        public MPEG4Mvhd(byte[] prmRawData)
        {
            _RawData = prmRawData;
        }
    }
}
