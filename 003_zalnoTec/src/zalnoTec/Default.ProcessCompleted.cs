/*
 * Finishes one file of a batch conversion after the encoding step ends, whether it completed or
 * was canceled, and then either starts the next file or ends the batch. ProcessCompletedOrCanceled
 * reads the current row of dataGridViewFiles through the shared _CurrentFileIndex. It copies the
 * temporary encoder output from the application folder to the target path stored in that row. It
 * then writes the row's tag columns into the copied file as ID3v1, ID3v2 or iTunes-style MPEG-4
 * metadata, depending on the output type and checkboxes. Each tag column's Tag holds a bool that
 * switches writing of that field on, and results and errors go to richTextBoxProcessInfo and to
 * the row's output cell.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Windows.Forms;

using weldaniaFormats;
using weldaniaID3;
using weldaniaTags;

namespace zalnoTec
{
    public partial class Default : Form
    {
        #region Process Completed Or Canceled

        /// <summary>
        /// Runs the same way for completion and cancellation: the outcome depends only on whether
        /// the temporary output file exists and is non-empty, not on which event fired. It relies
        /// on _CurrentFileIndex still pointing at the row just converted and on
        /// comboBoxOutputFileType still holding the extension used for that conversion, since both
        /// are read here to rebuild the paths.
        /// </summary>
        private void ProcessCompletedOrCanceled(object sender, EventArgs e)
        {
            // The target path is read from the Tag of the file path cell rather than from its
            // displayed Value.
            string tFileTarget = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnFileInfoFilePath.Index].Tag.ToString();
            // The temp file name is fixed and sits in the application's startup folder, with the
            // extension taken from the selected output type; for an output type of mp3 the path
            // ends in weldaniaTempOutput.mp3. Every file in the batch reuses this same path.
            string tFileOutput = string.Format("{0}\\weldaniaTempOutput.{1}", Application.StartupPath, comboBoxOutputFileType.SelectedValue);
            FileInfo tFileOutputInfo = new FileInfo(tFileOutput);
            // A zero-length temp file counts the same as a missing one, and the error shown then
            // is _EncodingMessage in the final else branch.
            if (File.Exists(tFileOutput) && tFileOutputInfo.Length > 0)
            {
                bool sCopiedSuccessfully = false;
                // The converted temp file is copied to the target path, so tags are written to
                // the file at tFileTarget from here on.
                CopyInputToOutput(tFileOutput, tFileTarget, out sCopiedSuccessfully);
                // Tagging happens only when the copy reports success and the target exists
                // afterwards; otherwise the row reports that the output file could not be created.
                if (sCopiedSuccessfully && File.Exists(tFileTarget))
                {
                    FileInfo tFileTargetInfo = new FileInfo(tFileTarget);
                    // The output cell's Tag keeps the raw byte count, while its Value, set after
                    // tagging, keeps the formatted text. FileInfo caches its data on first access,
                    // so this length and the size shown later both describe the file as copied,
                    // before any tags were written.
                    dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnSoftwareInfoOutput.Index].Tag = tFileTargetInfo.Length;
                    long tRatio = 0;
                    // Any exception in this block, including one from tag writing, is swallowed;
                    // tRatio keeps whatever value it had reached, and the size line below is still
                    // written.
                    try
                    {
                        // The input size comes from the Tag of the file size cell, which must hold
                        // text that parses as a long.
                        long tSizeInput = long.Parse(dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnFileInfoFileSize.Index].Tag.ToString());
                        long tSizeOutput = tFileTargetInfo.Length;
                        // Integer percentage of output over input size, truncated: an input of
                        // 4,000,000 bytes and an output of 1,250,000 gives 125,000,000 / 4,000,000
                        // = 31. An input size of 0 throws DivideByZeroException, which the catch
                        // absorbs, leaving tRatio at 0 and skipping all tagging.
                        tRatio = (tSizeOutput * 100) / tSizeInput;
                        // Only the mp3, m4a and mp4 output types get metadata; any other value
                        // matches no case and no tags are written.
                        switch (comboBoxOutputFileType.SelectedValue.ToString())
                        {
                            #region MP3
                            case "mp3":
                                // ID3v1 and ID3v2 are handled independently, so either, both or
                                // neither can be written depending on the two checkboxes.
                                if (checkBoxID3v1.Checked)
                                {
                                    // Each tagger reports failure through a non-empty
                                    // _ErrorMessage rather than an exception; when loading fails,
                                    // this tag type is skipped without a log line. Because
                                    // _ErrorMessage is an out argument, each later call overwrites
                                    // it, so an ID3v1 failure does not block the ID3v2 attempt.
                                    ID3v1 tID3v1 = new ID3v1(tFileTargetInfo.FullName, out _ErrorMessage);
                                    if (_ErrorMessage == string.Empty)
                                    {
                                        // This null-and-flag test repeats for every field: the
                                        // column's Tag acts as a per-field switch, and a field
                                        // that fails either test is not assigned here.
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoArtist.Index].Value != null && (bool)ColumnTagInfoArtist.Tag)
                                        {
                                            tID3v1.MainTag.Artist = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoArtist.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoTitle.Index].Value != null && (bool)ColumnTagInfoTitle.Tag)
                                        {
                                            tID3v1.MainTag.Title = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoTitle.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoAlbum.Index].Value != null && (bool)ColumnTagInfoAlbum.Tag)
                                        {
                                            tID3v1.MainTag.Album = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoAlbum.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoGenre.Index].Value != null && (bool)ColumnTagInfoGenre.Tag)
                                        {
                                            // ID3v1 stores genre as an index into a fixed genre
                                            // list, so the cell text is matched case-insensitively
                                            // against ID3v1Properties.Genres and the index of the
                                            // first match is stored; text with no match leaves
                                            // Genre unassigned.
                                            for (byte t = 0; t < ID3v1Properties.Genres.Length; t++)
                                            {
                                                if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoGenre.Index].Value.ToString().ToLower() == ID3v1Properties.Genres[t].ToLower())
                                                {
                                                    tID3v1.MainTag.Genre = t;
                                                    break;
                                                }
                                            }
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoYear.Index].Value != null && (bool)ColumnTagInfoYear.Tag)
                                        {
                                            tID3v1.MainTag.Year = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoYear.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoTrack.Index].Value != null && (bool)ColumnTagInfoTrack.Tag)
                                        {
                                            // Track text may be "n/total"; only the part before
                                            // the first slash is kept for the single-byte ID3v1
                                            // track. For "3/12" the split gives "3" and "12" and
                                            // TrackNumber becomes 3. A leading slash makes IndexOf
                                            // return 0, so "/12" goes to the else branch, where
                                            // byte.Parse fails and the track stays unset.
                                            if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoTrack.Index].Value.ToString().IndexOf('/') > 0)
                                            {
                                                string[] tTracks = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoTrack.Index].Value.ToString().Split(new char[] { '/' }, 2);
                                                if (tTracks.Length == 2)
                                                {
                                                    try
                                                    {
                                                        tID3v1.MainTag.TrackNumber = byte.Parse(tTracks[0]);
                                                    }
                                                    catch { }
                                                }
                                            }
                                            else
                                            {
                                                // Numbers outside 0 to 255 or non-numeric text make
                                                // byte.Parse throw, and the empty catch leaves the
                                                // track unset.
                                                try
                                                {
                                                    tID3v1.MainTag.TrackNumber = byte.Parse(dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoTrack.Index].Value.ToString());
                                                }
                                                catch { }
                                            }
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoComments.Index].Value != null && (bool)ColumnTagInfoComments.Tag)
                                        {
                                            // Comments longer than 28 characters are cut to their
                                            // first 28, the ID3v1.1 comment length that leaves
                                            // room for the track byte; a 40-character comment
                                            // keeps characters 0 to 27.
                                            if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoComments.Index].Value.ToString().Length > 28)
                                            {
                                                tID3v1.MainTag.Comment = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoComments.Index].Value.ToString().Remove(28);
                                            }
                                            else
                                            {
                                                tID3v1.MainTag.Comment = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoComments.Index].Value.ToString();
                                            }
                                        }
                                        // The save result is logged either way, with the library's
                                        // error text in parentheses on failure.
                                        tID3v1.Save(out _ErrorMessage);
                                        if (_ErrorMessage == string.Empty)
                                            richTextBoxProcessInfo.AppendText("\nMetadata ID3v1: Successfully");
                                        else
                                            richTextBoxProcessInfo.AppendText(string.Format("\nMetadata ID3v1: Failed ({0})\n", _ErrorMessage));
                                    }
                                }
                                if (checkBoxID3v2.Checked)
                                {
                                    // ID3v2 takes the cell text more directly than ID3v1: genre
                                    // and track are stored as strings, so a track of "3/12" is
                                    // kept whole, and no comment length limit is applied.
                                    ID3v2 tID3v2 = new ID3v2(tFileTargetInfo.FullName, out _ErrorMessage);
                                    if (_ErrorMessage == string.Empty)
                                    {
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoArtist.Index].Value != null && (bool)ColumnTagInfoArtist.Tag)
                                        {
                                            tID3v2.MainTag.Artist = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoArtist.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoTitle.Index].Value != null && (bool)ColumnTagInfoTitle.Tag)
                                        {
                                            tID3v2.MainTag.Title = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoTitle.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoAlbum.Index].Value != null && (bool)ColumnTagInfoAlbum.Tag)
                                        {
                                            tID3v2.MainTag.Album = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoAlbum.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoGenre.Index].Value != null && (bool)ColumnTagInfoGenre.Tag)
                                        {
                                            tID3v2.MainTag.Genre = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoGenre.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoYear.Index].Value != null && (bool)ColumnTagInfoYear.Tag)
                                        {
                                            tID3v2.MainTag.Year = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoYear.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoTrack.Index].Value != null && (bool)ColumnTagInfoTrack.Tag)
                                        {
                                            tID3v2.MainTag.TrackNumber = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoTrack.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoComments.Index].Value != null && (bool)ColumnTagInfoComments.Tag)
                                        {
                                            // Comments are added as a list item with language code
                                            // "eng" and an empty description.
                                            tID3v2.MainTag.Comment.Add(new ID3v2CommentItem("eng", string.Empty, dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoComments.Index].Value.ToString()));
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoAlbumArtist.Index].Value != null && (bool)ColumnTagInfoAlbumArtist.Tag)
                                        {
                                            tID3v2.ExtendedTag.AlbumArtist = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoAlbumArtist.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoBPM.Index].Value != null && (bool)ColumnTagInfoBPM.Tag)
                                        {
                                            tID3v2.ExtendedTag.BPM = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoBPM.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoComposer.Index].Value != null && (bool)ColumnTagInfoComposer.Tag)
                                        {
                                            tID3v2.ExtendedTag.Composer = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoComposer.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoCopyright.Index].Value != null && (bool)ColumnTagInfoCopyright.Tag)
                                        {
                                            tID3v2.ExtendedTag.Copyright = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoCopyright.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoDisc.Index].Value != null && (bool)ColumnTagInfoDisc.Tag)
                                        {
                                            tID3v2.ExtendedTag.Disc = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoDisc.Index].Value.ToString();
                                        }
                                        // The encoder field needs no cell value: when its column
                                        // flag is set, it gets the program name and major.minor
                                        // version, so a version of 2.5 gives text ending in "
                                        // v2.5".
                                        if ((bool)ColumnTagInfoEncoded.Tag)
                                        {
                                            tID3v2.ExtendedTag.Encoded = string.Format("{0} v{1}.{2}",
                                                SoftwareProperties.SoftwareName,
                                                SoftwareProperties.SoftwareVersion.Major,
                                                SoftwareProperties.SoftwareVersion.Minor);
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoOriginalArtist.Index].Value != null && (bool)ColumnTagInfoOriginalArtist.Tag)
                                        {
                                            tID3v2.ExtendedTag.OriginalArtist = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoOriginalArtist.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoRating.Index].Value != null && (bool)ColumnTagInfoRating.Tag)
                                        {
                                            try
                                            {
                                                // The rating byte is the character count of the cell
                                                // text, not its parsed value: a cell holding "*****"
                                                // gives 5, and a cell holding "4" gives 1. Text
                                                // longer than 255 characters makes byte.Parse throw
                                                // and the rating is skipped.
                                                byte tRating = byte.Parse(dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoRating.Index].Value.ToString().Length.ToString());
                                                // The popularimeter item is keyed by the same
                                                // name-and-version string used for the encoder
                                                // field.
                                                tID3v2.ExtendedTag.Popularimeter.Add(new ID3v2PopularimeterItem(string.Format("{0} v{1}.{2}",
                                                    SoftwareProperties.SoftwareName,
                                                    SoftwareProperties.SoftwareVersion.Major,
                                                    SoftwareProperties.SoftwareVersion.Minor),
                                                    tRating));
                                            }
                                            catch { }
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoPublisher.Index].Value != null && (bool)ColumnTagInfoPublisher.Tag)
                                        {
                                            tID3v2.ExtendedTag.Publisher = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoPublisher.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoURL.Index].Value != null && (bool)ColumnTagInfoURL.Tag)
                                        {
                                            // URLs are added as an item with an empty description.
                                            tID3v2.ExtendedTag.URL.Add(new ID3v2URLItem(string.Empty, dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoURL.Index].Value.ToString()));
                                        }
                                        if (checkBoxArtwork.Checked)
                                        {
                                            try
                                            {
                                                // Artwork is embedded only when the artwork checkbox
                                                // is on and this row's artwork cell holds true; a
                                                // cell value that is null or not a bool makes the
                                                // cast throw, and the catch skips the artwork.
                                                if ((bool)dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoArtwork.Index].Value)
                                                {
                                                    byte[] tArtwork = GetArtwork(_CurrentFileIndex);
                                                    if (tArtwork != null)
                                                    {
                                                        // GetArtwork returns the picture bytes for the row
                                                        // or null; the picture is declared as a JPEG front
                                                        // cover whatever the bytes contain.
                                                        tID3v2.ArtworkTag.Pictures.Add(new ID3v2PictureItem("JPG", "image/jpeg", (byte)ID3v2PictureTypes.Front, string.Empty, tArtwork));
                                                    }
                                                }
                                            }
                                            catch { }
                                        }
                                        // The ID3v2 version is the selected value of
                                        // comboBoxID3v2Version parsed as a byte, and the text
                                        // encoding is the shared _ID3v2TextEncoding. A version
                                        // value that is not a byte makes byte.Parse throw before
                                        // saving, and the outer catch then drops the ID3v2 tag
                                        // without a log line, while an ID3v1 tag already saved
                                        // stays.
                                        tID3v2.Save(
                                            byte.Parse(comboBoxID3v2Version.SelectedValue.ToString()),
                                            _ID3v2TextEncoding,
                                            true,
                                            true,
                                            checkBoxArtwork.Checked,
                                            false,
                                            out _ErrorMessage);
                                        if (_ErrorMessage == string.Empty)
                                            richTextBoxProcessInfo.AppendText("\nMetadata ID3v2: Successfully");
                                        else
                                            richTextBoxProcessInfo.AppendText(string.Format("\nMetadata ID3v2: Failed ({0})\n", _ErrorMessage));
                                    }
                                }
                                break;
                            #endregion
                            #region MPEG-4/AAC
                            case "m4a":
                            case "mp4":
                                // MPEG-4 outputs get metadata only through the iTunes checkbox;
                                // the ID3 checkboxes have no effect for m4a and mp4.
                                if (checkBoxiTunes.Checked)
                                {
                                    MPEG4 tMPEG4 = new MPEG4(tFileTargetInfo.FullName, true, out _ErrorMessage);
                                    if (_ErrorMessage == string.Empty)
                                    {
                                        // Meta is replaced by a new MPEG4Meta before any field is
                                        // set, so the fields assigned below are the only metadata
                                        // set on it before saving.
                                        tMPEG4.Moov.Meta = new zalreZo.MPEG4Meta();
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoArtist.Index].Value != null && (bool)ColumnTagInfoArtist.Tag)
                                        {
                                            tMPEG4.Moov.Meta.Ilst.Artist = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoArtist.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoTitle.Index].Value != null && (bool)ColumnTagInfoTitle.Tag)
                                        {
                                            tMPEG4.Moov.Meta.Ilst.Title = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoTitle.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoAlbum.Index].Value != null && (bool)ColumnTagInfoAlbum.Tag)
                                        {
                                            tMPEG4.Moov.Meta.Ilst.Album = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoAlbum.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoGenre.Index].Value != null && (bool)ColumnTagInfoGenre.Tag)
                                        {
                                            tMPEG4.Moov.Meta.Ilst.Genre = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoGenre.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoYear.Index].Value != null && (bool)ColumnTagInfoYear.Tag)
                                        {
                                            tMPEG4.Moov.Meta.Ilst.Year = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoYear.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoTrack.Index].Value != null && (bool)ColumnTagInfoTrack.Tag)
                                        {
                                            // Unlike the ID3v1 path this split has no limit, so
                                            // the number of slash-separated parts picks the case:
                                            // "3" sets the track, "3/12" sets track 3 of 12, and
                                            // "3/12/1" matches no case and sets nothing.
                                            string[] tTracks = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoTrack.Index].Value.ToString().Split('/');
                                            switch (tTracks.Length)
                                            {
                                                case 1:
                                                    try
                                                    {
                                                        int tTrackNumber = int.Parse(tTracks[0]);
                                                        tMPEG4.Moov.Meta.Ilst.TrackNumber = tTrackNumber;
                                                    }
                                                    catch { }
                                                    break;
                                                case 2:
                                                    // Both numbers are parsed before either is assigned,
                                                    // so "3/x" sets neither the track nor the total.
                                                    try
                                                    {
                                                        int tTrackNumber = int.Parse(tTracks[0]);
                                                        int tTotalTracks = int.Parse(tTracks[1]);
                                                        tMPEG4.Moov.Meta.Ilst.TrackNumber = tTrackNumber;
                                                        tMPEG4.Moov.Meta.Ilst.TotalTracks = tTotalTracks;
                                                    }
                                                    catch { }
                                                    break;
                                            }
                                            
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoDisc.Index].Value != null && (bool)ColumnTagInfoDisc.Tag)
                                        {
                                            // Disc text follows the same rules as the track: "1"
                                            // sets the disc, "1/2" sets disc 1 of 2, and more
                                            // parts or a failed parse set nothing.
                                            string[] tDiscs = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoDisc.Index].Value.ToString().Split('/');
                                            switch (tDiscs.Length)
                                            {
                                                case 1:
                                                    try
                                                    {
                                                        int tDiscNumber = int.Parse(tDiscs[0]);
                                                        tMPEG4.Moov.Meta.Ilst.Disc = tDiscNumber;
                                                    }
                                                    catch { }
                                                    break;
                                                case 2:
                                                    try
                                                    {
                                                        int tDiscNumber = int.Parse(tDiscs[0]);
                                                        int tTotalDiscs = int.Parse(tDiscs[1]);
                                                        tMPEG4.Moov.Meta.Ilst.Disc = tDiscNumber;
                                                        tMPEG4.Moov.Meta.Ilst.TotalDiscs = tTotalDiscs;
                                                    }
                                                    catch { }
                                                    break;
                                            }

                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoBPM.Index].Value != null && (bool)ColumnTagInfoBPM.Tag)
                                        {
                                            try
                                            {
                                                // BPM must be whole-number text; "120" is stored,
                                                // while "120.5" or empty text fails int.Parse and
                                                // leaves BPM unset.
                                                int tBPM = int.Parse(dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoBPM.Index].Value.ToString());
                                                tMPEG4.Moov.Meta.Ilst.BPM = tBPM;
                                            }
                                            catch { }
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoAlbumArtist.Index].Value != null && (bool)ColumnTagInfoAlbumArtist.Tag)
                                        {
                                            tMPEG4.Moov.Meta.Ilst.AlbumArtist = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoAlbumArtist.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoOriginalArtist.Index].Value != null && (bool)ColumnTagInfoOriginalArtist.Tag)
                                        {
                                            tMPEG4.Moov.Meta.Ilst.OriginalArtist = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoOriginalArtist.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoComposer.Index].Value != null && (bool)ColumnTagInfoComposer.Tag)
                                        {
                                            tMPEG4.Moov.Meta.Ilst.Composer = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoComposer.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoPublisher.Index].Value != null && (bool)ColumnTagInfoPublisher.Tag)
                                        {
                                            tMPEG4.Moov.Meta.Ilst.Publisher = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoPublisher.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoURL.Index].Value != null && (bool)ColumnTagInfoURL.Tag)
                                        {
                                            tMPEG4.Moov.Meta.Ilst.URL = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoURL.Index].Value.ToString();
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoCopyright.Index].Value != null && (bool)ColumnTagInfoCopyright.Tag)
                                        {
                                            tMPEG4.Moov.Meta.Ilst.Copyright = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoCopyright.Index].Value.ToString();
                                        }
                                        if ((bool)ColumnTagInfoEncoded.Tag)
                                        {
                                            tMPEG4.Moov.Meta.Ilst.Encoded = string.Format("{0} v{1}.{2}",
                                                SoftwareProperties.SoftwareName,
                                                SoftwareProperties.SoftwareVersion.Major,
                                                SoftwareProperties.SoftwareVersion.Minor);
                                        }
                                        if (dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoComments.Index].Value != null && (bool)ColumnTagInfoComments.Tag)
                                        {
                                            tMPEG4.Moov.Meta.Ilst.Comments = dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoComments.Index].Value.ToString();
                                        }
                                        if (checkBoxArtwork.Checked)
                                        {
                                            try
                                            {
                                                if ((bool)dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnTagInfoArtwork.Index].Value)
                                                {
                                                    byte[] tArtwork = GetArtwork(_CurrentFileIndex);
                                                    if (tArtwork != null)
                                                    {
                                                        // The bytes are decoded into an Image here; data
                                                        // that is not a valid image makes Image.FromStream
                                                        // throw and the artwork is skipped. GDI+ needs the
                                                        // source stream to stay open for the life of the
                                                        // image, so the MemoryStream is not disposed.
                                                        tMPEG4.Moov.Meta.Ilst.ArtworkImage = Image.FromStream(new MemoryStream(tArtwork));
                                                    }
                                                }
                                            }
                                            catch { }
                                        }
                                        // This is the only save for m4a and mp4, and its result is
                                        // logged in the same format as the ID3 saves.
                                        tMPEG4.Save(out _ErrorMessage);
                                        if (_ErrorMessage == string.Empty)
                                            richTextBoxProcessInfo.AppendText("\nMetadata iTunes: Successfully");
                                        else
                                            richTextBoxProcessInfo.AppendText(string.Format("\nMetadata iTunes: Failed ({0})\n", _ErrorMessage));
                                    }
                                }
                                break;
                            #endregion
                        }
                    }
                    catch { }
                    // Reached whether tagging succeeded or threw, so every successfully copied
                    // file shows its size and ratio, such as a size text followed by "(31%)";
                    // Methods.FileLengthToString formats the byte count.
                    dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnSoftwareInfoOutput.Index].Value = string.Format("{0} ({1}%)", Methods.FileLengthToString(tFileTargetInfo.Length), tRatio);
                    richTextBoxProcessInfo.AppendText(string.Format("\nOutput = {0} ({1}%)", Methods.FileLengthToString(tFileTargetInfo.Length), tRatio));
                    richTextBoxProcessInfo.ScrollToCaret();
                }
                else
                {
                    // The copy failed or the target was missing, so no tags are written and no
                    // ratio is shown.
                    dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnSoftwareInfoOutput.Index].Value = string.Format("Error: Cannot create output file.");
                    richTextBoxProcessInfo.AppendText(string.Format("\nError: Cannot create output file."));
                    richTextBoxProcessInfo.ScrollToCaret();
                }
            }
            else
            {
                // The encoder left no usable temp file, and _EncodingMessage supplies the reason
                // shown in the row and the log.
                dataGridViewFiles.Rows[_CurrentFileIndex].Cells[ColumnSoftwareInfoOutput.Index].Value = string.Format("Error: {0}", _EncodingMessage);
                richTextBoxProcessInfo.AppendText(string.Format("\nError: {0}", _EncodingMessage));
                richTextBoxProcessInfo.ScrollToCaret();
            }
            // From here every outcome, success or any of the errors above, runs the same cleanup
            // and advance steps, so the batch moves on even after a failed file.
            richTextBoxProcessInfo.AppendText(string.Format("\nTime: {0}", labelFileElapsed.Text));
            richTextBoxProcessInfo.ScrollToCaret();
            // Cleanup and the per-file timer stop come before the index advances, so they apply to
            // the file just finished.
            DeleteTemporary();
            timerFileElapsed.Stop();
            ConvertProcessBarIncrement();
            // Advancing the shared index is what moves the batch forward; ConvertFile receives the
            // new value.
            _CurrentFileIndex++;
            // The batch continues only while rows remain and no cancel has been requested; after a
            // cancel, this handler still finishes the current row's bookkeeping but starts no
            // further file.
            if (dataGridViewFiles.Rows.Count > _CurrentFileIndex && !_ProcessCanceled)
            {
                ConvertFile(_CurrentFileIndex);
            }
            else
            {
                // Ending the batch stops the overall timer and the progress bar and clears
                // _ProcessRunning.
                timerAllElapsed.Stop();
                ConvertProcessBarStop();
                _ProcessRunning = false;
            }
        }
        #endregion
    }
}
