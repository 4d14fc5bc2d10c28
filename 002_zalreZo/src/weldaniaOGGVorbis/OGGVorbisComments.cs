/*
 * Turns a list of Vorbis comment key/value items into named tag fields and picture items, and
 * writes them back out as a Vorbis comment header packet. The constructor sorts each item by its
 * exact uppercase key into a field, the picture list, or a list of unrecognised items that are
 * kept for output. The properties let callers read the fields and change most of them. ToByteArray
 * calls ToCommentItems, which rebuilds "KEY=value" items from the non-empty fields, re-encodes
 * each valid picture as a base64 METADATA_BLOCK_PICTURE block and then appends the unrecognised
 * items. ToByteArray then frames the result with the packet header, the vendor string and length
 * prefixes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;


namespace weldaniaOGGVorbis
{
    /// <summary>
    /// Each known key holds one value, so when a key repeats in the input only its last value
    /// survives, while pictures and unrecognised items accumulate.
    /// </summary>
    public class OGGVorbisComments
    {
        #region field

        /// <summary>
        /// Set only by the constructor and written verbatim, length-prefixed, right after the
        /// "vorbis" header in ToByteArray.
        /// </summary>
        private String _VendorString = String.Empty;

        /// <summary>
        /// Every tag field starts empty, and ToCommentItems leaves an empty field out entirely, so
        /// setting a property to String.Empty removes that tag from the next ToByteArray.
        /// </summary>
        private String _Title = String.Empty;
        private String _Artist = String.Empty;
        private String _Album = String.Empty;
        private String _TrackNumber = String.Empty;
        private String _Performer = String.Empty;
        private String _Description = String.Empty;
        private String _Genre = String.Empty;
        private String _Date = String.Empty;
        private String _Version = String.Empty;
        private String _Copyright = String.Empty;
        private String _License = String.Empty;
        private String _Organization = String.Empty;
        private String _Location = String.Empty;
        private String _Contact = String.Empty;
        private String _ISRC = String.Empty;
        private String _AlbumArtist = String.Empty;
        private String _OriginalArtist = String.Empty;
        private String _TotalTracks = String.Empty;
        private String _BPM = String.Empty;
        private String _Composer = String.Empty;
        private String _Disc = String.Empty;
        private String _TotalDiscs = String.Empty;
        private String _Encoded = String.Empty;
        /// <summary>
        /// Rating starts at "0" rather than empty, so RATING=0 is emitted even when the input had
        /// no RATING item; the constructor replaces it only with a whole number from 0 to 5.
        /// </summary>
        private String _Rating = "0";
        private String _Publisher = String.Empty;
        private String _URL = String.Empty;
        private String _Comment = String.Empty;

        /// <summary>
        /// Filled from both METADATA_BLOCK_PICTURE and COVERART items; on output every valid one is
        /// written as METADATA_BLOCK_PICTURE.
        /// </summary>
        private List<OGGVorbisPictureItem> _ListPictureItems = new List<OGGVorbisPictureItem>();

        /// <summary>
        /// Holds items whose key matches no case, including lowercase spellings of known keys,
        /// because the switch compares keys case-sensitively; they keep their input order and are
        /// written back unchanged after the rebuilt items.
        /// </summary>
        private List<OGGVorbisCommentItem> _ListCommentItemsNOTParsed = new List<OGGVorbisCommentItem>();

        #endregion

        #region publicpropery
        public String Artist
        {
            get { return this._Artist; }
            set { this._Artist = value; }
        }

        public String Title
        {
            get { return this._Title; }
            set { this._Title = value; }
        }

        public String Album
        {
            get { return this._Album; }
            set { this._Album = value; }
        }

        public String TrackNumber
        {
            get { return this._TrackNumber; }
            set { this._TrackNumber = value; }
        }

        public String Performer
        {
            get { return this._Performer; }
            set { this._Performer = value; }
        }

        public String Description
        {
            get { return this._Description; }
            set { this._Description = value; }
        }

        public String Genre
        {
            get { return this._Genre; }
            set { this._Genre = value; }
        }

        public String Date
        {
            get { return this._Date; }
            set { this._Date = value; }
        }

        public String Version
        {
            get { return this._Version; }
            set { this._Version = value; }
        }

        public String Copyright
        {
            get { return this._Copyright; }
            set { this._Copyright = value; }
        }

        public String License
        {
            get { return this._License; }
            set { this._License = value; }
        }

        public String Organization
        {
            get { return this._Organization; }
            set { this._Organization = value; }
        }

        public String Location
        {
            get { return this._Location; }
            set { this._Location = value; }
        }

        public String Contact
        {
            get { return this._Contact; }
            set { this._Contact = value; }
        }

        public String ISRC
        {
            get { return this._ISRC; }
            set { this._ISRC = value; }
        }

        public String AlbumArtist
        {
            get { return this._AlbumArtist; }
            set { this._AlbumArtist = value; }
        }

        /// <summary>
        /// Has no setter, like TotalDiscs, URL and Comment, so these four can only come from input
        /// items given to the constructor.
        /// </summary>
        public String OriginalArtist
        {
            get { return this._OriginalArtist; }
        }

        public String TotalTracks
        {
            get { return this._TotalTracks; }
            set { this._TotalTracks = value; }
        }

        public String BPM
        {
            get { return this._BPM; }
            set { this._BPM = value; }
        }

        public String Composer
        {
            get { return this._Composer; }
            set { this._Composer = value; }
        }
        public String Publisher
        {
            get { return this._Publisher; }
            set { this._Publisher = value; }
        }

        public String Disc
        {
            get { return this._Disc; }
            set { this._Disc = value; }
        }

        public String TotalDiscs
        {
            get { return this._TotalDiscs; }
        }
        public String Encoded
        {
            get { return this._Encoded; }
            set { this._Encoded = value; }
        }

        /// <summary>
        /// The setter accepts any string; the 0 to 5 range check is applied only when the
        /// constructor parses input.
        /// </summary>
        public String Rating
        {
            get { return this._Rating; }
            set { this._Rating = value; }
        }

        public String URL
        {
            get { return this._URL; }
        } 
        
        public String Comment
        {
            get { return this._Comment; }
        }

        /// <summary>
        /// Returns the live list rather than a copy made here, so adding or removing items through
        /// it changes what ToCommentItems writes.
        /// </summary>
        public List<OGGVorbisPictureItem> ListPictureItems 
        {
            get { return this._ListPictureItems; }
        }
        #endregion

        /// <summary>
        /// Walks the items once in order; an item whose handling throws, such as a picture item
        /// that fails to construct, is skipped by the outer catch and leaves every field as it was.
        /// </summary>
        public OGGVorbisComments(List<OGGVorbisCommentItem> prmListOGGVorbisCommentItems, String prmVendorString)
        {
            this._VendorString = prmVendorString;

            // The list must not be null: the loop itself sits outside the try, so a null list
            // throws from the constructor.
            foreach (OGGVorbisCommentItem item in prmListOGGVorbisCommentItems)
            {
                try
                {
                    switch (item.Key)
                    {
                        case "TITLE":
                            this._Title = item.Value;
                            break;
                        case "ARTIST":
                            this._Artist = item.Value;
                            break;
                        case "ALBUM":
                            this._Album = item.Value;
                            break;
                        case "TRACKNUMBER":
                            this._TrackNumber = item.Value;
                            break;
                        case "PERFORMER":
                            this._Performer = item.Value;
                            break;
                        case "DESCRIPTION":
                            this._Description = item.Value;
                            break;
                        case "GENRE":
                            this._Genre = item.Value;
                            break;
                        case "DATE":
                            this._Date = item.Value;
                            break;
                        case "VERSION":
                            this._Version = item.Value;
                            break;
                        case "COPYRIGHT":
                            this._Copyright = item.Value;
                            break;
                        case "LICENSE":
                            this._License = item.Value;
                            break;
                        case "ORGANIZATION":
                            this._Organization = item.Value;
                            break;
                        case "LOCATION":
                            this._Location = item.Value;
                            break;
                        case "CONTACT":
                            this._Contact = item.Value;
                            break;
                        case "ISRC":
                            this._ISRC = item.Value;
                            break;
                        case "ALBUMARTIST":
                            this._AlbumArtist = item.Value;
                            break;
                        case "ORIGINALARTIST":
                            this._OriginalArtist = item.Value;
                            break;
                        case "TOTALTRACKS":
                            this._TotalTracks = item.Value;
                            break;
                        case "BPM":
                            this._BPM = item.Value;
                            break;
                        case "COMPOSER":
                            this._Composer = item.Value;
                            break;
                        case "PUBLISHER":
                            this._Publisher = item.Value;
                            break;
                        case "DISC":
                            this._Disc = item.Value;
                            break;
                        case "TOTALDISCS":
                            this._TotalDiscs = item.Value;
                            break;
                        case "ENCODED":
                            this._Encoded = item.Value;
                            break;
                        // A value such as "03" parses to 3 and is stored as "3"; "7" is out of
                        // range and "abc" makes int.Parse throw into the empty catch, and in both
                        // cases the previous rating stays.
                        case "RATING":
                            try
                            {
                                int i = int.Parse(item.Value);
                                if (i >= 0 && i <= 5)
                                {
                                    this._Rating = i.ToString();
                                }
                            }
                            catch
                            {
                            }
                            break;
                        case "URL":
                            this._URL = item.Value;
                            break;
                        case "COMMENT":
                            this._Comment = item.Value;
                            break;

                        // The item is dropped here and not added to the unrecognised list, so
                        // COVERARTMIME never reaches the output.
                        case "COVERARTMIME":
                            // do not handle directly
                            break;
                        case "METADATA_BLOCK_PICTURE":
                            // The UTF-8 bytes of the value and the key are handed to
                            // OGGVorbisPictureItem, which decides how to decode them.
                            _ListPictureItems.Add(new OGGVorbisPictureItem(Encoding.UTF8.GetBytes(item.Value), item.Key));
                            break;
                        case "COVERART":
                            _ListPictureItems.Add(new OGGVorbisPictureItem(Encoding.UTF8.GetBytes(item.Value), item.Key));
                            break;
                        default:
                            this._ListCommentItemsNOTParsed.Add(item);
                            break;
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Builds the output items in a fixed order: the tag fields from Artist to Comment, then
        /// the pictures, then the unrecognised items. This order differs from the input order and
        /// from the field declarations.
        /// </summary>
        private List<OGGVorbisCommentItem> ToCommentItems()
        {
            List<OGGVorbisCommentItem> li = new List<OGGVorbisCommentItem>();

            String tmp;

            // A field set to null through its property also passes this test, and String.Format
            // writes a null argument as empty text, giving "ARTIST=".
            if (this._Artist != String.Empty)
            {
                tmp = String.Format("ARTIST={0}", this._Artist);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            if (this._Title != String.Empty)
            {
                tmp = String.Format("TITLE={0}", this._Title);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            if (this._Album != String.Empty)
            {
                tmp = String.Format("ALBUM={0}", this._Album);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            if (this._TrackNumber != String.Empty)
            {
                tmp = String.Format("TRACKNUMBER={0}", this._TrackNumber);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            if (this._Performer != String.Empty)
            {
                tmp = String.Format("PERFORMER={0}", this._Performer);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            if (this._Description != String.Empty)
            {
                tmp = String.Format("DESCRIPTION={0}", this._Description);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            if (this._Genre != String.Empty)
            {
                tmp = String.Format("GENRE={0}", this._Genre);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            if (this._Date != String.Empty)
            {
                tmp = String.Format("DATE={0}", this._Date);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            if (this._Version != String.Empty)
            {
                tmp = String.Format("VERSION={0}", this._Version);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            if (this._Copyright != String.Empty)
            {
                tmp = String.Format("COPYRIGHT={0}", this._Copyright);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            if (this._License != String.Empty)
            {
                tmp = String.Format("LICENSE={0}", this._License);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            if (this._Organization != String.Empty)
            {
                tmp = String.Format("ORGANIZATION={0}", this._Organization);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            if (this._Location != String.Empty)
            {
                tmp = String.Format("LOCATION={0}", this._Location);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            if (this._Contact != String.Empty)
            {
                tmp = String.Format("CONTACT={0}", this._Contact);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            if (this._ISRC != String.Empty)
            {
                tmp = String.Format("ISRC={0}", this._ISRC);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            if (this._AlbumArtist != String.Empty)
            {
                tmp = String.Format("ALBUMARTIST={0}", this._AlbumArtist);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            if (this._OriginalArtist != String.Empty)
            {
                tmp = String.Format("ORIGINALARTIST={0}", this._OriginalArtist);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            if (this._TotalTracks != String.Empty)
            {
                tmp = String.Format("TOTALTRACKS={0}", this._TotalTracks);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            if (this._BPM != String.Empty)
            {
                tmp = String.Format("BPM={0}", this._BPM);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            if (this._Composer != String.Empty)
            {
                tmp = String.Format("COMPOSER={0}", this._Composer);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            if (this._Publisher != String.Empty)
            {
                tmp = String.Format("PUBLISHER={0}", this._Publisher);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            if (this._Disc != String.Empty)
            {
                tmp = String.Format("DISC={0}", this._Disc);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            if (this._TotalDiscs != String.Empty)
            {
                tmp = String.Format("TOTALDISCS={0}", this._TotalDiscs);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            if (this._Encoded != String.Empty)
            {
                tmp = String.Format("ENCODED={0}", this._Encoded);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            // Passes unless Rating was set to empty through its property, because the field starts
            // at "0".
            if (this._Rating != String.Empty)
            {
                tmp = String.Format("RATING={0}", this._Rating);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            if (this._URL != String.Empty)
            {
                tmp = String.Format("URL={0}", this._URL);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            if (this._Comment != String.Empty)
            {
                tmp = String.Format("COMMENT={0}", this._Comment);
                li.Add(new OGGVorbisCommentItem(tmp));
            }

            // Pictures whose IsValid is false are silently left out of the output, although they
            // stay in the list.
            foreach (OGGVorbisPictureItem item in this._ListPictureItems)
            {
                if (item.IsValid)
                {
                    List<byte> listByteJpeg = new List<byte>();

                    // PictureType: 0
                    byte[] bBlockPicture = BitConverter.GetBytes(0x0);
                    // GetBytes on the int 0 yields four bytes, and Array.Reverse turns
                    // BitConverter's host order into big-endian on a little-endian host, which is
                    // the order every length in this picture block uses.
                    Array.Reverse(bBlockPicture);
                    listByteJpeg.AddRange(bBlockPicture);

                    // MIME: image/jpeg
                    byte[] bMime = Encoding.UTF8.GetBytes("image/jpeg");
                    // "image/jpeg" is 10 UTF-8 bytes, so after reversal the length field reads 00
                    // 00 00 0A.
                    byte[] bMimeLength = BitConverter.GetBytes(bMime.Length);
                    Array.Reverse(bMimeLength);
                    listByteJpeg.AddRange(bMimeLength);
                    listByteJpeg.AddRange(bMime);

                    // Description Text length: 0
                    listByteJpeg.AddRange(BitConverter.GetBytes(0x0));
                    // Width: 0
                    listByteJpeg.AddRange(BitConverter.GetBytes(0x0));
                    // Height: 0
                    listByteJpeg.AddRange(BitConverter.GetBytes(0x0));
                    // Pixel Depth
                    listByteJpeg.AddRange(BitConverter.GetBytes(0x0));
                    // color
                    listByteJpeg.AddRange(BitConverter.GetBytes(0x0));

                    // The five zero fields above need no reversal because zero bytes read the same
                    // in either order. Whatever format item.Image had, it is re-encoded here as
                    // JPEG so that it matches the fixed MIME type.
                    Bitmap b = new Bitmap(item.Image);
                    MemoryStream ms = new MemoryStream();
                    b.Save(ms, ImageFormat.Jpeg);
                    b.Dispose();
                    byte[] bImage = ms.ToArray();

                    // Image Length 
                    byte[] bImageLength = BitConverter.GetBytes(bImage.Length);
                    // Everything before this length takes 42 bytes: 4 for the type, 4 plus 10 for
                    // the MIME, 20 for the five zero fields and 4 for this length; the JPEG bytes
                    // follow.
                    Array.Reverse(bImageLength);
                    listByteJpeg.AddRange(bImageLength);

                    // append image data
                    listByteJpeg.AddRange(bImage);

                    // Base64.Encode returns bytes, which are turned into text with UTF-8 so they
                    // can form the value of a KEY=value item.
                    tmp = String.Format("METADATA_BLOCK_PICTURE={0}", Encoding.UTF8.GetString(weldaniaGlobal.Base64.Encode(listByteJpeg.ToArray())));
                    li.Add(new OGGVorbisCommentItem(tmp));
                }
            }



            // append comments that was not parsed
            //
            foreach (OGGVorbisCommentItem item in this._ListCommentItemsNOTParsed)
            {
                // Appended after everything rebuilt above, so they stay in their input order.
                li.Add(item);
            }

            return li;
        }

        /// <summary>
        /// Lays out the packet as a type byte of 3, the six bytes "vorbis", the vendor length and
        /// bytes, the item count, each item's length and bytes, and finally a framing byte of 1.
        /// </summary>
        public Byte[] ToByteArray()
        {
            List<byte> li = new List<byte>();

            List<OGGVorbisCommentItem> items = ToCommentItems();

            // add: content ID
            //
            li.Add(0x3);

            // add: header "vorbis"
            //
            li.AddRange(Encoding.UTF8.GetBytes("vorbis"));

            // VENDOR LENGTH + VENDOR String
            //
            byte[] bVendor = Encoding.UTF8.GetBytes(this._VendorString);
            // BitConverter writes the int in host byte order with no reversal, unlike the
            // big-endian lengths inside the picture block.
            li.AddRange(BitConverter.GetBytes(bVendor.Length));
            li.AddRange(bVendor);

            // LIST LENGTH
            li.AddRange(BitConverter.GetBytes(items.Count));

            foreach (OGGVorbisCommentItem item in items)
            {
                // Each item, built here from Key and Value, is prefixed with its UTF-8 byte count,
                // as the vendor string above.
                byte[] bItem = Encoding.UTF8.GetBytes(String.Format("{0}={1}", item.Key, item.Value));
                li.AddRange(BitConverter.GetBytes(bItem.Length));
                li.AddRange(bItem);
            }

            // add: block
            li.Add(0x1);

            // With a 3-byte vendor string and a single item whose Key and Value are RATING and 0,
            // the result is 1 + 6 + 4 + 3 + 4 + (4 + 8) + 1 = 31 bytes.
            return li.ToArray();
        }
    }
}
