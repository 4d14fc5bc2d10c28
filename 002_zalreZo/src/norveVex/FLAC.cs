using System;
using System.Collections.Generic;
using norvoLor;
using veldaTor;

namespace norveVex
{
    // PLACEHOLDER: replaced by the FLAC work.
    public class FLAC
    {
        public FLACStreamInfo StreamInfo { get { return null; } }
        public FLACVorbisComments VorbisComments { get { return null; } }
        public List<OGGVorbisPictureItem> Pictures { get { return null; } }
        public FLAC(string prmPath, bool prmReadAudioData, out string prmErrorMessage) { throw new NotImplementedException(); }
    }
}
