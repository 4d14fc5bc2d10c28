/*
 * Builds one row of the dataGridViewFiles grid from one file on disk: file columns first, then
 * stream properties and tag fields read by a parser chosen from the lower-cased extension. Stream
 * values such as bitrate, sample rate, channels and duration come from a weldaniaFormats class.
 * Tag values come from weldaniaTags readers (ID3v1, ID3v2, APE) or from the container's own
 * metadata. Every parser reports failure through the form's shared _ErrorMessage field as an out
 * argument, so each check of it must follow its own constructor before the next parse overwrites
 * it. The input column starts as "OK" and is replaced or extended with error text, and a catch
 * around the dispatch keeps the row being added even when a parser throws.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace zalnoTec
{
    /// <summary>
    /// Default form.
    /// </summary>
    public partial class Default : Form
    {
        #region DataGridViewFiles Fill Functions

        /// <summary>
        /// Creates a fresh row, writes the file columns, and then runs the extension switch inside
        /// a try, so the row is still appended at the end whatever the parsers do. Only the columns
        /// a given format knows about receive values, and the others keep whatever CreateCells gave
        /// them. The FileInfo reads before the try are not guarded. An exception there, such as
        /// Length on a file that no longer exists, goes to the caller and no row is added.
        /// </summary>
        private void FileToDataGridView(FileInfo prmFileInfo)
        {
            // The row belongs to no grid yet. It only joins dataGridViewFiles at the final
            // Rows.Add, so every write below goes to a detached row.
            DataGridViewRow Row = new DataGridViewRow();
            // CreateCells builds one cell for each column of dataGridViewFiles. Only because of
            // this can every later write address a cell by the designer column's Index property.
            // Without it the Cells collection would be empty and the first indexed write would
            // throw.
            Row.CreateCells(this.dataGridViewFiles);
            // The height is given in pixels and is fixed for every row, whatever text the cells
            // later receive.
            Row.Height = 20;
            // The full path gets its own column and also becomes the tooltip of the name cell, so
            // the short name column still shows the whole path on hover.
            Row.Cells[this.ColumnFileInfoFilePath.Index].Value = prmFileInfo.FullName;
            Row.Cells[this.ColumnFileInfoFileName.Index].Value = prmFileInfo.Name;
            Row.Cells[this.ColumnFileInfoFileName.Index].ToolTipText = prmFileInfo.FullName;
            // The extension is lower-cased both for this cell and for the switch below, so ".MP3"
            // and ".mp3" take the same case. A file without an extension yields an empty string,
            // matches no case and gets only the file columns.
            Row.Cells[this.ColumnFileInfoFileType.Index].Value = prmFileInfo.Extension.ToLower();
            // Methods.FileLengthToString turns the byte count into display text. The exact count
            // goes in the tooltip and in Tag, so the size is kept three ways on the same cell.
            Row.Cells[this.ColumnFileInfoFileSize.Index].Value = Methods.FileLengthToString(prmFileInfo.Length);
            // Tooltip example: a file of 1048576 bytes shows "1048576 bytes" here, next to the
            // shorter text produced by FileLengthToString.
            Row.Cells[this.ColumnFileInfoFileSize.Index].ToolTipText = String.Format("{0} bytes", prmFileInfo.Length);
            // Tag keeps the raw long length apart from the formatted Value, so any code that reads
            // the cell can use the number without parsing display text.
            Row.Cells[this.ColumnFileInfoFileSize.Index].Tag = prmFileInfo.Length;

            #region Common Fields

            // The status starts as "OK" and stays that way only if nothing below writes to it.
            // Most failure paths assign the error text and so replace "OK". The APE and ID3 paths
            // of the Musepack, WavPack and Monkey's Audio cases use += instead, so there an error
            // shows as "OK" directly followed by the message.
            Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = "OK";
            // Every file open and parse sits inside this try. An exception from any parser, or
            // from int.Parse on a rating, ends in the catch below, which keeps the cells already
            // filled and rewrites only the status.
            try
            {
                // These locals are declared above the switch because the MPEG and AAC cases, and
                // the ID3 reads in later cases, reuse the same names. All sections of a C# switch
                // share one scope, so a second declaration with the same name in another case
                // would not compile.
                weldaniaFormats.MPEG objMPEG;
                // strTags has no initial value here. Each case that uses it assigns String.Empty
                // first, which the += concatenations further down need because of C# definite
                // assignment.
                string strTags;
                int iID3v1;
                int iID3v2;
                weldaniaTags.ID3v1 objID3v1;
                weldaniaTags.ID3v2 objID3v2;
                // The extension picks the parser. Each case fills the stream columns first and the
                // tag columns second, and ends with its own break. An extension with no case falls
                // to default, which leaves the file columns and "OK".
                switch (prmFileInfo.Extension.ToLower())
                {
                    // Audio types
                    #region MPEG
                    case ".mp1":
                    case ".mp2":
                    case ".mp3":
                        // All three extensions go through the same MPEG parser. Its constructor
                        // reads the file and sets _ErrorMessage, and an empty string means
                        // success. The null check below separates a clean parse that produced no
                        // MPEGInfo from a parse that reported an error, and each writes different
                        // status text.
                        objMPEG = new weldaniaFormats.MPEG(prmFileInfo.FullName, out _ErrorMessage);
                        if (_ErrorMessage == String.Empty)
                        {
                            if (objMPEG.MPEGInfo != null)
                            {
                                // Each numeric property is wrapped with its unit: a Bitrate of 320
                                // becomes "320 kbps" and a SamplingFrequency of 44100 becomes
                                // "44100 Hz". Duration goes through Methods.TimeSpanToString, and
                                // Version and Layer are joined by a space for the description.
                                Row.Cells[this.ColumnAudioInfoBitrate.Index].Value = String.Format("{0} kbps", objMPEG.MPEGInfo.Bitrate);
                                Row.Cells[this.ColumnAudioInfoFrequency.Index].Value = String.Format("{0} Hz", objMPEG.MPEGInfo.SamplingFrequency);
                                Row.Cells[this.ColumnAudioInfoChannels.Index].Value = objMPEG.MPEGInfo.ChannelMode;
                                Row.Cells[this.ColumnAudioInfoDuration.Index].Value = Methods.TimeSpanToString(objMPEG.MPEGInfo.Duration);
                                Row.Cells[this.ColumnAudioInfoDescription.Index].Value = String.Format("{0} {1}", objMPEG.MPEGInfo.Version, objMPEG.MPEGInfo.Layer);
                            }
                            else 
                            {
                                // The parse reported no error yet yielded no MPEGInfo. The literal
                                // names the null member so the case can be told apart in the grid,
                                // and the stream columns stay blank.
                                Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = "objMPEG.MPEGInfo NULL reference";
                            }
                        }
                        else
                        {
                            // On a parser failure the error text replaces "OK" and the stream
                            // columns stay unfilled. The tag section below still runs, so tags can
                            // appear even when the audio frames could not be read.
                            Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = _ErrorMessage;
                        }

                        #region Set ID3v1 and ID3v2 Tags
                        // strTags gathers one label for each tag family that reads cleanly and is
                        // written to the Tags column once, at the end of the case. It has to start
                        // empty so the += below has a value, and so a file without tags shows an
                        // empty Tags cell.
                        strTags = String.Empty;
                        // HasTag probes each family before any full read, and only a positive
                        // result leads to building that reader. Both probes run first so the ID3v2
                        // branch below can take precedence over ID3v1 for the field values.
                        iID3v1 = weldaniaTags.ID3v1.HasTag(prmFileInfo.FullName);
                        iID3v2 = weldaniaTags.ID3v2.HasTag(prmFileInfo.FullName);
                        if (iID3v1 > 0)
                        {
                            // This ID3v1 read only supplies the version for the label. Its field
                            // values are copied only in the else-if further down, when no ID3v2
                            // tag exists, and that path reads the file a second time. If this read
                            // fails, the label is skipped and the status is not touched here.
                            objID3v1 = new weldaniaTags.ID3v1(prmFileInfo.FullName, out _ErrorMessage);
                            if (_ErrorMessage == String.Empty)
                            {
                                // Label example: an ID3v1 Version.Minor of 1 and an ID3v2
                                // Version.Major of 3 give the final strTags "ID3v1.1 ID3v2.3". The
                                // trailing space after the ID3v1 part keeps the two labels apart.
                                strTags = String.Format("ID3v1.{0} ", objID3v1.Version.Minor);
                            }
                        }
                        if (iID3v2 > 0)
                        {
                            // When an ID3v2 tag exists it supplies all the tag columns, and the
                            // ID3v1 values are never copied. A failed ID3v2 read puts its error
                            // into the status, replacing either "OK" or the MPEG parse error
                            // written above.
                            objID3v2 = new weldaniaTags.ID3v2(prmFileInfo.FullName, out _ErrorMessage);
                            if (_ErrorMessage == String.Empty)
                            {
                                // The += keeps any ID3v1 label already in strTags. If the ID3v1
                                // read failed or there was none, the result is just "ID3v2." plus
                                // the major version.
                                strTags += String.Format("ID3v2.{0}", objID3v2.Version.Major);
                                // The main-tag text fields are copied as returned, with no null or
                                // empty test, so these cells show exactly what the ID3v2 reader
                                // holds.
                                Row.Cells[this.ColumnTagInfoArtist.Index].Value = objID3v2.MainTag.Artist;
                                Row.Cells[this.ColumnTagInfoTitle.Index].Value = objID3v2.MainTag.Title;
                                Row.Cells[this.ColumnTagInfoAlbum.Index].Value = objID3v2.MainTag.Album;
                                Row.Cells[this.ColumnTagInfoGenre.Index].Value = objID3v2.MainTag.Genre;
                                Row.Cells[this.ColumnTagInfoYear.Index].Value = objID3v2.MainTag.Year;
                                // Only the first popularimeter entry counts. Methods.RatingToStars
                                // turns its RatingStars into display text, and with no entry the
                                // rating cell is not written.
                                if (objID3v2.ExtendedTag.Popularimeter.Count > 0)
                                {
                                    Row.Cells[this.ColumnTagInfoRating.Index].Value = Methods.RatingToStars(objID3v2.ExtendedTag.Popularimeter[0].RatingStars);
                                }
                                // The track shows "number/total" when TotalTracks is non-empty,
                                // for example "5/12", and otherwise the bare TrackNumber, for
                                // example "5".
                                if (objID3v2.MainTag.TotalTracks != String.Empty)
                                {
                                    Row.Cells[this.ColumnTagInfoTrack.Index].Value = String.Format("{0}/{1}", objID3v2.MainTag.TrackNumber, objID3v2.MainTag.TotalTracks);
                                }
                                else
                                {
                                    Row.Cells[this.ColumnTagInfoTrack.Index].Value = objID3v2.MainTag.TrackNumber;
                                }
                                // The disc uses the same rule with values from the extended tag:
                                // "1/2" when TotalDiscs is non-empty, otherwise the bare Disc
                                // value.
                                if (objID3v2.ExtendedTag.TotalDiscs != String.Empty)
                                {
                                    Row.Cells[this.ColumnTagInfoDisc.Index].Value = String.Format("{0}/{1}", objID3v2.ExtendedTag.Disc, objID3v2.ExtendedTag.TotalDiscs);
                                }
                                else
                                {
                                    Row.Cells[this.ColumnTagInfoDisc.Index].Value = objID3v2.ExtendedTag.Disc;
                                }
                                // Artwork is a boolean cell. Whenever control reaches this test it
                                // becomes true for at least one picture and false for none, so the
                                // ID3v2 path never leaves it unset.
                                if (objID3v2.ArtworkTag.Pictures.Count > 0)
                                {
                                    Row.Cells[this.ColumnTagInfoArtwork.Index].Value = true;
                                }
                                else
                                {
                                    Row.Cells[this.ColumnTagInfoArtwork.Index].Value = false;
                                }
                                // BPM and the credit fields are copied unconditionally from the
                                // extended tag, like the main-tag fields above.
                                Row.Cells[this.ColumnTagInfoBPM.Index].Value = objID3v2.ExtendedTag.BPM;
                                Row.Cells[this.ColumnTagInfoAlbumArtist.Index].Value = objID3v2.ExtendedTag.AlbumArtist;
                                Row.Cells[this.ColumnTagInfoOriginalArtist.Index].Value = objID3v2.ExtendedTag.OriginalArtist;
                                Row.Cells[this.ColumnTagInfoComposer.Index].Value = objID3v2.ExtendedTag.Composer;
                                Row.Cells[this.ColumnTagInfoPublisher.Index].Value = objID3v2.ExtendedTag.Publisher;
                                // Several URL entries may exist. The first one with an empty short
                                // description is taken and the loop stops. If every entry has a
                                // description, the URL cell stays unset.
                                if (objID3v2.ExtendedTag.URL.Count > 0)
                                {
                                    foreach (var item in objID3v2.ExtendedTag.URL)
                                    {
                                        if (item.ShortDescriptionNOTNullTerninated == String.Empty)
                                        {
                                            Row.Cells[this.ColumnTagInfoURL.Index].Value = item.URL;
                                            break;
                                        }
                                    }
                                }
                                Row.Cells[this.ColumnTagInfoCopyright.Index].Value = objID3v2.ExtendedTag.Copyright;
                                Row.Cells[this.ColumnTagInfoEncoded.Index].Value = objID3v2.ExtendedTag.Encoded;
                                // Comments follow the same rule as URLs: the first comment whose
                                // short description is empty fills the cell, and comments that
                                // carry a description are ignored.
                                if (objID3v2.MainTag.Comment.Count > 0)
                                {
                                    foreach (var item in objID3v2.MainTag.Comment)
                                    {
                                        if (item.ShortDescriptionNOTNullTerminated == String.Empty)
                                        {
                                            Row.Cells[this.ColumnTagInfoComments.Index].Value = item.Comment;
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = _ErrorMessage;
                            }
                        }
                        else if (iID3v1 > 0)
                        {
                            // This is the ID3v1-only path. The file is read a second time to copy
                            // the fields, and GenreString supplies the genre text.
                            objID3v1 = new weldaniaTags.ID3v1(prmFileInfo.FullName, out _ErrorMessage);
                            if (_ErrorMessage == String.Empty)
                            {
                                Row.Cells[this.ColumnTagInfoArtist.Index].Value = objID3v1.MainTag.Artist;
                                Row.Cells[this.ColumnTagInfoTitle.Index].Value = objID3v1.MainTag.Title;
                                Row.Cells[this.ColumnTagInfoAlbum.Index].Value = objID3v1.MainTag.Album;
                                Row.Cells[this.ColumnTagInfoGenre.Index].Value = objID3v1.MainTag.GenreString;
                                Row.Cells[this.ColumnTagInfoYear.Index].Value = objID3v1.MainTag.Year;
                                // Only a positive track number is written, converted with
                                // ToString. A track of 0 leaves the cell blank instead of showing
                                // "0".
                                if (objID3v1.MainTag.TrackNumber > 0)
                                {
                                    Row.Cells[this.ColumnTagInfoTrack.Index].Value = objID3v1.MainTag.TrackNumber.ToString();
                                }
                                Row.Cells[this.ColumnTagInfoComments.Index].Value = objID3v1.MainTag.Comment;
                            }
                            else
                            {
                                // A failed second read replaces the status with its error. The
                                // label from the first read, if that read succeeded, is still kept
                                // in strTags.
                                Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = _ErrorMessage;
                            }
                        }
                        // The Tags cell is written once, after both families are handled. It holds
                        // "", "ID3v1.x ", "ID3v2.y", or both joined.
                        Row.Cells[this.ColumnTagInfoTags.Index].Value = strTags;
                        #endregion
                        break;
                    #endregion
                    #region ASF
                    case ".wma":
                        // WMA files go through the ASF parser. Only bitrate, duration and a fixed
                        // description are read from the file properties, so channels and frequency
                        // stay blank for this format.
                        var objASF = new weldaniaFormats.ASF(prmFileInfo.FullName, false, out _ErrorMessage);
                        if (_ErrorMessage == String.Empty)
                        {
                            if (objASF.ASFFileProperties != null)
                            {
                                // MaxBitrate is the only rate this case reads. A value of 192
                                // appears as "192 kbps".
                                Row.Cells[this.ColumnAudioInfoBitrate.Index].Value = String.Format("{0} kbps", objASF.ASFFileProperties.MaxBitrate);
                                Row.Cells[this.ColumnAudioInfoDuration.Index].Value = Methods.TimeSpanToString(objASF.ASFFileProperties.Duration);
                                Row.Cells[this.ColumnAudioInfoDescription.Index].Value = "WMA";
                            }
                            else
                            {
                                // A clean ASF parse without a file properties object leaves the
                                // stream columns empty and names the null member in the status.
                                Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = "objASF.ASFFileProperties NULL reference";
                            }
                        }
                        else
                        {
                            Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = _ErrorMessage;
                        }
                        Row.Cells[this.ColumnTagInfoArtist.Index].Value = objASF.ASFContentDescription.Author;
                        Row.Cells[this.ColumnTagInfoTitle.Index].Value = objASF.ASFContentDescription.Title;
                        Row.Cells[this.ColumnTagInfoComments.Index].Value = objASF.ASFContentDescription.Description;
                        Row.Cells[this.ColumnTagInfoCopyright.Index].Value = objASF.ASFContentDescription.Copyright;
                        // ext
                        Row.Cells[this.ColumnTagInfoAlbum.Index].Value = objASF.ASFExtendedContentDescription.Album;
                        Row.Cells[this.ColumnTagInfoAlbumArtist.Index].Value = objASF.ASFExtendedContentDescription.AlbumArtist;
                        Row.Cells[this.ColumnTagInfoGenre.Index].Value = objASF.ASFExtendedContentDescription.Genre;
                        Row.Cells[this.ColumnTagInfoYear.Index].Value = objASF.ASFExtendedContentDescription.Year;
                        // The rating always goes through Methods.RatingToStars here, using
                        // SharedUserRatingStars as its input. TrackNumber is copied as is, with no
                        // total combined into it.
                        Row.Cells[this.ColumnTagInfoRating.Index].Value = Methods.RatingToStars(objASF.ASFExtendedContentDescription.SharedUserRatingStars);
                        Row.Cells[this.ColumnTagInfoTrack.Index].Value = objASF.ASFExtendedContentDescription.TrackNumber;
                        // The disc uses the "disc/total" form when TotalDiscs is non-empty and the
                        // bare Disc value otherwise, the same rule as the ID3v2 path.
                        if (objASF.ASFExtendedContentDescription.TotalDiscs != String.Empty)
                        {
                            Row.Cells[this.ColumnTagInfoDisc.Index].Value = String.Format("{0}/{1}", objASF.ASFExtendedContentDescription.Disc, objASF.ASFExtendedContentDescription.TotalDiscs);
                        }
                        else
                        {
                            Row.Cells[this.ColumnTagInfoDisc.Index].Value = objASF.ASFExtendedContentDescription.Disc;
                        }
                        // Artwork is true when the ASFArtwork list holds at least one entry and
                        // false otherwise.
                        if (objASF.ASFExtendedContentDescription.ASFArtwork.Count > 0)
                        {
                            Row.Cells[this.ColumnTagInfoArtwork.Index].Value = true;
                        }
                        else
                        {
                            Row.Cells[this.ColumnTagInfoArtwork.Index].Value = false;
                        }
                        Row.Cells[this.ColumnTagInfoBPM.Index].Value = objASF.ASFExtendedContentDescription.BPM;
                        Row.Cells[this.ColumnTagInfoComposer.Index].Value = objASF.ASFExtendedContentDescription.Composer;
                        Row.Cells[this.ColumnTagInfoPublisher.Index].Value = objASF.ASFExtendedContentDescription.Publisher;
                        Row.Cells[this.ColumnTagInfoURL.Index].Value = objASF.ASFExtendedContentDescription.URL;

                        // The Tags label is the fixed text "Wma", and no tag version is read for
                        // this format.
                        Row.Cells[this.ColumnTagInfoTags.Index].Value = "Wma";
                        break;
                    #endregion
                    #region OGGVorbis
                    case ".ogg":
                        // Ogg Vorbis stream properties come from the identification header.
                        // Duration is read from the top-level OGGVorbis object instead of from
                        // Identification.
                        var objOGGVorbis = new weldaniaFormats.OGGVorbis(prmFileInfo.FullName, false, out _ErrorMessage);
                        if (_ErrorMessage == String.Empty)
                        {
                            if (objOGGVorbis.Identification != null)
                            {
                                Row.Cells[this.ColumnAudioInfoBitrate.Index].Value = String.Format("{0} kbps", objOGGVorbis.Identification.BitrateNom);
                                Row.Cells[this.ColumnAudioInfoChannels.Index].Value = objOGGVorbis.Identification.ChannelMode;
                                Row.Cells[this.ColumnAudioInfoFrequency.Index].Value = String.Format("{0} Hz", objOGGVorbis.Identification.SampleRate);
                                Row.Cells[this.ColumnAudioInfoDuration.Index].Value = Methods.TimeSpanToString(objOGGVorbis.Duration);
                                // Description example: a VorbisVersion of 0 gives "Ogg Vorbis0 ".
                                // The version follows the name directly and the format string puts
                                // a space at the end.
                                Row.Cells[this.ColumnAudioInfoDescription.Index].Value = String.Format("Ogg Vorbis{0} ", objOGGVorbis.Identification.VorbisVersion);
                            }
                            else
                            {
                                // A clean parse without an identification header names the null
                                // member, and no stream column is written.
                                Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = "objOGGVorbis.Identification NULL reference.";
                            }
                        }
                        else
                        {
                            Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = _ErrorMessage;
                        }
                        // The comment block is read whatever the parse result was. When it is
                        // null, the status is replaced, so an earlier parse error or
                        // null-Identification text is overwritten and only this last message stays
                        // visible.
                        if (objOGGVorbis.VorbisComments != null)
                        {
                            // With comments present, the Tags label is "Vorbis Comments", and Date
                            // fills the year column.
                            Row.Cells[this.ColumnTagInfoTags.Index].Value = "Vorbis Comments";
                            Row.Cells[this.ColumnTagInfoArtist.Index].Value = objOGGVorbis.VorbisComments.Artist;
                            Row.Cells[this.ColumnTagInfoTitle.Index].Value = objOGGVorbis.VorbisComments.Title;
                            Row.Cells[this.ColumnTagInfoAlbum.Index].Value = objOGGVorbis.VorbisComments.Album;
                            Row.Cells[this.ColumnTagInfoGenre.Index].Value = objOGGVorbis.VorbisComments.Genre;
                            Row.Cells[this.ColumnTagInfoYear.Index].Value = objOGGVorbis.VorbisComments.Date;
                            // Rating text must parse as an integer. int.Parse throws on text that
                            // is not a number, and control then goes to the catch, which keeps the
                            // columns already set and skips every field after this one.
                            Row.Cells[this.ColumnTagInfoRating.Index].Value = Methods.RatingToStars(int.Parse(objOGGVorbis.VorbisComments.Rating));
                            // Track and disc use the string rule: "n/total" when the total text is
                            // non-empty, otherwise the bare number text.
                            if (objOGGVorbis.VorbisComments.TotalTracks != String.Empty)
                            {
                                Row.Cells[this.ColumnTagInfoTrack.Index].Value = String.Format("{0}/{1}", objOGGVorbis.VorbisComments.TrackNumber, objOGGVorbis.VorbisComments.TotalTracks);
                            }
                            else
                            {
                                Row.Cells[this.ColumnTagInfoTrack.Index].Value = objOGGVorbis.VorbisComments.TrackNumber;
                            }
                            if (objOGGVorbis.VorbisComments.TotalDiscs != String.Empty)
                            {
                                Row.Cells[this.ColumnTagInfoDisc.Index].Value = String.Format("{0}/{1}", objOGGVorbis.VorbisComments.Disc, objOGGVorbis.VorbisComments.TotalDiscs);
                            }
                            else
                            {
                                Row.Cells[this.ColumnTagInfoDisc.Index].Value = objOGGVorbis.VorbisComments.Disc;
                            }
                            // Artwork comes from ListPictureItems inside the comment block: true
                            // for at least one item and false otherwise.
                            if (objOGGVorbis.VorbisComments.ListPictureItems.Count > 0)
                            {
                                Row.Cells[this.ColumnTagInfoArtwork.Index].Value = true;
                            }
                            else
                            {
                                Row.Cells[this.ColumnTagInfoArtwork.Index].Value = false;
                            }
                            // The remaining comment fields are copied unconditionally, comments
                            // last, so the comment column ends as the final write of this case.
                            Row.Cells[this.ColumnTagInfoBPM.Index].Value = objOGGVorbis.VorbisComments.BPM;
                            Row.Cells[this.ColumnTagInfoAlbumArtist.Index].Value = objOGGVorbis.VorbisComments.AlbumArtist;
                            Row.Cells[this.ColumnTagInfoOriginalArtist.Index].Value = objOGGVorbis.VorbisComments.OriginalArtist;
                            Row.Cells[this.ColumnTagInfoComposer.Index].Value = objOGGVorbis.VorbisComments.Composer;
                            Row.Cells[this.ColumnTagInfoPublisher.Index].Value = objOGGVorbis.VorbisComments.Publisher;
                            Row.Cells[this.ColumnTagInfoURL.Index].Value = objOGGVorbis.VorbisComments.URL;
                            Row.Cells[this.ColumnTagInfoCopyright.Index].Value = objOGGVorbis.VorbisComments.Copyright;
                            Row.Cells[this.ColumnTagInfoEncoded.Index].Value = objOGGVorbis.VorbisComments.Encoded;
                            Row.Cells[this.ColumnTagInfoComments.Index].Value = objOGGVorbis.VorbisComments.Comment;
                        }
                        else
                        {
                            Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = "objOGGVorbis.VorbisComments NULL reference";
                        }
                        break;
                    #endregion
                    #region AAC
                    case ".aac":
                        // AAC streams: channel mode comes from the AAC object itself, while
                        // bitrate, frequency and duration come from AACInfo.
                        var objAAC = new weldaniaFormats.AAC(prmFileInfo.FullName, out _ErrorMessage);
                        if (_ErrorMessage == String.Empty)
                        {
                            if (objAAC.AACInfo != null)
                            {
                                Row.Cells[this.ColumnAudioInfoBitrate.Index].Value = String.Format("{0} kbps", objAAC.AACInfo.Bitrate);
                                Row.Cells[this.ColumnAudioInfoChannels.Index].Value = objAAC.ChannelMode;
                                Row.Cells[this.ColumnAudioInfoFrequency.Index].Value = String.Format("{0} Hz", objAAC.AACInfo.SampleFrequency);
                                Row.Cells[this.ColumnAudioInfoDuration.Index].Value = Methods.TimeSpanToString(objAAC.AACInfo.Duration);
                            }
                            else
                            {
                                // A clean parse without AACInfo names the null member and leaves
                                // those three columns blank. The description switch and ID3 tags
                                // below still run.
                                Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = "objAAC.AACInfo is NULL";
                            }
                        }
                        else
                        {
                            Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = _ErrorMessage;
                        }
                        // HeaderType selects the description. ADIF and ADTS give, for example,
                        // "MPEG 4 ADTS AAC-" followed by the profile when MPEGVersion is 4, and
                        // RAW gives "AAC-RAW". Any other value leaves the description unset. This
                        // switch runs even when the parse failed.
                        switch (objAAC.HeaderType)
                        {
                            case "ADIF":
                                Row.Cells[this.ColumnAudioInfoDescription.Index].Value = String.Format("MPEG {0} ADIF AAC-{1}", objAAC.MPEGVersion, objAAC.Profile);
                                break;
                            case "ADTS":
                                Row.Cells[this.ColumnAudioInfoDescription.Index].Value = String.Format("MPEG {0} ADTS AAC-{1}", objAAC.MPEGVersion, objAAC.Profile);
                                break;
                            case "RAW":
                                Row.Cells[this.ColumnAudioInfoDescription.Index].Value = String.Format("AAC-RAW");
                                break;
                        }
                        #region Set ID3v1 and ID3v2 Tags
                        // Same ID3 logic as the MPEG case: both families are probed, each clean
                        // read adds a label, the ID3v2 fields win, and the ID3v1 fields are used
                        // only when no ID3v2 tag exists.
                        strTags = String.Empty;
                        iID3v1 = weldaniaTags.ID3v1.HasTag(prmFileInfo.FullName);
                        iID3v2 = weldaniaTags.ID3v2.HasTag(prmFileInfo.FullName);
                        if (iID3v1 > 0)
                        {
                            // The version is read for the label only, exactly as in the MPEG case.
                            // A failure leaves no label and does not touch the status.
                            objID3v1 = new weldaniaTags.ID3v1(prmFileInfo.FullName, out _ErrorMessage);
                            if (_ErrorMessage == String.Empty)
                            {
                                strTags = String.Format("ID3v1.{0} ", objID3v1.Version.Minor);
                            }
                        }
                        if (iID3v2 > 0)
                        {
                            // A successful ID3v2 read overwrites every tag column it covers. A
                            // failed read puts its error over whatever status the AAC parse left.
                            objID3v2 = new weldaniaTags.ID3v2(prmFileInfo.FullName, out _ErrorMessage);
                            if (_ErrorMessage == String.Empty)
                            {
                                strTags += String.Format("ID3v2.{0}", objID3v2.Version.Major);
                                Row.Cells[this.ColumnTagInfoArtist.Index].Value = objID3v2.MainTag.Artist;
                                Row.Cells[this.ColumnTagInfoTitle.Index].Value = objID3v2.MainTag.Title;
                                Row.Cells[this.ColumnTagInfoAlbum.Index].Value = objID3v2.MainTag.Album;
                                Row.Cells[this.ColumnTagInfoGenre.Index].Value = objID3v2.MainTag.Genre;
                                Row.Cells[this.ColumnTagInfoYear.Index].Value = objID3v2.MainTag.Year;
                                if (objID3v2.ExtendedTag.Popularimeter.Count > 0)
                                {
                                    // Only the first popularimeter entry sets the rating, and no
                                    // entry leaves the rating cell unwritten.
                                    Row.Cells[this.ColumnTagInfoRating.Index].Value = Methods.RatingToStars(objID3v2.ExtendedTag.Popularimeter[0].RatingStars);
                                }
                                if (objID3v2.MainTag.TotalTracks != String.Empty)
                                {
                                    Row.Cells[this.ColumnTagInfoTrack.Index].Value = String.Format("{0}/{1}", objID3v2.MainTag.TrackNumber, objID3v2.MainTag.TotalTracks);
                                }
                                else
                                {
                                    Row.Cells[this.ColumnTagInfoTrack.Index].Value = objID3v2.MainTag.TrackNumber;
                                }
                                if (objID3v2.ExtendedTag.TotalDiscs != String.Empty)
                                {
                                    Row.Cells[this.ColumnTagInfoDisc.Index].Value = String.Format("{0}/{1}", objID3v2.ExtendedTag.Disc, objID3v2.ExtendedTag.TotalDiscs);
                                }
                                else
                                {
                                    Row.Cells[this.ColumnTagInfoDisc.Index].Value = objID3v2.ExtendedTag.Disc;
                                }
                                if (objID3v2.ArtworkTag.Pictures.Count > 0)
                                {
                                    Row.Cells[this.ColumnTagInfoArtwork.Index].Value = true;
                                }
                                else
                                {
                                    Row.Cells[this.ColumnTagInfoArtwork.Index].Value = false;
                                }
                                Row.Cells[this.ColumnTagInfoBPM.Index].Value = objID3v2.ExtendedTag.BPM;
                                Row.Cells[this.ColumnTagInfoAlbumArtist.Index].Value = objID3v2.ExtendedTag.AlbumArtist;
                                Row.Cells[this.ColumnTagInfoOriginalArtist.Index].Value = objID3v2.ExtendedTag.OriginalArtist;
                                Row.Cells[this.ColumnTagInfoComposer.Index].Value = objID3v2.ExtendedTag.Composer;
                                Row.Cells[this.ColumnTagInfoPublisher.Index].Value = objID3v2.ExtendedTag.Publisher;
                                if (objID3v2.ExtendedTag.URL.Count > 0)
                                {
                                    // The first URL with an empty short description wins. URLs
                                    // that carry a description are passed over.
                                    foreach (var item in objID3v2.ExtendedTag.URL)
                                    {
                                        if (item.ShortDescriptionNOTNullTerninated == String.Empty)
                                        {
                                            Row.Cells[this.ColumnTagInfoURL.Index].Value = item.URL;
                                            break;
                                        }
                                    }
                                }
                                Row.Cells[this.ColumnTagInfoCopyright.Index].Value = objID3v2.ExtendedTag.Copyright;
                                Row.Cells[this.ColumnTagInfoEncoded.Index].Value = objID3v2.ExtendedTag.Encoded;
                                if (objID3v2.MainTag.Comment.Count > 0)
                                {
                                    foreach (var item in objID3v2.MainTag.Comment)
                                    {
                                        if (item.ShortDescriptionNOTNullTerminated == String.Empty)
                                        {
                                            Row.Cells[this.ColumnTagInfoComments.Index].Value = item.Comment;
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = _ErrorMessage;
                            }
                        }
                        else if (iID3v1 > 0)
                        {
                            // The fallback ID3v1 read runs only without an ID3v2 tag and reads the
                            // file again to copy the fields.
                            objID3v1 = new weldaniaTags.ID3v1(prmFileInfo.FullName, out _ErrorMessage);
                            if (_ErrorMessage == String.Empty)
                            {
                                Row.Cells[this.ColumnTagInfoArtist.Index].Value = objID3v1.MainTag.Artist;
                                Row.Cells[this.ColumnTagInfoTitle.Index].Value = objID3v1.MainTag.Title;
                                Row.Cells[this.ColumnTagInfoAlbum.Index].Value = objID3v1.MainTag.Album;
                                Row.Cells[this.ColumnTagInfoGenre.Index].Value = objID3v1.MainTag.GenreString;
                                Row.Cells[this.ColumnTagInfoYear.Index].Value = objID3v1.MainTag.Year;
                                if (objID3v1.MainTag.TrackNumber > 0)
                                {
                                    Row.Cells[this.ColumnTagInfoTrack.Index].Value = objID3v1.MainTag.TrackNumber.ToString();
                                }
                                Row.Cells[this.ColumnTagInfoComments.Index].Value = objID3v1.MainTag.Comment;
                            }
                            else
                            {
                                Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = _ErrorMessage;
                            }
                        }
                        // The combined label is written once, for example "ID3v1.1 ID3v2.4" when
                        // both families read cleanly.
                        Row.Cells[this.ColumnTagInfoTags.Index].Value = strTags;
                        #endregion
                        break;
                    #endregion
                    #region MPEG4
                    case ".m4a":
                    case ".m4v":
                    case ".mp4":
                        // The MP4 family is parsed into the Moov structure, which holds the tracks
                        // and the metadata used below. The extra false argument is passed to the
                        // constructor as given.
                        var objMPEG4 = new weldaniaFormats.MPEG4(prmFileInfo.FullName, false, out _ErrorMessage);
                        if (_ErrorMessage == String.Empty)
                        {
                            // boNull merges two conditions: no Moov at all, or a Moov with zero
                            // tracks. In both cases the case reports "objMPEG4.Moov is null", so
                            // that text also covers an empty track list.
                            bool boNull;
                            if (objMPEG4.Moov != null)
                            {
                                boNull = (objMPEG4.Moov.Tracks.Count <= 0);
                            }
                            else
                            {
                                boNull = true;
                            }
                            if (!boNull)
                            {
                                // Tracks are scanned in order. The first track whose first sample
                                // description is an audio codec fills the stream columns, and the
                                // break after the switch stops the scan there. Later audio tracks
                                // and codecs after index 0 are never looked at. Tracks without
                                // Stsd or without codecs are skipped.
                                foreach (var item in objMPEG4.Moov.Tracks)
                                {
                                    if (item.Stsd != null)
                                    {
                                        if (item.Stsd.Codecs.Count > 0)
                                        {
                                            if (item.Stsd.Codecs[0].CodecType == zalreZo.MPEG4Properties.CodecTypes.Audio)
                                            {
                                                // Channels and sample rate need the audio sample
                                                // entry. Duration also needs the track's Mdhd, so a
                                                // track without it leaves duration blank even when
                                                // the other two are shown.
                                                if (item.Stsd.Codecs[0].AudioSampleEntry != null)
                                                {
                                                    Row.Cells[this.ColumnAudioInfoChannels.Index].Value = item.Stsd.Codecs[0].AudioSampleEntry.ChannelMode;
                                                    Row.Cells[this.ColumnAudioInfoFrequency.Index].Value = String.Format("{0} Hz", item.Stsd.Codecs[0].AudioSampleEntry.SampleRate);
                                                    if (item.Mdhd != null)
                                                    {
                                                        Row.Cells[this.ColumnAudioInfoDuration.Index].Value = Methods.TimeSpanToString(item.Mdhd.Duration);
                                                    }
                                                }
                                                // BoxType picks the description and the source of
                                                // the bitrate. An unknown type shows "Codec: "
                                                // followed by the type string, with no bitrate.
                                                switch (item.Stsd.Codecs[0].BoxType)
                                                {
                                                    case "mp4a":
                                                        Row.Cells[this.ColumnAudioInfoDescription.Index].Value = "MPEG 4 AAC";
                                                        if (item.Stsd.Codecs[0].Esds != null)
                                                        {
                                                            // For mp4a, AvgBitrate is preferred. When it is 0,
                                                            // MaxBitrate is used, and when both are 0 the
                                                            // bitrate cell stays blank. Example: Avg 0 and Max
                                                            // 256 gives "256 kbps".
                                                            if (item.Stsd.Codecs[0].Esds.AvgBitrate != 0)
                                                            {
                                                                Row.Cells[this.ColumnAudioInfoBitrate.Index].Value = String.Format("{0} kbps", item.Stsd.Codecs[0].Esds.AvgBitrate);
                                                            }
                                                            else
                                                            {
                                                                if (item.Stsd.Codecs[0].Esds.MaxBitrate != 0)
                                                                {
                                                                    Row.Cells[this.ColumnAudioInfoBitrate.Index].Value = String.Format("{0} kbps", item.Stsd.Codecs[0].Esds.MaxBitrate);
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    case "alac":
                                                        Row.Cells[this.ColumnAudioInfoDescription.Index].Value = "APPLE ALAC";
                                                        // For alac the bitrate comes from the Alac entry
                                                        // when present. Without it only the description
                                                        // "APPLE ALAC" is shown.
                                                        if (item.Stsd.Codecs[0].Alac != null)
                                                        {
                                                            Row.Cells[this.ColumnAudioInfoBitrate.Index].Value = String.Format("{0} kbps", item.Stsd.Codecs[0].Alac.Bitrate);
                                                        }
                                                        break;
                                                    case "ac-3":
                                                        Row.Cells[this.ColumnAudioInfoDescription.Index].Value = "AC-3 Audio";
                                                        // For ac-3, Dac3 is tried first and then Dec3. With
                                                        // neither present the description is set but no
                                                        // bitrate is shown.
                                                        if (item.Stsd.Codecs[0].Dac3 != null)
                                                        {
                                                            Row.Cells[this.ColumnAudioInfoBitrate.Index].Value = String.Format("{0} kbps", item.Stsd.Codecs[0].Dac3.Bitrate);
                                                        }
                                                        else
                                                        {
                                                            if (item.Stsd.Codecs[0].Dec3 != null)
                                                            {
                                                                Row.Cells[this.ColumnAudioInfoBitrate.Index].Value = String.Format("{0} kbps", item.Stsd.Codecs[0].Dec3.Bitrate);
                                                            }
                                                        }
                                                        break;
                                                    default:
                                                        Row.Cells[this.ColumnAudioInfoDescription.Index].Value = String.Format("Codec: {0}", item.Stsd.Codecs[0].BoxType);
                                                        break;
                                                }
                                                // This break leaves the foreach after the first
                                                // audio track. The breaks inside the switch above
                                                // only end the switch.
                                                break;
                                            }
                                        }
                                    }
                                }
                                // Metadata is optional. Without Meta or its Ilst child the tag
                                // columns stay blank and the status is not changed. With Ilst the
                                // Tags label is "iTunes".
                                if (objMPEG4.Moov.Meta != null)
                                {
                                    if (objMPEG4.Moov.Meta.Ilst != null)
                                    {
                                        Row.Cells[this.ColumnTagInfoTags.Index].Value = "iTunes";
                                        Row.Cells[this.ColumnTagInfoArtist.Index].Value = objMPEG4.Moov.Meta.Ilst.Artist;
                                        Row.Cells[this.ColumnTagInfoTitle.Index].Value = objMPEG4.Moov.Meta.Ilst.Title;
                                        Row.Cells[this.ColumnTagInfoAlbum.Index].Value = objMPEG4.Moov.Meta.Ilst.Album;
                                        Row.Cells[this.ColumnTagInfoGenre.Index].Value = objMPEG4.Moov.Meta.Ilst.Genre;
                                        Row.Cells[this.ColumnTagInfoYear.Index].Value = objMPEG4.Moov.Meta.Ilst.Year;
                                        // Track and disc are numbers here, not strings. A positive
                                        // total gives "n/total", otherwise a positive number alone
                                        // is shown, and 0 leaves the cell blank. Example:
                                        // TrackNumber 3 and TotalTracks 0 gives "3".
                                        if (objMPEG4.Moov.Meta.Ilst.TotalTracks > 0)
                                        {
                                            Row.Cells[this.ColumnTagInfoTrack.Index].Value = String.Format("{0}/{1}", objMPEG4.Moov.Meta.Ilst.TrackNumber, objMPEG4.Moov.Meta.Ilst.TotalTracks);
                                        }
                                        else
                                        {
                                            if (objMPEG4.Moov.Meta.Ilst.TrackNumber > 0)
                                            {
                                                Row.Cells[this.ColumnTagInfoTrack.Index].Value = String.Format("{0}", objMPEG4.Moov.Meta.Ilst.TrackNumber);
                                            }
                                        }
                                        // The disc follows the track rule: Disc 1 with TotalDiscs
                                        // 2 gives "1/2", and Disc 0 with TotalDiscs 0 leaves the
                                        // cell unset.
                                        if (objMPEG4.Moov.Meta.Ilst.TotalDiscs > 0)
                                        {
                                            Row.Cells[this.ColumnTagInfoDisc.Index].Value = String.Format("{0}/{1}", objMPEG4.Moov.Meta.Ilst.Disc, objMPEG4.Moov.Meta.Ilst.TotalDiscs);
                                        }
                                        else
                                        {
                                            if (objMPEG4.Moov.Meta.Ilst.Disc > 0)
                                            {
                                                Row.Cells[this.ColumnTagInfoDisc.Index].Value = String.Format("{0}", objMPEG4.Moov.Meta.Ilst.Disc);
                                            }
                                        }
                                        // Artwork is true when an ArtworkImage object exists and
                                        // false otherwise.
                                        if (objMPEG4.Moov.Meta.Ilst.ArtworkImage != null)
                                        {
                                            Row.Cells[this.ColumnTagInfoArtwork.Index].Value = true;
                                        }
                                        else
                                        {
                                            Row.Cells[this.ColumnTagInfoArtwork.Index].Value = false;
                                        }
                                        // BPM is shown only when positive, so a stored 0 leaves
                                        // the cell blank instead of showing "0".
                                        if (objMPEG4.Moov.Meta.Ilst.BPM > 0)
                                        {
                                            Row.Cells[this.ColumnTagInfoBPM.Index].Value = String.Format("{0}", objMPEG4.Moov.Meta.Ilst.BPM);
                                        }
                                        Row.Cells[this.ColumnTagInfoAlbumArtist.Index].Value = objMPEG4.Moov.Meta.Ilst.AlbumArtist;
                                        Row.Cells[this.ColumnTagInfoOriginalArtist.Index].Value = objMPEG4.Moov.Meta.Ilst.OriginalArtist;
                                        Row.Cells[this.ColumnTagInfoComposer.Index].Value = objMPEG4.Moov.Meta.Ilst.Composer;
                                        Row.Cells[this.ColumnTagInfoPublisher.Index].Value = objMPEG4.Moov.Meta.Ilst.Publisher;
                                        Row.Cells[this.ColumnTagInfoURL.Index].Value = objMPEG4.Moov.Meta.Ilst.URL;
                                        Row.Cells[this.ColumnTagInfoCopyright.Index].Value = objMPEG4.Moov.Meta.Ilst.Copyright;
                                        Row.Cells[this.ColumnTagInfoEncoded.Index].Value = objMPEG4.Moov.Meta.Ilst.Encoded;
                                        Row.Cells[this.ColumnTagInfoComments.Index].Value = objMPEG4.Moov.Meta.Ilst.Comments;
                                    }
                                }
                            }
                            else 
                            {
                                // This text also appears when Moov exists but has no tracks,
                                // because boNull merges both cases.
                                Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = "objMPEG4.Moov is null";
                            }
                        }
                        else
                        {
                            Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = _ErrorMessage;
                        }
                        break;
                    case ".3gp":
                    case ".3g2":
                        // objMPEG4 is assigned without var because its declaration in the .m4a
                        // case is in scope for the whole switch block.
                        objMPEG4 = new weldaniaFormats.MPEG4(prmFileInfo.FullName, false, out _ErrorMessage);
                        if (_ErrorMessage == String.Empty)
                        {
                            bool boNull;
                            if (objMPEG4.Moov != null)
                            {
                                boNull = (objMPEG4.Moov.Tracks.Count <= 0);
                            }
                            else
                            {
                                boNull = true;
                            }
                            if (!boNull)
                            {
                                // The audio-track search is the same as in the .m4a case, but no
                                // metadata is read afterwards, so the tag columns and Tags label
                                // stay blank for 3GP and 3G2 files.
                                foreach (var item in objMPEG4.Moov.Tracks)
                                {
                                    if (item.Stsd != null)
                                    {
                                        if (item.Stsd.Codecs.Count > 0)
                                        {
                                            if (item.Stsd.Codecs[0].CodecType == zalreZo.MPEG4Properties.CodecTypes.Audio)
                                            {
                                                if (item.Stsd.Codecs[0].AudioSampleEntry != null)
                                                {
                                                    Row.Cells[this.ColumnAudioInfoChannels.Index].Value = item.Stsd.Codecs[0].AudioSampleEntry.ChannelMode;
                                                    Row.Cells[this.ColumnAudioInfoFrequency.Index].Value = String.Format("{0} Hz", item.Stsd.Codecs[0].AudioSampleEntry.SampleRate);
                                                    if (item.Mdhd != null)
                                                    {
                                                        Row.Cells[this.ColumnAudioInfoDuration.Index].Value = Methods.TimeSpanToString(item.Mdhd.Duration);
                                                    }
                                                }
                                                // This switch maps the sample description box type
                                                // to a display name, and unlisted types show "Codec:
                                                // " plus the type. No bitrate is read for these
                                                // files.
                                                switch (item.Stsd.Codecs[0].BoxType)
                                                {
                                                    case "samr":
                                                        Row.Cells[this.ColumnAudioInfoDescription.Index].Value = "AMR-NB";
                                                        break;
                                                    case "sawb":
                                                        Row.Cells[this.ColumnAudioInfoDescription.Index].Value = "AMR-WB";
                                                        break;
                                                    case "sawp":
                                                        Row.Cells[this.ColumnAudioInfoDescription.Index].Value = "AMR-WB+";
                                                        break;
                                                    case "mp4a":
                                                        Row.Cells[this.ColumnAudioInfoDescription.Index].Value = "MPEG 4 AAC";
                                                        break;
                                                    case "sevc":
                                                        Row.Cells[this.ColumnAudioInfoDescription.Index].Value = "EVRC Voice";
                                                        break;
                                                    case "sqcp":
                                                        Row.Cells[this.ColumnAudioInfoDescription.Index].Value = "13K Voice";
                                                        break;
                                                    case "ssmv":
                                                        Row.Cells[this.ColumnAudioInfoDescription.Index].Value = "SMV Voice";
                                                        break;
                                                    default:
                                                        Row.Cells[this.ColumnAudioInfoDescription.Index].Value = String.Format("Codec: {0}", item.Stsd.Codecs[0].BoxType);
                                                        break;
                                                }
                                                // This break stops the track loop at the first audio
                                                // track. Without it a later audio track would
                                                // overwrite these columns.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = "objMPEG4.Moov is null";
                            }
                        }
                        else
                        {
                            Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = _ErrorMessage;
                        }
                        break;
                    #endregion
                    #region FLV
                    case ".flv":
                        // For Flash Video the description is set as soon as the parse succeeds,
                        // before FLVInfo is checked, so a file with a null FLVInfo still shows
                        // "Flash Video".
                        var objFLV = new weldaniaFormats.FLV(prmFileInfo.FullName, out _ErrorMessage);
                        if (_ErrorMessage == String.Empty)
                        {
                            Row.Cells[this.ColumnAudioInfoDescription.Index].Value = String.Format("Flash Video");
                            if (objFLV.FLVInfo != null)
                            {
                                // Bitrate and sample rate are shown only when non-zero. Duration
                                // is written whenever FLVInfo exists.
                                if (objFLV.FLVInfo.Bitrate != 0)
                                {
                                    Row.Cells[this.ColumnAudioInfoBitrate.Index].Value = String.Format("{0} kbps", objFLV.FLVInfo.Bitrate);
                                }
                                if (objFLV.FLVInfo.SampleRate != 0)
                                {
                                    Row.Cells[this.ColumnAudioInfoFrequency.Index].Value = String.Format("{0} Hz", objFLV.FLVInfo.SampleRate);
                                }
                                Row.Cells[this.ColumnAudioInfoDuration.Index].Value = Methods.TimeSpanToString(objFLV.FLVInfo.Duration);
                            }
                            else
                            {
                                Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = "objFLV.FLVInfo is null";
                            }
                        }
                        else
                        {
                            Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = _ErrorMessage;
                        }
                        break;
                    case ".swf":
                        // SWF files are not opened. Only the description is set, and the status
                        // stays "OK".
                        Row.Cells[this.ColumnAudioInfoDescription.Index].Value = String.Format("SWF");
                        break;
                    #endregion
                    #region MPC
                    case ".mpc":
                    case ".mp+":
                    case ".mpp":
                        // Musepack stream properties are read here, and the bitrate is shown only
                        // above 0. The description appends Version through ToString, so a Version
                        // of 8 gives "MusePack 8".
                        var objMPC = new weldaniaFormats.MPC(prmFileInfo.FullName, out _ErrorMessage);
                        if (_ErrorMessage == String.Empty)
                        {
                            if (objMPC != null)
                            {
                                if (objMPC.Bitrate > 0)
                                {
                                    Row.Cells[this.ColumnAudioInfoBitrate.Index].Value = String.Format("{0} kbps", objMPC.Bitrate);
                                }
                                Row.Cells[this.ColumnAudioInfoChannels.Index].Value = objMPC.Channels;
                                Row.Cells[this.ColumnAudioInfoFrequency.Index].Value = String.Format("{0} Hz", objMPC.SampleFrequency);
                                Row.Cells[this.ColumnAudioInfoDuration.Index].Value = Methods.TimeSpanToString(objMPC.Duration);
                                Row.Cells[this.ColumnAudioInfoDescription.Index].Value = String.Format("MusePack {0}", objMPC.Version.ToString());
                            }
                            else
                            {
                                Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = "Error: objMPC object is null;";
                            }
                        }
                        else
                        {
                            Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = _ErrorMessage;
                        }
                        // The APE tag read follows whatever the stream result was. On failure its
                        // message is appended to the status instead of replacing it, so a clean
                        // stream parse followed by a failed APE read shows "OK" directly followed
                        // by the message.
                        var objAPEMPC = new weldaniaTags.APE(prmFileInfo.FullName, out _ErrorMessage);
                        if (_ErrorMessage == String.Empty)
                        {
                            if (objAPEMPC.TagInfo != null)
                            {
                                // The Tags label starts as "APEv" plus the version and a trailing
                                // space. An ID3v1 label appended below then reads, for example,
                                // "APEv2 ID3v1.1 " for a Version of 2 and a Minor of 1.
                                Row.Cells[this.ColumnTagInfoTags.Index].Value = String.Format("APEv{0} ", objAPEMPC.Version);
                                if (objAPEMPC.TagInfo.Artists.Count > 0)
                                {
                                    if (objAPEMPC.TagInfo.Artists.Count > 1)
                                    {
                                        Row.Cells[this.ColumnTagInfoArtist.Index].Value += String.Format("{0};", Methods.StringListToString(objAPEMPC.TagInfo.Artists));
                                    }
                                    else
                                    {
                                        Row.Cells[this.ColumnTagInfoArtist.Index].Value = String.Format("{0}", objAPEMPC.TagInfo.Artists[0]);
                                    }
                                }
                                // Single-value text fields are written only when neither null nor
                                // empty, so an absent field leaves the cell as it was.
                                if (objAPEMPC.TagInfo.Title != null && objAPEMPC.TagInfo.Title != String.Empty)
                                {
                                    Row.Cells[this.ColumnTagInfoTitle.Index].Value = objAPEMPC.TagInfo.Title;
                                }
                                if (objAPEMPC.TagInfo.Album != null && objAPEMPC.TagInfo.Album != String.Empty)
                                {
                                    Row.Cells[this.ColumnTagInfoAlbum.Index].Value = objAPEMPC.TagInfo.Album;
                                }
                                if (objAPEMPC.TagInfo.BPM != null && objAPEMPC.TagInfo.BPM != String.Empty)
                                {
                                    Row.Cells[this.ColumnTagInfoBPM.Index].Value = objAPEMPC.TagInfo.BPM;
                                }
                                if (objAPEMPC.TagInfo.Comments.Count > 0)
                                {
                                    if (objAPEMPC.TagInfo.Comments.Count > 1)
                                    {
                                        Row.Cells[this.ColumnTagInfoComments.Index].Value += String.Format("{0};", Methods.StringListToString(objAPEMPC.TagInfo.Comments));
                                    }
                                    else
                                    {
                                        Row.Cells[this.ColumnTagInfoComments.Index].Value = objAPEMPC.TagInfo.Comments[0];
                                    }
                                }
                                // The track needs both number and total non-zero for "n/total".
                                // Otherwise a non-zero number alone is shown. Example: 4 and 0
                                // gives "4", and 0 and 10 gives nothing.
                                if (objAPEMPC.TagInfo.TrackNumber != 0 && objAPEMPC.TagInfo.TotalTracks != 0)
                                {
                                    Row.Cells[this.ColumnTagInfoTrack.Index].Value = String.Format("{0}/{1}", objAPEMPC.TagInfo.TrackNumber, objAPEMPC.TagInfo.TotalTracks);
                                }
                                else
                                {
                                    if (objAPEMPC.TagInfo.TrackNumber != 0)
                                    {
                                        Row.Cells[this.ColumnTagInfoTrack.Index].Value = String.Format("{0}", objAPEMPC.TagInfo.TrackNumber);
                                    }
                                }
                                // The disc uses the same pairing, but its fallback tests Disc > 0
                                // instead of != 0, so only a positive disc is shown alone.
                                if (objAPEMPC.TagInfo.Disc != 0 && objAPEMPC.TagInfo.TotalDiscs != 0)
                                {
                                    Row.Cells[this.ColumnTagInfoDisc.Index].Value = String.Format("{0}/{1}", objAPEMPC.TagInfo.Disc, objAPEMPC.TagInfo.TotalDiscs);
                                }
                                else
                                {
                                    if (objAPEMPC.TagInfo.Disc > 0)
                                    {
                                        Row.Cells[this.ColumnTagInfoDisc.Index].Value = String.Format("{0}", objAPEMPC.TagInfo.Disc);
                                    }
                                }
                                if (objAPEMPC.TagInfo.Genres.Count > 0)
                                {
                                    if (objAPEMPC.TagInfo.Genres.Count > 1)
                                    {
                                        Row.Cells[this.ColumnTagInfoGenre.Index].Value += String.Format("{0};", Methods.StringListToString(objAPEMPC.TagInfo.Genres));
                                    }
                                    else
                                    {
                                        Row.Cells[this.ColumnTagInfoGenre.Index].Value = String.Format("{0}", objAPEMPC.TagInfo.Genres[0]);
                                    }
                                }
                                if (objAPEMPC.TagInfo.Composers.Count > 0)
                                {
                                    if (objAPEMPC.TagInfo.Composers.Count > 1)
                                    {
                                        Row.Cells[this.ColumnTagInfoComposer.Index].Value += String.Format("{0};", Methods.StringListToString(objAPEMPC.TagInfo.Composers));
                                    }
                                    else
                                    {
                                        Row.Cells[this.ColumnTagInfoComposer.Index].Value = objAPEMPC.TagInfo.Composers[0];
                                    }
                                }
                                if (objAPEMPC.TagInfo.Publisher != null && objAPEMPC.TagInfo.Publisher != String.Empty)
                                {
                                    Row.Cells[this.ColumnTagInfoPublisher.Index].Value = objAPEMPC.TagInfo.Publisher;
                                }
                                if (objAPEMPC.TagInfo.Copyrights.Count > 0)
                                {
                                    if (objAPEMPC.TagInfo.Copyrights.Count > 1)
                                    {
                                        Row.Cells[this.ColumnTagInfoCopyright.Index].Value += String.Format("{0};", Methods.StringListToString(objAPEMPC.TagInfo.Copyrights));
                                    }
                                    else
                                    {
                                        Row.Cells[this.ColumnTagInfoCopyright.Index].Value = objAPEMPC.TagInfo.Copyrights[0];
                                    }
                                }
                                if (objAPEMPC.TagInfo.Year != null && objAPEMPC.TagInfo.Year != String.Empty)
                                {
                                    Row.Cells[this.ColumnTagInfoYear.Index].Value = objAPEMPC.TagInfo.Year;
                                }
                                // Artwork becomes true at the first non-null cover. If none is
                                // found the cell is not set to false, which differs from the ID3v2
                                // and Vorbis paths.
                                if (objAPEMPC.TagInfo.Covers.Count > 0)
                                {
                                    foreach (var item in objAPEMPC.TagInfo.Covers)
                                    {
                                        if (item != null)
                                        {
                                            Row.Cells[this.ColumnTagInfoArtwork.Index].Value = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            Row.Cells[this.ColumnSoftwareInfoInput.Index].Value += _ErrorMessage;
                        }
                        // ID3v1 is read here only when HasTag returns exactly 128, a narrower test
                        // than the > 0 used in the MPEG and AAC cases. Its label is appended to
                        // the Tags cell after any APE label.
                        if (weldaniaTags.ID3v1.HasTag(prmFileInfo.FullName) == 128)
                        {
                            objID3v1 = new weldaniaTags.ID3v1(prmFileInfo.FullName, out _ErrorMessage);
                            if (_ErrorMessage == String.Empty)
                            {
                                // The version is checked for null before the label is built, and
                                // the ID3v1 fields fill the columns only when the APE reader has
                                // no TagInfo, so APE values take precedence.
                                if (objID3v1.Version != null)
                                {
                                    Row.Cells[this.ColumnTagInfoTags.Index].Value += String.Format("ID3v1.{0} ", objID3v1.Version.Minor);
                                    if (objAPEMPC.TagInfo == null)
                                    {
                                        Row.Cells[this.ColumnTagInfoArtist.Index].Value = objID3v1.MainTag.Artist;
                                        Row.Cells[this.ColumnTagInfoTitle.Index].Value = objID3v1.MainTag.Title;
                                        Row.Cells[this.ColumnTagInfoAlbum.Index].Value = objID3v1.MainTag.Album;
                                        Row.Cells[this.ColumnTagInfoGenre.Index].Value = objID3v1.MainTag.GenreString;
                                        Row.Cells[this.ColumnTagInfoYear.Index].Value = objID3v1.MainTag.Year;
                                        if (objID3v1.MainTag.TrackNumber > 0)
                                        {
                                            Row.Cells[this.ColumnTagInfoTrack.Index].Value = objID3v1.MainTag.TrackNumber.ToString();
                                        }
                                        Row.Cells[this.ColumnTagInfoComments.Index].Value = objID3v1.MainTag.Comment;
                                    }
                                }
                            }
                            else
                            {
                                // Like the APE failure above, an ID3v1 failure is appended to the
                                // status instead of replacing it.
                                Row.Cells[this.ColumnSoftwareInfoInput.Index].Value += _ErrorMessage;
                            }
                        }
                        break;
                    #endregion
                    #region FLAC
                    case ".flac":
                        // For FLAC, StreamInfo gives the stream columns and the fixed description
                        // "FLAC". Tags come from the Vorbis comment block under the label "Flac
                        // Comments".
                        var objFLAC = new weldaniaFormats.FLAC(prmFileInfo.FullName, false, out _ErrorMessage);
                        if (_ErrorMessage == String.Empty)
                        {
                            if (objFLAC.StreamInfo != null)
                            {
                                Row.Cells[this.ColumnAudioInfoBitrate.Index].Value = String.Format("{0} kbps", objFLAC.StreamInfo.Bitrate);
                                Row.Cells[this.ColumnAudioInfoChannels.Index].Value = objFLAC.StreamInfo.ChannelMode;
                                Row.Cells[this.ColumnAudioInfoFrequency.Index].Value = String.Format("{0} Hz", objFLAC.StreamInfo.SampleRate);
                                Row.Cells[this.ColumnAudioInfoDuration.Index].Value = Methods.TimeSpanToString(objFLAC.StreamInfo.Duration);
                                Row.Cells[this.ColumnAudioInfoDescription.Index].Value = "FLAC";
                            }
                            else
                            {
                                Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = "objFLAC.StreamInfo is NULL";
                            }
                        }
                        else
                        {
                            Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = _ErrorMessage;
                        }
                        // The comment block is read whatever the parse result was. When it is null
                        // it replaces the status, hiding any earlier parse message.
                        if (objFLAC.VorbisComments != null)
                        {
                            Row.Cells[this.ColumnTagInfoTags.Index].Value = "Flac Comments";
                            Row.Cells[this.ColumnTagInfoArtist.Index].Value = objFLAC.VorbisComments.Artist;
                            Row.Cells[this.ColumnTagInfoTitle.Index].Value = objFLAC.VorbisComments.Title;
                            Row.Cells[this.ColumnTagInfoAlbum.Index].Value = objFLAC.VorbisComments.Album;
                            Row.Cells[this.ColumnTagInfoGenre.Index].Value = objFLAC.VorbisComments.Genre;
                            Row.Cells[this.ColumnTagInfoYear.Index].Value = objFLAC.VorbisComments.Date;
                            // The rating text goes through int.Parse as in the Ogg case. Text that
                            // is not a number throws to the catch, and the fields after this line
                            // stay blank.
                            Row.Cells[this.ColumnTagInfoRating.Index].Value = Methods.RatingToStars(int.Parse(objFLAC.VorbisComments.Rating));
                            if (objFLAC.VorbisComments.TotalTracks != String.Empty)
                            {
                                Row.Cells[this.ColumnTagInfoTrack.Index].Value = String.Format("{0}/{1}", objFLAC.VorbisComments.TrackNumber, objFLAC.VorbisComments.TotalTracks);
                            }
                            else
                            {
                                Row.Cells[this.ColumnTagInfoTrack.Index].Value = objFLAC.VorbisComments.TrackNumber;
                            }
                            if (objFLAC.VorbisComments.TotalDiscs != String.Empty)
                            {
                                Row.Cells[this.ColumnTagInfoDisc.Index].Value = String.Format("{0}/{1}", objFLAC.VorbisComments.Disc, objFLAC.VorbisComments.TotalDiscs);
                            }
                            else
                            {
                                Row.Cells[this.ColumnTagInfoDisc.Index].Value = objFLAC.VorbisComments.Disc;
                            }
                            // Artwork is taken from the FLAC object's Pictures list, not from the
                            // comment block as in the Ogg case.
                            if (objFLAC.Pictures.Count > 0)
                            {
                                Row.Cells[this.ColumnTagInfoArtwork.Index].Value = true;
                            }
                            else
                            {
                                Row.Cells[this.ColumnTagInfoArtwork.Index].Value = false;
                            }
                            Row.Cells[this.ColumnTagInfoBPM.Index].Value = objFLAC.VorbisComments.BPM;
                            Row.Cells[this.ColumnTagInfoAlbumArtist.Index].Value = objFLAC.VorbisComments.AlbumArtist;
                            Row.Cells[this.ColumnTagInfoOriginalArtist.Index].Value = objFLAC.VorbisComments.OriginalArtist;
                            Row.Cells[this.ColumnTagInfoComposer.Index].Value = objFLAC.VorbisComments.Composer;
                            Row.Cells[this.ColumnTagInfoPublisher.Index].Value = objFLAC.VorbisComments.Publisher;
                            Row.Cells[this.ColumnTagInfoURL.Index].Value = objFLAC.VorbisComments.URL;
                            Row.Cells[this.ColumnTagInfoCopyright.Index].Value = objFLAC.VorbisComments.Copyright;
                            Row.Cells[this.ColumnTagInfoEncoded.Index].Value = objFLAC.VorbisComments.Encoded;
                            Row.Cells[this.ColumnTagInfoComments.Index].Value = objFLAC.VorbisComments.Comment;
                        }
                        else
                        {
                            Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = "objFLAC.VorbisComments is NULL";
                        }
                        break;
                    #endregion
                    #region Wavpack
                    case ".wv":
                        // For WavPack every stream value is guarded: duration only above 0
                        // seconds, bitrate only above 0, and channels, rate and description only
                        // when Flags exists. A clean parse with none of these leaves the stream
                        // columns blank and the status "OK".
                        var objWV = new weldaniaFormats.WV(prmFileInfo.FullName, out _ErrorMessage);
                        if (_ErrorMessage == String.Empty)
                        {
                            if (objWV.Duration.TotalSeconds > 0)
                            {
                                Row.Cells[this.ColumnAudioInfoDuration.Index].Value = Methods.TimeSpanToString(objWV.Duration);
                            }
                            if (objWV.Bitrate > 0)
                            {
                                Row.Cells[this.ColumnAudioInfoBitrate.Index].Value = String.Format("{0} kbps", objWV.Bitrate);
                            }
                            if (objWV.Flags != null)
                            {
                                Row.Cells[this.ColumnAudioInfoChannels.Index].Value = objWV.Flags.Channels;
                                Row.Cells[this.ColumnAudioInfoFrequency.Index].Value = String.Format("{0} Hz", objWV.Flags.SamplingRate);
                                Row.Cells[this.ColumnAudioInfoDescription.Index].Value = objWV.Flags.Description;
                            }
                        }
                        else
                        {
                            Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = _ErrorMessage;
                        }
                        // APE handling is the same as in the Musepack case: values are taken only
                        // from a non-null TagInfo, lists are joined, and a failure is appended to
                        // the status.
                        var objAPEWV = new weldaniaTags.APE(prmFileInfo.FullName, out _ErrorMessage);
                        if (_ErrorMessage == String.Empty)
                        {
                            if (objAPEWV.TagInfo != null)
                            {
                                Row.Cells[this.ColumnTagInfoTags.Index].Value = String.Format("APEv{0} ", objAPEWV.Version);
                                if (objAPEWV.TagInfo.Artists.Count > 0)
                                {
                                    if (objAPEWV.TagInfo.Artists.Count > 1)
                                    {
                                        // With several artists the joined list plus ";" is
                                        // appended. A single artist is assigned through
                                        // String.Format, which produces the same text as the
                                        // entry.
                                        Row.Cells[this.ColumnTagInfoArtist.Index].Value += String.Format("{0};", Methods.StringListToString(objAPEWV.TagInfo.Artists));
                                    }
                                    else
                                    {
                                        Row.Cells[this.ColumnTagInfoArtist.Index].Value = String.Format("{0}", objAPEWV.TagInfo.Artists[0]);
                                    }
                                }
                                if (objAPEWV.TagInfo.Title != null && objAPEWV.TagInfo.Title != String.Empty)
                                {
                                    Row.Cells[this.ColumnTagInfoTitle.Index].Value = objAPEWV.TagInfo.Title;
                                }
                                if (objAPEWV.TagInfo.Album != null && objAPEWV.TagInfo.Album != String.Empty)
                                {
                                    Row.Cells[this.ColumnTagInfoAlbum.Index].Value = objAPEWV.TagInfo.Album;
                                }
                                if (objAPEWV.TagInfo.BPM != null && objAPEWV.TagInfo.BPM != String.Empty)
                                {
                                    Row.Cells[this.ColumnTagInfoBPM.Index].Value = objAPEWV.TagInfo.BPM;
                                }
                                if (objAPEWV.TagInfo.Comments.Count > 0)
                                {
                                    if (objAPEWV.TagInfo.Comments.Count > 1)
                                    {
                                        Row.Cells[this.ColumnTagInfoComments.Index].Value += String.Format("{0};", Methods.StringListToString(objAPEWV.TagInfo.Comments));
                                    }
                                    else
                                    {
                                        Row.Cells[this.ColumnTagInfoComments.Index].Value = objAPEWV.TagInfo.Comments[0];
                                    }
                                }
                                // As before, the track shows "n/total" only when both values are
                                // non-zero and otherwise a lone non-zero number.
                                if (objAPEWV.TagInfo.TrackNumber != 0 && objAPEWV.TagInfo.TotalTracks != 0)
                                {
                                    Row.Cells[this.ColumnTagInfoTrack.Index].Value = String.Format("{0}/{1}", objAPEWV.TagInfo.TrackNumber, objAPEWV.TagInfo.TotalTracks);
                                }
                                else
                                {
                                    if (objAPEWV.TagInfo.TrackNumber != 0)
                                    {
                                        Row.Cells[this.ColumnTagInfoTrack.Index].Value = String.Format("{0}", objAPEWV.TagInfo.TrackNumber);
                                    }
                                }
                                if (objAPEWV.TagInfo.Disc != 0 && objAPEWV.TagInfo.TotalDiscs != 0)
                                {
                                    Row.Cells[this.ColumnTagInfoDisc.Index].Value = String.Format("{0}/{1}", objAPEWV.TagInfo.Disc, objAPEWV.TagInfo.TotalDiscs);
                                }
                                else
                                {
                                    if (objAPEWV.TagInfo.Disc > 0)
                                    {
                                        Row.Cells[this.ColumnTagInfoDisc.Index].Value = String.Format("{0}", objAPEWV.TagInfo.Disc);
                                    }
                                }
                                if (objAPEWV.TagInfo.Genres.Count > 0)
                                {
                                    if (objAPEWV.TagInfo.Genres.Count > 1)
                                    {
                                        Row.Cells[this.ColumnTagInfoGenre.Index].Value += String.Format("{0};", Methods.StringListToString(objAPEWV.TagInfo.Genres));
                                    }
                                    else
                                    {
                                        Row.Cells[this.ColumnTagInfoGenre.Index].Value = String.Format("{0}", objAPEWV.TagInfo.Genres[0]);
                                    }
                                }
                                if (objAPEWV.TagInfo.Composers.Count > 0)
                                {
                                    if (objAPEWV.TagInfo.Composers.Count > 1)
                                    {
                                        Row.Cells[this.ColumnTagInfoComposer.Index].Value += String.Format("{0};", Methods.StringListToString(objAPEWV.TagInfo.Composers));
                                    }
                                    else
                                    {
                                        Row.Cells[this.ColumnTagInfoComposer.Index].Value = objAPEWV.TagInfo.Composers[0];
                                    }
                                }
                                if (objAPEWV.TagInfo.Publisher != null && objAPEWV.TagInfo.Publisher != String.Empty)
                                {
                                    Row.Cells[this.ColumnTagInfoPublisher.Index].Value = objAPEWV.TagInfo.Publisher;
                                }
                                if (objAPEWV.TagInfo.Copyrights.Count > 0)
                                {
                                    if (objAPEWV.TagInfo.Copyrights.Count > 1)
                                    {
                                        Row.Cells[this.ColumnTagInfoCopyright.Index].Value += String.Format("{0};", Methods.StringListToString(objAPEWV.TagInfo.Copyrights));
                                    }
                                    else
                                    {
                                        Row.Cells[this.ColumnTagInfoCopyright.Index].Value = objAPEWV.TagInfo.Copyrights[0];
                                    }
                                }
                                if (objAPEWV.TagInfo.Year != null && objAPEWV.TagInfo.Year != String.Empty)
                                {
                                    Row.Cells[this.ColumnTagInfoYear.Index].Value = objAPEWV.TagInfo.Year;
                                }
                                if (objAPEWV.TagInfo.Covers.Count > 0)
                                {
                                    foreach (var item in objAPEWV.TagInfo.Covers)
                                    {
                                        if (item != null)
                                        {
                                            Row.Cells[this.ColumnTagInfoArtwork.Index].Value = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            Row.Cells[this.ColumnSoftwareInfoInput.Index].Value += _ErrorMessage;
                        }
                        // The ID3v1 block uses the same exact-128 test. Its label goes after the
                        // APE label, and its fields are used only when the APE reader has no
                        // TagInfo.
                        if (weldaniaTags.ID3v1.HasTag(prmFileInfo.FullName) == 128)
                        {
                            objID3v1 = new weldaniaTags.ID3v1(prmFileInfo.FullName, out _ErrorMessage);
                            if (_ErrorMessage == String.Empty)
                            {
                                Row.Cells[this.ColumnTagInfoTags.Index].Value += String.Format("ID3v1.{0} ", objID3v1.Version.Minor);
                                if (objAPEWV.TagInfo == null)
                                {
                                    Row.Cells[this.ColumnTagInfoArtist.Index].Value = objID3v1.MainTag.Artist;
                                    Row.Cells[this.ColumnTagInfoTitle.Index].Value = objID3v1.MainTag.Title;
                                    Row.Cells[this.ColumnTagInfoAlbum.Index].Value = objID3v1.MainTag.Album;
                                    Row.Cells[this.ColumnTagInfoGenre.Index].Value = objID3v1.MainTag.GenreString;
                                    Row.Cells[this.ColumnTagInfoYear.Index].Value = objID3v1.MainTag.Year;
                                    if (objID3v1.MainTag.TrackNumber > 0)
                                    {
                                        Row.Cells[this.ColumnTagInfoTrack.Index].Value = objID3v1.MainTag.TrackNumber.ToString();
                                    }
                                    Row.Cells[this.ColumnTagInfoComments.Index].Value = objID3v1.MainTag.Comment;
                                }
                            }
                            else
                            {
                                Row.Cells[this.ColumnSoftwareInfoInput.Index].Value += _ErrorMessage;
                            }
                        }
                        break;
                    #endregion
                    #region MAC
                    case ".ape":
                        // For Monkey's Audio the stream columns come from the MAC parser, and the
                        // bitrate is shown only above 0. The description is "Monkey's Audio " plus
                        // Version.ToString().
                        var objMAC = new weldaniaFormats.MAC(prmFileInfo.FullName, out _ErrorMessage);
                        if (_ErrorMessage == String.Empty)
                        {
                            if (objMAC != null)
                            {
                                if (objMAC.Bitrate > 0)
                                {
                                    Row.Cells[this.ColumnAudioInfoBitrate.Index].Value = String.Format("{0} kbps", objMAC.Bitrate);
                                }
                                Row.Cells[this.ColumnAudioInfoChannels.Index].Value = objMAC.Channels;
                                Row.Cells[this.ColumnAudioInfoFrequency.Index].Value = String.Format("{0} Hz", objMAC.SampleRate);
                                Row.Cells[this.ColumnAudioInfoDuration.Index].Value = Methods.TimeSpanToString(objMAC.Duration);
                                Row.Cells[this.ColumnAudioInfoDescription.Index].Value = String.Format("Monkey's Audio {0}", objMAC.Version.ToString());
                            }
                            else
                            {
                                Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = "Error: objMAC object is null;";
                            }
                        }
                        else
                        {
                            Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = _ErrorMessage;
                        }
                        // An APE tag is read as in the Musepack and WavPack cases. This case then
                        // also checks ID3v2 and ID3v1, giving three tag families in order of
                        // precedence.
                        var objAPEMAC = new weldaniaTags.APE(prmFileInfo.FullName, out _ErrorMessage);
                        if (_ErrorMessage == String.Empty)
                        {
                            if (objAPEMAC.TagInfo != null)
                            {
                                Row.Cells[this.ColumnTagInfoTags.Index].Value = String.Format("APEv{0} ", objAPEMAC.Version);
                                if (objAPEMAC.TagInfo.Artists.Count > 0)
                                {
                                    if (objAPEMAC.TagInfo.Artists.Count > 1)
                                    {
                                        Row.Cells[this.ColumnTagInfoArtist.Index].Value += String.Format("{0};", Methods.StringListToString(objAPEMAC.TagInfo.Artists));
                                    }
                                    else
                                    {
                                        Row.Cells[this.ColumnTagInfoArtist.Index].Value = String.Format("{0}", objAPEMAC.TagInfo.Artists[0]);
                                    }
                                }
                                if (objAPEMAC.TagInfo.Title != null && objAPEMAC.TagInfo.Title != String.Empty)
                                {
                                    Row.Cells[this.ColumnTagInfoTitle.Index].Value = objAPEMAC.TagInfo.Title;
                                }
                                if (objAPEMAC.TagInfo.Album != null && objAPEMAC.TagInfo.Album != String.Empty)
                                {
                                    Row.Cells[this.ColumnTagInfoAlbum.Index].Value = objAPEMAC.TagInfo.Album;
                                }
                                if (objAPEMAC.TagInfo.BPM != null && objAPEMAC.TagInfo.BPM != String.Empty)
                                {
                                    Row.Cells[this.ColumnTagInfoBPM.Index].Value = objAPEMAC.TagInfo.BPM;
                                }
                                if (objAPEMAC.TagInfo.Comments.Count > 0)
                                {
                                    if (objAPEMAC.TagInfo.Comments.Count > 1)
                                    {
                                        Row.Cells[this.ColumnTagInfoComments.Index].Value += String.Format("{0};", Methods.StringListToString(objAPEMAC.TagInfo.Comments));
                                    }
                                    else
                                    {
                                        Row.Cells[this.ColumnTagInfoComments.Index].Value = objAPEMAC.TagInfo.Comments[0];
                                    }
                                }
                                if (objAPEMAC.TagInfo.TrackNumber != 0 && objAPEMAC.TagInfo.TotalTracks != 0)
                                {
                                    Row.Cells[this.ColumnTagInfoTrack.Index].Value = String.Format("{0}/{1}", objAPEMAC.TagInfo.TrackNumber, objAPEMAC.TagInfo.TotalTracks);
                                }
                                else
                                {
                                    if (objAPEMAC.TagInfo.TrackNumber != 0)
                                    {
                                        Row.Cells[this.ColumnTagInfoTrack.Index].Value = String.Format("{0}", objAPEMAC.TagInfo.TrackNumber);
                                    }
                                }
                                if (objAPEMAC.TagInfo.Disc != 0 && objAPEMAC.TagInfo.TotalDiscs != 0)
                                {
                                    Row.Cells[this.ColumnTagInfoDisc.Index].Value = String.Format("{0}/{1}", objAPEMAC.TagInfo.Disc, objAPEMAC.TagInfo.TotalDiscs);
                                }
                                else
                                {
                                    if (objAPEMAC.TagInfo.Disc > 0)
                                    {
                                        Row.Cells[this.ColumnTagInfoDisc.Index].Value = String.Format("{0}", objAPEMAC.TagInfo.Disc);
                                    }
                                }
                                if (objAPEMAC.TagInfo.Genres.Count > 0)
                                {
                                    if (objAPEMAC.TagInfo.Genres.Count > 1)
                                    {
                                        Row.Cells[this.ColumnTagInfoGenre.Index].Value += String.Format("{0};", Methods.StringListToString(objAPEMAC.TagInfo.Genres));
                                    }
                                    else
                                    {
                                        Row.Cells[this.ColumnTagInfoGenre.Index].Value = String.Format("{0}", objAPEMAC.TagInfo.Genres[0]);
                                    }
                                }
                                if (objAPEMAC.TagInfo.Composers.Count > 0)
                                {
                                    if (objAPEMAC.TagInfo.Composers.Count > 1)
                                    {
                                        Row.Cells[this.ColumnTagInfoComposer.Index].Value += String.Format("{0};", Methods.StringListToString(objAPEMAC.TagInfo.Composers));
                                    }
                                    else
                                    {
                                        Row.Cells[this.ColumnTagInfoComposer.Index].Value = objAPEMAC.TagInfo.Composers[0];
                                    }
                                }
                                if (objAPEMAC.TagInfo.Publisher != null && objAPEMAC.TagInfo.Publisher != String.Empty)
                                {
                                    Row.Cells[this.ColumnTagInfoPublisher.Index].Value = objAPEMAC.TagInfo.Publisher;
                                }
                                if (objAPEMAC.TagInfo.Copyrights.Count > 0)
                                {
                                    if (objAPEMAC.TagInfo.Copyrights.Count > 1)
                                    {
                                        Row.Cells[this.ColumnTagInfoCopyright.Index].Value += String.Format("{0};", Methods.StringListToString(objAPEMAC.TagInfo.Copyrights));
                                    }
                                    else
                                    {
                                        Row.Cells[this.ColumnTagInfoCopyright.Index].Value = objAPEMAC.TagInfo.Copyrights[0];
                                    }
                                }
                                if (objAPEMAC.TagInfo.Year != null && objAPEMAC.TagInfo.Year != String.Empty)
                                {
                                    Row.Cells[this.ColumnTagInfoYear.Index].Value = objAPEMAC.TagInfo.Year;
                                }
                                if (objAPEMAC.TagInfo.Covers.Count > 0)
                                {
                                    foreach (var item in objAPEMAC.TagInfo.Covers)
                                    {
                                        if (item != null)
                                        {
                                            Row.Cells[this.ColumnTagInfoArtwork.Index].Value = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            Row.Cells[this.ColumnSoftwareInfoInput.Index].Value += _ErrorMessage;
                        }
                        // boHasTheseTags records a usable ID3v2 tag so the ID3v1 block below does
                        // not overwrite its fields. The precedence is APE, then ID3v2, then ID3v1.
                        // The Tags cell lists every family found, for example "APEv2 ID3v2.3
                        // ID3v1.1 ".
                        bool boHasTheseTags = false;
                        // Here ID3v2 is accepted on any positive HasTag result. Its label ends
                        // with a space, unlike the MPEG case, so a following ID3v1 label stays
                        // separate.
                        if (weldaniaTags.ID3v2.HasTag(prmFileInfo.FullName) > 0)
                        {
                            objID3v2 = new weldaniaTags.ID3v2(prmFileInfo.FullName, out _ErrorMessage);
                            if (_ErrorMessage == String.Empty)
                            {
                                if (objID3v2.Version != null)
                                {
                                    // The flag is set whenever the read succeeds and reports a
                                    // version, even when APE fields already took precedence. Its
                                    // only effect is to block the ID3v1 fields.
                                    boHasTheseTags = true;
                                    Row.Cells[this.ColumnTagInfoTags.Index].Value += String.Format("ID3v2.{0} ", objID3v2.Version.Major);
                                    // ID3v2 fields fill the columns only without an APE TagInfo.
                                    // Within that branch they follow the same rules as the MPEG
                                    // case: first popularimeter, "n/total" text and the first
                                    // undescribed URL and comment.
                                    if (objAPEMAC.TagInfo == null)
                                    {
                                        Row.Cells[this.ColumnTagInfoArtist.Index].Value = objID3v2.MainTag.Artist;
                                        Row.Cells[this.ColumnTagInfoTitle.Index].Value = objID3v2.MainTag.Title;
                                        Row.Cells[this.ColumnTagInfoAlbum.Index].Value = objID3v2.MainTag.Album;
                                        Row.Cells[this.ColumnTagInfoGenre.Index].Value = objID3v2.MainTag.Genre;
                                        Row.Cells[this.ColumnTagInfoYear.Index].Value = objID3v2.MainTag.Year;
                                        if (objID3v2.ExtendedTag.Popularimeter.Count > 0)
                                        {
                                            Row.Cells[this.ColumnTagInfoRating.Index].Value = Methods.RatingToStars(objID3v2.ExtendedTag.Popularimeter[0].RatingStars);
                                        }
                                        if (objID3v2.MainTag.TotalTracks != String.Empty)
                                        {
                                            Row.Cells[this.ColumnTagInfoTrack.Index].Value = String.Format("{0}/{1}", objID3v2.MainTag.TrackNumber, objID3v2.MainTag.TotalTracks);
                                        }
                                        else
                                        {
                                            Row.Cells[this.ColumnTagInfoTrack.Index].Value = objID3v2.MainTag.TrackNumber;
                                        }
                                        if (objID3v2.ExtendedTag.TotalDiscs != String.Empty)
                                        {
                                            Row.Cells[this.ColumnTagInfoDisc.Index].Value = String.Format("{0}/{1}", objID3v2.ExtendedTag.Disc, objID3v2.ExtendedTag.TotalDiscs);
                                        }
                                        else
                                        {
                                            Row.Cells[this.ColumnTagInfoDisc.Index].Value = objID3v2.ExtendedTag.Disc;
                                        }
                                        if (objID3v2.ArtworkTag.Pictures.Count > 0)
                                        {
                                            Row.Cells[this.ColumnTagInfoArtwork.Index].Value = true;
                                        }
                                        else
                                        {
                                            Row.Cells[this.ColumnTagInfoArtwork.Index].Value = false;
                                        }
                                        Row.Cells[this.ColumnTagInfoBPM.Index].Value = objID3v2.ExtendedTag.BPM;
                                        Row.Cells[this.ColumnTagInfoAlbumArtist.Index].Value = objID3v2.ExtendedTag.AlbumArtist;
                                        Row.Cells[this.ColumnTagInfoOriginalArtist.Index].Value = objID3v2.ExtendedTag.OriginalArtist;
                                        Row.Cells[this.ColumnTagInfoComposer.Index].Value = objID3v2.ExtendedTag.Composer;
                                        Row.Cells[this.ColumnTagInfoPublisher.Index].Value = objID3v2.ExtendedTag.Publisher;
                                        if (objID3v2.ExtendedTag.URL.Count > 0)
                                        {
                                            foreach (var item in objID3v2.ExtendedTag.URL)
                                            {
                                                if (item.ShortDescriptionNOTNullTerninated == String.Empty)
                                                {
                                                    Row.Cells[this.ColumnTagInfoURL.Index].Value = item.URL;
                                                    break;
                                                }
                                            }
                                        }
                                        Row.Cells[this.ColumnTagInfoCopyright.Index].Value = objID3v2.ExtendedTag.Copyright;
                                        Row.Cells[this.ColumnTagInfoEncoded.Index].Value = objID3v2.ExtendedTag.Encoded;
                                        if (objID3v2.MainTag.Comment.Count > 0)
                                        {
                                            foreach (var item in objID3v2.MainTag.Comment)
                                            {
                                                if (item.ShortDescriptionNOTNullTerminated == String.Empty)
                                                {
                                                    Row.Cells[this.ColumnTagInfoComments.Index].Value = item.Comment;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // An ID3v2 read failure is appended to the status, matching the
                                // APE and ID3v1 paths of this case.
                                Row.Cells[this.ColumnSoftwareInfoInput.Index].Value += _ErrorMessage;
                            }
                        }
                        if (weldaniaTags.ID3v1.HasTag(prmFileInfo.FullName) == 128)
                        {
                            objID3v1 = new weldaniaTags.ID3v1(prmFileInfo.FullName, out _ErrorMessage);
                            if (_ErrorMessage == String.Empty)
                            {
                                if (objID3v1.Version != null)
                                {
                                    Row.Cells[this.ColumnTagInfoTags.Index].Value += String.Format("ID3v1.{0} ", objID3v1.Version.Minor);
                                    // Both conditions must hold: no APE fields and no usable ID3v2
                                    // tag. Only then does the lowest-precedence family supply the
                                    // columns.
                                    if (objAPEMAC.TagInfo == null && !boHasTheseTags)
                                    {
                                        Row.Cells[this.ColumnTagInfoArtist.Index].Value = objID3v1.MainTag.Artist;
                                        Row.Cells[this.ColumnTagInfoTitle.Index].Value = objID3v1.MainTag.Title;
                                        Row.Cells[this.ColumnTagInfoAlbum.Index].Value = objID3v1.MainTag.Album;
                                        Row.Cells[this.ColumnTagInfoGenre.Index].Value = objID3v1.MainTag.GenreString;
                                        Row.Cells[this.ColumnTagInfoYear.Index].Value = objID3v1.MainTag.Year;
                                        if (objID3v1.MainTag.TrackNumber > 0)
                                        {
                                            Row.Cells[this.ColumnTagInfoTrack.Index].Value = objID3v1.MainTag.TrackNumber.ToString();
                                        }
                                        Row.Cells[this.ColumnTagInfoComments.Index].Value = objID3v1.MainTag.Comment;
                                    }
                                }
                            }
                            else
                            {
                                Row.Cells[this.ColumnSoftwareInfoInput.Index].Value += _ErrorMessage;
                            }
                        }
                        break;
                    #endregion
                    #region AIFF
                    case ".aiff":
                    case ".aif":
                    case ".aifc":
                    case ".afc":
                        // AIFF stream values come from the COMM chunk, and bitrate and duration
                        // are shown only when positive. A missing COMM chunk is not reported in
                        // the status.
                        var objAIFF = new weldaniaFormats.AIFF(prmFileInfo.FullName, out _ErrorMessage);
                        if (_ErrorMessage == String.Empty)
                        {
                            if (objAIFF.COMM != null)
                            {
                                if (objAIFF.COMM.Bitrate > 0)
                                {
                                    Row.Cells[this.ColumnAudioInfoBitrate.Index].Value = String.Format("{0} kbps", objAIFF.COMM.Bitrate);
                                }
                                if (objAIFF.COMM.Duration.TotalSeconds > 0)
                                {
                                    Row.Cells[this.ColumnAudioInfoDuration.Index].Value = Methods.TimeSpanToString(objAIFF.COMM.Duration);
                                }
                                Row.Cells[this.ColumnAudioInfoChannels.Index].Value = objAIFF.COMM.NumChannels;
                                Row.Cells[this.ColumnAudioInfoFrequency.Index].Value = String.Format("{0} Hz", objAIFF.COMM.SampleRate);
                                Row.Cells[this.ColumnAudioInfoDescription.Index].Value = objAIFF.COMM.Description;
                            }
                            // ID3v2 comes from the AIFF object itself, not from a separate
                            // weldaniaTags reader probed with HasTag, and it is read only after a
                            // clean AIFF parse.
                            if (objAIFF.ID3v2 != null)
                            {
                                if (objAIFF.ID3v2 != null)
                                {
                                    // The Tags label is assigned, not appended, and has no
                                    // trailing space, for example "ID3v2.3".
                                    Row.Cells[this.ColumnTagInfoTags.Index].Value = String.Format("ID3v2.{0}", objAIFF.ID3v2.Version.Major);
                                    Row.Cells[this.ColumnTagInfoArtist.Index].Value = objAIFF.ID3v2.MainTag.Artist;
                                    Row.Cells[this.ColumnTagInfoTitle.Index].Value = objAIFF.ID3v2.MainTag.Title;
                                    Row.Cells[this.ColumnTagInfoAlbum.Index].Value = objAIFF.ID3v2.MainTag.Album;
                                    Row.Cells[this.ColumnTagInfoGenre.Index].Value = objAIFF.ID3v2.MainTag.Genre;
                                    Row.Cells[this.ColumnTagInfoYear.Index].Value = objAIFF.ID3v2.MainTag.Year;
                                    if (objAIFF.ID3v2.ExtendedTag.Popularimeter.Count > 0)
                                    {
                                        Row.Cells[this.ColumnTagInfoRating.Index].Value = Methods.RatingToStars(objAIFF.ID3v2.ExtendedTag.Popularimeter[0].RatingStars);
                                    }
                                    if (objAIFF.ID3v2.MainTag.TotalTracks != String.Empty)
                                    {
                                        Row.Cells[this.ColumnTagInfoTrack.Index].Value = String.Format("{0}/{1}", objAIFF.ID3v2.MainTag.TrackNumber, objAIFF.ID3v2.MainTag.TotalTracks);
                                    }
                                    else
                                    {
                                        Row.Cells[this.ColumnTagInfoTrack.Index].Value = objAIFF.ID3v2.MainTag.TrackNumber;
                                    }
                                    if (objAIFF.ID3v2.ExtendedTag.TotalDiscs != String.Empty)
                                    {
                                        Row.Cells[this.ColumnTagInfoDisc.Index].Value = String.Format("{0}/{1}", objAIFF.ID3v2.ExtendedTag.Disc, objAIFF.ID3v2.ExtendedTag.TotalDiscs);
                                    }
                                    else
                                    {
                                        Row.Cells[this.ColumnTagInfoDisc.Index].Value = objAIFF.ID3v2.ExtendedTag.Disc;
                                    }
                                    if (objAIFF.ID3v2.ArtworkTag.Pictures.Count > 0)
                                    {
                                        Row.Cells[this.ColumnTagInfoArtwork.Index].Value = true;
                                    }
                                    else
                                    {
                                        Row.Cells[this.ColumnTagInfoArtwork.Index].Value = false;
                                    }
                                    Row.Cells[this.ColumnTagInfoBPM.Index].Value = objAIFF.ID3v2.ExtendedTag.BPM;
                                    Row.Cells[this.ColumnTagInfoAlbumArtist.Index].Value = objAIFF.ID3v2.ExtendedTag.AlbumArtist;
                                    Row.Cells[this.ColumnTagInfoOriginalArtist.Index].Value = objAIFF.ID3v2.ExtendedTag.OriginalArtist;
                                    Row.Cells[this.ColumnTagInfoComposer.Index].Value = objAIFF.ID3v2.ExtendedTag.Composer;
                                    Row.Cells[this.ColumnTagInfoPublisher.Index].Value = objAIFF.ID3v2.ExtendedTag.Publisher;
                                    // URL and comment selection again keep the first entry whose
                                    // short description is empty.
                                    if (objAIFF.ID3v2.ExtendedTag.URL.Count > 0)
                                    {
                                        foreach (var item in objAIFF.ID3v2.ExtendedTag.URL)
                                        {
                                            if (item.ShortDescriptionNOTNullTerninated == String.Empty)
                                            {
                                                Row.Cells[this.ColumnTagInfoURL.Index].Value = item.URL;
                                                break;
                                            }
                                        }
                                    }
                                    Row.Cells[this.ColumnTagInfoCopyright.Index].Value = objAIFF.ID3v2.ExtendedTag.Copyright;
                                    Row.Cells[this.ColumnTagInfoEncoded.Index].Value = objAIFF.ID3v2.ExtendedTag.Encoded;
                                    if (objAIFF.ID3v2.MainTag.Comment.Count > 0)
                                    {
                                        foreach (var item in objAIFF.ID3v2.MainTag.Comment)
                                        {
                                            if (item.ShortDescriptionNOTNullTerminated == String.Empty)
                                            {
                                                Row.Cells[this.ColumnTagInfoComments.Index].Value = item.Comment;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = _ErrorMessage;
                        }
                        break;
                    #endregion
                    #region WAVE
                    case ".wav":
                        // For WAVE both WAVERawInfo and WAVEInfo must exist. Frequency comes from
                        // the raw info and everything else from WAVEInfo. If either is missing,
                        // one combined status message covers both.
                        var objWAVE = new weldaniaFormats.WAVE(prmFileInfo.FullName, out _ErrorMessage);
                        if (_ErrorMessage == String.Empty)
                        {
                            bool boNull;
                            if (objWAVE.WAVERawInfo != null)
                            {
                                boNull = (objWAVE.WAVEInfo == null);
                            }
                            else
                            {
                                boNull = true;
                            }
                            if (!boNull)
                            {
                                Row.Cells[this.ColumnAudioInfoBitrate.Index].Value = String.Format("{0} kbps", objWAVE.WAVEInfo.Bitrate);
                                Row.Cells[this.ColumnAudioInfoDuration.Index].Value = Methods.TimeSpanToString(objWAVE.WAVEInfo.Duration);
                                Row.Cells[this.ColumnAudioInfoChannels.Index].Value = objWAVE.WAVEInfo.NumChannels;
                                // The description is "Wave " followed by AudioFormat as its string
                                // form puts it.
                                Row.Cells[this.ColumnAudioInfoDescription.Index].Value = String.Format("Wave {0}", objWAVE.WAVEInfo.AudioFormat);
                                Row.Cells[this.ColumnAudioInfoFrequency.Index].Value = String.Format("{0} Hz", objWAVE.WAVERawInfo.SampleRate);
                            }
                            else
                            {
                                Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = "objWAVE.WAVEInfo objWAVE.WAVERawInfo NULL reference";
                            }
                        }
                        else
                        {
                            Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = _ErrorMessage;
                        }
                        break;
                    #endregion
                    // Any extension not listed reaches this point. The row keeps only the file
                    // columns and the "OK" status.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from inside the switch replaces the status with its message. Cells
                // already written are kept, and control then falls through to Rows.Add.
                Row.Cells[this.ColumnSoftwareInfoInput.Index].Value = ex.Message;
            }

            #endregion
            // Placing the add after the try/catch gives exactly one row for every call that gets
            // past the FileInfo reads. DataGridViewRowCollection.Add with a row object requires
            // that the row belongs to no grid yet, which holds because a new row is created on
            // every call.
            this.dataGridViewFiles.Rows.Add(Row);
        }
        #endregion
    }
}
