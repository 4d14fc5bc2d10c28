using System;
using zalreZo;

namespace norveVex
{
    // PLACEHOLDER: replaced by the MP4 work.
    public class MPEG4
    {
        public MPEG4Moov Moov { get { return null; } }
        public MPEG4(string prmPath, bool prmReadAudioData, out string prmErrorMessage) { throw new NotImplementedException(); }
        public static bool IsMPEG4(string prmPath) { throw new NotImplementedException(); }
        public void Save(out string prmErrorMessage) { throw new NotImplementedException(); }
    }
}
