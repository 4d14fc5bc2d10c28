namespace weldaniaFLAC
{
    public class FLACProperties
    {
        /// <summary>
        /// Indexed by channel count; index 0 is "Invalid".
        /// </summary>
        public static string[] FLACChannelMode = new string[]
        {
            "Invalid", // 0
            "Mono", // 1
            "Stereo" // 2
        };
    }
}
