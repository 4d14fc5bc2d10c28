/*
 * Supplies the two lists bound to Options' ID3v2 Version and Text encoding combo boxes, each entry
 * pairing a label with an int cast from an ID3v2 enum member.
 */
using System.Collections.Generic;

namespace SoftwareOptions.Encdec.Mp3.ID3
{
    public class ID3v2
    {
        List<OptionItem> lstID3v2Versions = new List<OptionItem>();
        List<OptionItem> lstID3v2TextEncoding = new List<OptionItem>();

        public ID3v2()
        {
            // Options saves the selected index, not the item value, so stored settings mean
            // positions in this order: 0 None, 1 2.2, 2 2.3, 3 2.4. Reordering changes what
            // existing configs select.
            lstID3v2Versions.Add(new OptionItem("None", (int)ID3v2Version.None));
            lstID3v2Versions.Add(new OptionItem("2.2", (int)ID3v2Version.Version2_2));
            lstID3v2Versions.Add(new OptionItem("2.3", (int)ID3v2Version.Version2_3));
            lstID3v2Versions.Add(new OptionItem("2.4", (int)ID3v2Version.Version2_4));

            // The same index-based storage applies here: the saved text encoding is a position
            // among these five entries.
            lstID3v2TextEncoding.Add(new OptionItem("ISO-8859-1", (int)ID3v2TextEncoding.ISO_8859));
            lstID3v2TextEncoding.Add(new OptionItem("UCS-2", (int)ID3v2TextEncoding.ISO_8859));
            lstID3v2TextEncoding.Add(new OptionItem("UTF-16", (int)ID3v2TextEncoding.ISO_8859));
            lstID3v2TextEncoding.Add(new OptionItem("UTF-16BE", (int)ID3v2TextEncoding.ISO_8859));
            lstID3v2TextEncoding.Add(new OptionItem("UTF-8", (int)ID3v2TextEncoding.ISO_8859));

        }

        public List<OptionItem> ListID3v2Versions
        {
            get { return lstID3v2Versions; }
            set { lstID3v2Versions = value; }
        }

        public List<OptionItem> ListID3v2TextEncoding
        {
            get { return lstID3v2TextEncoding; }
            set { lstID3v2TextEncoding = value; }
        }
    }
}
