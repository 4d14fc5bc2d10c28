/*
 * Holds a replaceable list of ID3v2 picture items; Clear empties the current list in place.
 */
using System.Collections.Generic;

namespace weldaniaID3
{
    public class ID3v2ArtworkTag
    {
        private List<ID3v2PictureItem> _Pictures = new List<ID3v2PictureItem>();
        public List<ID3v2PictureItem> Pictures
        {
            get { return _Pictures; }
            set { _Pictures = value; }
        }
        public void Clear()
        {
            _Pictures.Clear();
        }
    }
}
