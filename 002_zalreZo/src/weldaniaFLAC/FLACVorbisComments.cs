/*
 * Reads and rebuilds the metadata block of a FLAC file that holds Vorbis-style comments. The
 * byte-array constructor reads a vendor string and a counted list of length-prefixed UTF-8
 * "KEY=value" entries. It copies each recognised key into its own string field and keeps
 * unrecognised entries in a side list. ToCommentItems turns the non-empty fields back into items
 * in a fixed key order and appends the kept entries after them. ToByteArray writes the vendor
 * string and those items back out in the same length-prefixed layout, so field values changed in
 * between are what get saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using weldaniaOGGVorbis;


namespace weldaniaFLAC
{
	/// <summary>
	/// https://xiph.org/vorbis/doc/v-comment.html
	/// https://tools.ietf.org/html/rfc7845#page-18
	/// https://tools.ietf.org/html/rfc5334#section-4.3.2 METADATA_BLOCK_PICTURE
	/// </summary>
	public class FLACVorbisComments
	{
		/// <summary>
		/// Has no setter, so only the byte-array constructor fills it. ToByteArray still writes it
		/// when empty, as a zero length with no bytes.
		/// </summary>
		private string _VendorString = string.Empty;


  /// 
  /// The mandatory 'vendor string'.
  /// 
  public string VendorString
  {
   get{ return _VendorString; }
  }

  private string _Title = string.Empty;
  /// 
  /// Name, short title.
  /// 
  public string Title
  {
   get{ return _Title; }
   set{ _Title = value; }
  }

		
  private string _Artist = string.Empty;
  /// 
  /// Name of artist.
  /// 
  public string Artist
  {
   get{ return _Artist; }
   set{ _Artist = value; }
  }

		
  private string _Album = string.Empty;
  /// 
  /// The collection name to which this track belongs.
  /// 
  public string Album
  {
   get{ return _Album; }
   set{ _Album = value; }
  }

		
  private string _TrackNumber = string.Empty;
  /// 
  /// Track number
  /// 
  public string TrackNumber
  {
   get{ return _TrackNumber; }
   set{ _TrackNumber = value; }
  }


  private string _Performer = string.Empty;
		/// 
  /// The artist(s) who performed the work. 
  /// In classical music, this would be the conductor, orchestra, soloists. 
  /// 
  public string Performer
  {
   get{ return _Performer; }
   set{ _Performer = value; }
  }

		
  private string _Description = string.Empty;
  /// 
  /// A short text description of the contents.
  /// 
  public string Description
  {
   get{ return _Description; }
   set{ _Description = value; }
  }


  private string _Genre = string.Empty;
  /// 
  /// A short text indication of music genre.
  /// 
  public string Genre
  {
   get{ return _Genre; }
   set{ _Genre = value; }
  }

		
  private string _Date = string.Empty;
  /// 
  /// Date the track was recorded
  /// 
  public string Date
  {
   get{ return _Date; }
   set{ _Date = value; }
  }
		
  private string _Version = string.Empty;
  /// 
  /// Informational version text.
  /// 
  public string Version
  {
   get{ return _Version; }
   set{ _Version = value; }
  }

		
  private string _Copyright = string.Empty;
  /// 
  /// Copyright attribution.
  /// 
  public string Copyright
  {
   get{ return _Copyright; }
   set{ _Copyright = value; }
  }
  private string _License = string.Empty;
  /// 
  /// License information, for example, 'All Rights Reserved'.
  /// 
  public string License
  {
   get{ return _License; }
   set{ _License = value; }
  }
  private string _Organization = string.Empty;
  /// 
  /// Name of the organization producing the track (i.e. the 'record label').
  /// 
  public string Organization
  {
   get{ return _Organization; }
   set{ _Organization = value; }
  }
		

  private string _Location= string.Empty;
  /// 
  /// Location where track was recorded.
  /// 
  public string Location
  {
   get{ return _Location; }
   set{ _Location = value; }
  }
  private string _Contact= string.Empty;
  /// 
  /// Contact information for the creators or distributors of the track. This could be a URL, an email address, the physical address

  /// of the producing label.
  /// 
  public string Contact
  {
   get{ return _Contact; }
   set{ _Contact = value; }
  }
  private string _ISRC= string.Empty;
  /// 
  /// ISRC number for the track; see the ISRC intro page for more information on ISRC numbers.
  /// 
  public string ISRC
  {
   get{ return _ISRC; }
   set{ _ISRC = value; }
  }

  private string _AlbumArtist= string.Empty;
  /// 
  /// Name.
  /// 
  public string AlbumArtist
  {
   get{ return _AlbumArtist; }
   set{ _AlbumArtist = value; }
  }


  /// <summary>
  /// Read-only from outside; only an ORIGINALARTIST entry read by the constructor can set it.
  /// </summary>
  private string _OriginalArtist= string.Empty;
  public string OriginalArtist
  {
   get{ return _OriginalArtist; }
  }



  private string _TotalTracks= string.Empty;
  public string TotalTracks
  {
   get{ return _TotalTracks; }
   set{ _TotalTracks = value; }
  }


  private string _BPM= string.Empty;
  public string BPM
  {
   get{ return _BPM; }
   set{ _BPM = value; }
  }


  private string _Composer= string.Empty;
  public string Composer
  {
   get{ return _Composer; }
   set{ _Composer = value; }
  }


  private string _Publisher= string.Empty;
  public string Publisher
  {
   get{ return _Publisher; }
   set{ _Publisher = value; }
  }


  private string _Disc= string.Empty;
  public string Disc
  {
   get{ return _Disc; }
   set{ _Disc = value; }
  }


  /// <summary>
  /// Read-only from outside; only a TOTALDISCS entry read by the constructor can set it.
  /// </summary>
  private string _TotalDiscs= string.Empty;
  public string TotalDiscs
  {
   get{ return _TotalDiscs; }
  }

  private string _Encoded= string.Empty;
  public string Encoded
  {
   get{ return _Encoded; }
   set{ _Encoded = value; }
  }

  /// <summary>
  /// Starts as "0" rather than empty, so ToCommentItems emits RATING=0 even for an object made with
  /// the parameterless constructor unless Rating is set to an empty string.
  /// </summary>
  private string _Rating = "0";
  public string Rating
  {
   get{ return _Rating; }
   set{ _Rating = value; }
  }

  /// <summary>
  /// Read-only from outside; only a URL entry read by the constructor can set it.
  /// </summary>
  private string _URL= string.Empty;
  public string URL
  {
   get{ return _URL; }
  }

  /// <summary>
  /// Read-only from outside; only a COMMENT entry read by the constructor can set it.
  /// </summary>
  private string _Comment= string.Empty;
  public string Comment
  {
   get{ return _Comment; }
  }

    /// <summary>
    /// Entries whose key matched no case in the constructor's switch, kept in read order.
    /// ToCommentItems appends them after the fields, so a read-then-write pass moves unknown keys
    /// behind the known ones.
    /// </summary>
    private List<OGGVorbisCommentItem> _ListCommentItemsNOTParsed= new List<OGGVorbisCommentItem>();


	/// <summary>
	/// An empty field is skipped, so clearing a property to string.Empty removes that key on the
	/// next write. A key that appeared several times in the source keeps only its last value,
	/// because each match overwrites the field.
	/// </summary>
	public List<OGGVorbisCommentItem> ToCommentItems()
	{
		List<OGGVorbisCommentItem> CommentList= new List<OGGVorbisCommentItem>();

		string s= string.Empty;
			
		//FLAC tags converted to OGG Vorbis Comment possible
		if ( _Artist!=string.Empty)
		{
			// The item is built from the same "KEY=value" text form that the constructor reads out
			// of the block.
			s= string.Format("ARTIST={0}", _Artist);
			CommentList.Add(new OGGVorbisCommentItem( s ));
		}
  if ( _Title!=string.Empty)
  {
   s= string.Format("TITLE={0}", _Title);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
  if ( _Album!=string.Empty)
  {
   s= string.Format("ALBUM={0}", _Album);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
  if (  _TrackNumber!=string.Empty)
  {
   s= string.Format("TRACKNUMBER={0}", _TrackNumber);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
  if ( _Performer!=string.Empty)
  {
   s= string.Format("PERFORMER={0}", _Performer);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
  if ( _Description!=string.Empty)
  {
   s= string.Format("DESCRIPTION={0}", _Description);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
  if ( _Genre!=string.Empty)
  {
   s= string.Format("GENRE={0}", _Genre);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
  if ( _Date!=string.Empty)
  {
   s= string.Format("DATE={0}", _Date);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
  if ( _Version!=string.Empty)
  {
   s= string.Format("VERSION={0}", _Version);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
  if ( _Copyright!=string.Empty)
  {
   s= string.Format("COPYRIGHT={0}", _Copyright);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
  if ( _License!=string.Empty)
  {
   s= string.Format("LICENSE={0}", _License);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
  if ( _Organization!=string.Empty)
  {
   s= string.Format("ORGANIZATION={0}", _Organization);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
  if ( _Location!=string.Empty)
  {
   s= string.Format("LOCATION={0}", _Location);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
  if ( _Contact!=string.Empty)
  {
   s= string.Format("CONTACT={0}", _Contact);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
  if ( _ISRC!=string.Empty)
  {
   s= string.Format("ISRC={0}", _ISRC);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
  if ( _AlbumArtist!=string.Empty)
  {
   s= string.Format("ALBUMARTIST={0}", _AlbumArtist);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
  if ( _OriginalArtist!=string.Empty)
  {
   s= string.Format("ORIGINALARTIST={0}", _OriginalArtist);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
  if ( _TotalTracks!=string.Empty)
  {
   s= string.Format("TOTALTRACKS={0}", _TotalTracks);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
  if ( _BPM!=string.Empty)
  {
   s= string.Format("BPM={0}", _BPM);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
  if ( _Composer!=string.Empty)
  {
   s= string.Format("COMPOSER={0}", _Composer);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
  if ( _Publisher!=string.Empty)
  {
   s= string.Format("PUBLISHER={0}", _Publisher);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
  if ( _Disc!=string.Empty)
  {
   s= string.Format("DISC={0}", _Disc);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
  if ( _TotalDiscs!=string.Empty)
  {
   s= string.Format("TOTALDISCS={0}", _TotalDiscs);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
  if ( _Encoded!=string.Empty)
  {
   s= string.Format("ENCODED={0}", _Encoded);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
  if ( _Rating!=string.Empty)
  {
   s= string.Format("RATING={0}", _Rating);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
  if ( _URL!=string.Empty)
  {
   s= string.Format("URL={0}", _URL);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
  if ( _Comment!=string.Empty)
  {
   s= string.Format("COMMENT={0}", _Comment);
   CommentList.Add(new OGGVorbisCommentItem( s ));
  }
		// Unrecognised entries come last, after all known keys, whatever their position in the
		// source block.
		foreach(OGGVorbisCommentItem item in _ListCommentItemsNOTParsed)
		{
			CommentList.Add(item);
		}
			
		return CommentList;
	}

	/// <summary>
	/// Layout: a 4-byte vendor length, the vendor bytes, a 4-byte item count, then a 4-byte length
	/// and the bytes for each item. For example, vendor "ab" and one item "RATING=0" give 4+2+4+4+8
	/// = 22 bytes.
	/// </summary>
	public byte[] ToByteArray()
	{
		List<byte> dOGGVorbisCommentBlockData= new List<byte>();

		List<OGGVorbisCommentItem> CommentItems= ToCommentItems();

		// The prefix is the UTF-8 byte count, not the character count: "é" is one char but two
		// bytes. BitConverter writes the int in the machine's byte order.
		dOGGVorbisCommentBlockData.AddRange( BitConverter.GetBytes(System.Text.Encoding.UTF8.GetByteCount(_VendorString)) );
		dOGGVorbisCommentBlockData.AddRange( System.Text.Encoding.UTF8.GetBytes(_VendorString) );

		dOGGVorbisCommentBlockData.AddRange( BitConverter.GetBytes(CommentItems.Count) );
		foreach( OGGVorbisCommentItem item in CommentItems)
		{
			// Rejoins the item's Key and Value with '=' rather than reusing its original text.
			string s= string.Format("{0}={1}", item.Key, item.Value );
			dOGGVorbisCommentBlockData.AddRange( BitConverter.GetBytes(System.Text.Encoding.UTF8.GetByteCount(s)) );
			dOGGVorbisCommentBlockData.AddRange( System.Text.Encoding.UTF8.GetBytes(s) );
		}

		return dOGGVorbisCommentBlockData.ToArray();
	}
		

	/// <summary>
	/// Fills fields from a raw block laid out as ToByteArray writes it, reading lengths back with
	/// BitConverter.ToUInt32.
	/// </summary>
	public FLACVorbisComments(byte[] prmRawData)
	{
		if(prmRawData.Length>0)
		{
			MemoryStream ms= new MemoryStream(prmRawData);
			ms.Position= 0;


			byte[] bR= new byte[4];

			// Read's return value is not checked. If fewer than 4 bytes remain, the unfilled bytes
			// of the fresh array stay zero.
			ms.Read(bR, 0, bR.Length);
				uint _VendorLength= BitConverter.ToUInt32(bR,0);
				// The declared length is capped at the bytes left in the stream. A vendor length
				// of 100 with 10 bytes remaining allocates and reads only 10.
				byte[] _Data= new byte[ Math.Min(_VendorLength, (uint)(ms.Length - ms.Position)) ];
				ms.Read(_Data, 0, _Data.Length);
			_VendorString= System.Text.Encoding.UTF8.GetString( _Data );

			bR= new byte[4];
			ms.Read(bR, 0, bR.Length);
			// The count comes from the data and is not used to size anything; the loop below also
			// stops on its own when the data runs out.
			uint _UserCommentListLength=  BitConverter.ToUInt32(bR,0);


			List<OGGVorbisCommentItem> CommentList= new List<OGGVorbisCommentItem>();
			int i;
			// Stops at the declared count or when fewer than 4 bytes remain for a length prefix. A
			// count of 5 over data holding 3 entries yields 3 items.
			for(i= 0; i< _UserCommentListLength && ms.Length - ms.Position >= 4; i++)
			{
				bR= new byte[4];
				ms.Read(bR, 0, bR.Length);
				uint _Length= BitConverter.ToUInt32(bR,0);
				// Each entry's length is capped the same way as the vendor length, so a truncated
				// last entry is read as a shorter string.
				byte[] _UTF8_String= new byte[ Math.Min(_Length, (uint)(ms.Length - ms.Position)) ];
				ms.Read(_UTF8_String, 0, _UTF8_String.Length);
			
				CommentList.Add( new OGGVorbisCommentItem( System.Text.Encoding.UTF8.GetString( _UTF8_String ) ) );
			}

			// Matching is exact and case-sensitive: "title" falls to the default case and is kept
			// unparsed, not stored in Title. Each item has its own try, so a failure on one item
			// skips only that item.
			foreach(OGGVorbisCommentItem item in CommentList)
			{
				try
				{
					switch(item.Key)
					{
						case "TITLE":
						{
							_Title= item.Value;
						}
						break;
						case "ARTIST":
						{
							_Artist= item.Value;
						}
						break;
						case "ALBUM":
						{
							_Album= item.Value;
						}
						break;
						case "TRACKNUMBER":
						{
							_TrackNumber= item.Value;
						}
						break;
						case "PERFORMER":
						{
							_Performer= item.Value;
						}
						break;
						case "DESCRIPTION":
						{
							_Description= item.Value;
						}
						break;
						case "GENRE":
						{
							_Genre= item.Value;
						}
						break;
						case "DATE":
						{
							_Date= item.Value;
						}
						break;
						case "VERSION":
						{
							_Version= item.Value;
						}
						break;
						case "COPYRIGHT":
						{
							_Copyright= item.Value;
						}
						break;
						case "LICENSE":
						{
							_License= item.Value;
						}
						break;
						case "ORGANIZATION":
						{
							_Organization= item.Value;
						}
						break;
						case "LOCATION":
						{
							_Location= item.Value;
						}
						break;
						case "CONTACT":
						{
							_Contact= item.Value;
						}
						break;
						case "ISRC":
						{
							_ISRC= item.Value;
						}
						break;
						case "ALBUMARTIST":
						{
							_AlbumArtist= item.Value;
						}
						break;
						case "ORIGINALARTIST":
						{
							_OriginalArtist= item.Value;
						}
						break;
						case "TOTALTRACKS":
						{
							_TotalTracks= item.Value;
						}
						break;
						case "BPM":
						{
							_BPM= item.Value;
						}
						break;
						case "COMPOSER":
						{
							_Composer= item.Value;
						}
						break;
						case "PUBLISHER":
						{
							_Publisher= item.Value;
						}
						break;
						case "DISC":
						{
							_Disc= item.Value;
						}
						break;
						case "TOTALDISCS":
						{
							_TotalDiscs= item.Value;
						}
						break;
						case "ENCODED":
						{
							_Encoded= item.Value;
						}
						break;
						case "RATING":
						{
							try
							{
								// Only whole numbers 0 to 5 are accepted. "7" or "abc" leaves the
								// previous rating, and "03" is stored as "3" through the int round
								// trip.
								int _rating= int.Parse(item.Value);
								if(_rating>=0 && _rating<=5)
								{
									_Rating= _rating.ToString();
								}
							}
							catch
							{}
						}
						break;
						case "URL":
						{
							_URL= item.Value;
						}
						break;
						case "COMMENT":
						{
							_Comment= item.Value;
						}
						break;
						// Entries with this key are dropped: they go neither into a field nor into
						// the unparsed list, so ToByteArray does not write them.
						case "COVERARTMIME":
						{
						}break;
						default:
						{
							// Keeps the item as read so ToCommentItems can write it back
							// unchanged.
							_ListCommentItemsNOTParsed.Add(item);
						}
						break;
					}
				}
				catch
				{}
			}
		}
		else
		{
			// Only a zero-length array is rejected here; shorter-than-expected data is handled by
			// the caps and the loop guard above.
			throw new Exception(string.Format(" Invalid prmRawData.Length: {0}", prmRawData.Length));
		}
	}

	/// <summary>
	/// Leaves every field at its default: an empty vendor string, empty text fields and a Rating of
	/// "0".
	/// </summary>
	public FLACVorbisComments()
	{
	}
	}
	
	
}
