/*
 * Holds the main tag values as strings that start empty and are never parsed or checked, plus a
 * list of comment items, and can reset them all with Clear.
 */
using System.Collections.Generic;

namespace weldaniaID3
{
	public class ID3v2MainTag
	{
		private string _Title = string.Empty;
		public string Title
		{
			get { return _Title; }
			set { _Title = value; }
		}

		private string _Artist = string.Empty;
		public string Artist
		{
			get { return _Artist; }
			set { _Artist = value; }
		}

		private string _Album = string.Empty;
		public string Album
		{
			get { return _Album; }
			set { _Album = value; }
		}

		private string _Year = string.Empty;
		public string Year
		{
			get { return _Year; }
			set { _Year = value; }
		}

		/// <summary>
		/// The setter stores the caller's list itself, so the caller and this tag share one list.
		/// </summary>
		private List<ID3v2CommentItem> _Comment = new List<ID3v2CommentItem>();
		public List<ID3v2CommentItem> Comment
		{
			get { return _Comment; }
			set { _Comment = value; }
		}

		private string _Genre = string.Empty;
		public string Genre
		{
			get { return _Genre; }
			set { _Genre = value; }
		}

		private string _TrackNumber = string.Empty;
		public string TrackNumber
		{
			get { return _TrackNumber; }
			set { _TrackNumber = value; }
		}

		/// <summary>
		/// Track number and total tracks are kept as two separate strings.
		/// </summary>
		private string _TotalTracks = string.Empty;
		public string TotalTracks
		{
			get { return _TotalTracks; }
			set { _TotalTracks = value; }
		}

		/// <summary>
		/// Publiczna metoda umo¿liwiaj¹ca wyzerowanie czyli usuniêcie danych ze wszystkich w³asnoœci
		/// </summary>
		public void Clear()
		{
			_Title = string.Empty;
			_Artist = string.Empty;
			_Album = string.Empty;
			_Year = string.Empty;
			// Empties the current list in place, so a list passed to the Comment setter is emptied
			// too. Comment must not be null here.
			_Comment.Clear();
			_Genre = string.Empty;
			_TrackNumber = string.Empty;
			_TotalTracks = string.Empty;
		}
	}
}
