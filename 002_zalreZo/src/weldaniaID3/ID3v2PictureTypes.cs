namespace weldaniaID3
{
    /// <summary>
    /// The picture types of ID3v2 APIC/PIC frames, in the order of ID3v2Properties.PictureType.
    /// </summary>
    public enum ID3v2PictureTypes : byte
    {
        Front = 3
    }
}
