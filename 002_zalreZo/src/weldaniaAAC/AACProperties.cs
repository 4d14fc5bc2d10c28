/*
 * Static lookup tables that turn a raw AAC header field value, used as the array index, into
 * display text for the profile, sampling frequency and channel layout.
 */
namespace weldaniaAAC
{
    public class AACProperties
    {
        public static string[] AACProfiles = { "MAIN", "LC", "SSR", "Reserved" };
        public static string[] AACSamplingFrequency =
    { 
        "96000", "88200", "64000", "48000", "44100", "32000", "24000", "22050", 
        "16000", "12000", "11025", "8000", "reserved", "reserved", "reserved", "reserved" 
    };
        /// <summary>
        /// The index is a channel configuration code, not a channel count: 0 is reserved and 7 maps
        /// to "8 Channels".
        /// </summary>
        public static string[] AACChannelMode =
    { 
        "Reserved", "Mono", "Stereo", "3 Channels", "4 Channels", 
        "5 Channels", "6 Channels", "8 Channels" 
    };
    }
}
