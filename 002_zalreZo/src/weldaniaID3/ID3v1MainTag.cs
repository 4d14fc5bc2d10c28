using System;

namespace weldaniaID3
{
	/// <summary>
	/// Main ID3v1 Fields
	/// </summary>
	public class ID3v1MainTag
	{
		/// <summary>
		/// Song's title
		/// </summary>
		public string Title
		{
			get
			{
				return _Title;
			}
            // Text longer than 30 characters keeps only its first 30. A null value throws on
            // Length.
            set
            {
                // ensure tag's length
                if (value.Length > 30)
                {
                    _Title = value.Substring(0, 30);
                }
                else
                {
                    _Title = value;
                }
            }
		}

		/// <summary>
		/// Song's Artist
		/// </summary>
		public string Artist
		{
			get
			{
				return _Artist;
			}
			set
			{
                // ensure tag's length
                if (value.Length > 30)
                {
                    _Artist = value.Substring(0, 30);
                }
                else
                {
                    _Artist = value;
                }
			}
		}

		/// <summary>
		/// Song's Album
		/// </summary>
		public string Album
		{
			get
			{
				return _Album;
			}
			set
			{
                // ensure tag's length
                if (value.Length > 30)
                {
                    _Album = value.Substring(0, 30);
                }
                else
                {
                    _Album = value;
                }
			}
		}

		/// <summary>
		/// Song's Year - Automatic Conversion
		/// </summary>
		public string Year
		{
			get
			{
                return _Year;
			}
			set
			{
                // ensure tag's length
                if (value.Length > 4)
                {
                    // The cut happens before parsing, so "20241" is read as "2024". A null value
                    // throws on Length here, outside the try.
                    value = value.Substring(0, 4);
                }

                try
                {
                    // try to convert to a valid year
                    int lyear = short.Parse(value);
                    // evaluate conversion
                    if (lyear > 0 && lyear < 10000)
                    {
                        // The year is stored as the parsed number's text, so leading zeros drop:
                        // "0099" is stored as "99".
                        _Year = lyear.ToString();
                    }
                }
                catch
                {
                    // Text that does not parse as a number empties the year.
                    _Year = string.Empty;
                }
			}
		}

		/// <summary>
		/// Non-standard field that is supported.
		/// </summary>
		public string Comment
		{
			get
			{
                return _Comment;
			}
			set
			{
                // ensure tag's length
                if (value.Length > 30)
                {
                    _Comment = value.Substring(0, 30);
                }
                else
                {
                    _Comment = value;
                }
			}
		}

		/// <summary>
		/// Song's musical genre - Sets a specific value, not the name.
		/// </summary>
		public byte Genre
		{
			get
			{
                return _Genre;
			}
			set
			{
                // Codes at or above the table length are stored as 0xFF, the marker for an unknown
                // genre.
                if (value < ID3v1Properties.Genres.Length)
                {
                    _Genre = value;
                }
                else
                {
                    // unknown value
                    _Genre = 0XFF;
                }
			}
		}

		public string GenreString
		{
			get
			{
                uint Cont = _Genre;

                string AuxGenre = string.Empty;

                // Any code not below the table length, such as the unknown-genre marker 0xFF,
                // gives an empty string; code 0 is "Blues".
                if (Cont < ID3v1Properties.Genres.Length)
                {
                    // Get text for the selected value
                    AuxGenre = ID3v1Properties.Genres[Cont];
                }

                return AuxGenre;
			}
		}

		/// <summary>
		/// Extended Track Number
		/// </summary>
		public byte TrackNumber
		{
			get
			{
                return _TrackNumber;
			}
			set
			{
                _TrackNumber = value;
			}
		}

		/// <summary>
		/// Clear de Current Object
		/// </summary>
		public void Clear()
		{
            _Title = string.Empty;
            _Artist = string.Empty;
            _Album = string.Empty;
            _Year = string.Empty;
            _Comment = string.Empty;
            // This is the same unknown-genre marker the Genre setter uses.
            _Genre = 0XFF;
            _TrackNumber = 0X00;
		}


		#region Internal Fields
		private string _Title = string.Empty;
		private string _Artist = string.Empty;
		private string _Album = string.Empty;
		private string _Year = string.Empty;
		private string _Comment = string.Empty;
		private byte _Genre = 0XFF;
		private string _GenreString = string.Empty;
		private byte _TrackNumber = (byte)0X00;
		#endregion
	}
}
