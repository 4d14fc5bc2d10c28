/*
 * Display names for Vorbis channel counts, indexed by the count: 0, 1 or 2.
 */
namespace weldaniaOGGVorbis
{
    public class OGGVorbisProperties
    {
        public static string[] OGGVorbisChannelMode = new string[] 
        { 
            "Invalid", // 0
            "Mono", // 1
            "Stereo" // 2
        };

        public OGGVorbisProperties() { }
    }
}
