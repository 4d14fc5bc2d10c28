using System;
using briveRel;

namespace norveVex
{
    // PLACEHOLDER: replaced by the WavPack work.
    public class WV
    {
        public int Bitrate { get { return 0; } }
        public TimeSpan Duration { get { return TimeSpan.Zero; } }
        public WVBlockFlags Flags { get { return null; } }
        public WV(string prmPath, out string prmErrorMessage) { throw new NotImplementedException(); }
    }
}
