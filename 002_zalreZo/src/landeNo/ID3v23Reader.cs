using System;
using System.Collections.Generic;

namespace landeNo
{
    // PLACEHOLDER: replaced by the ID3v2.3 work.
    public class ID3v23Reader
    {
        public ID3v23Reader(List<byte> prmListFrameBuffer) { }
        public ID3v2MainTag GetMainTag() { throw new NotImplementedException(); }
        public ID3v2ExtendedTag GetExtendedTag() { throw new NotImplementedException(); }
        public ID3v2ArtworkTag GetArtworkTag() { throw new NotImplementedException(); }
    }
}
