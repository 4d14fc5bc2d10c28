using System;

namespace norveVex
{
    // PLACEHOLDER: replaced by the Musepack work.
    public class MPC
    {
        public int Bitrate { get { return 0; } }
        public string Channels { get { return null; } }
        public uint SampleFrequency { get { return 0; } }
        public TimeSpan Duration { get { return TimeSpan.Zero; } }
        public Version Version { get { return null; } }
        public MPC(string prmPath, out string prmErrorMessage) { throw new NotImplementedException(); }
    }
}
