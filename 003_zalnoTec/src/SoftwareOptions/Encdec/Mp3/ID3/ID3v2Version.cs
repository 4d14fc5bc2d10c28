namespace SoftwareOptions.Encdec.Mp3.ID3
{
    /// <summary>
    /// Positions in ID3v2.ListID3v2Versions.
    /// </summary>
    public enum ID3v2Version
    {
        None = 0,
        Version2_2 = 1,
        Version2_3 = 2,
        Version2_4 = 3
    }

    /// <summary>
    /// The ID3v2 text-encoding byte.
    /// </summary>
    public enum ID3v2TextEncoding
    {
        ISO_8859 = 0
    }
}
