/*
 * Event handlers and helpers behind the main window's grid of audio files. GetArtwork and the
 * selection-change handler both choose a tag reader by file extension and pull out cover-art
 * bytes; GetArtwork also re-encodes the bytes as JPEG. FileCopy and CopyInputToOutput copy files
 * in chunks and offer a Retry dialog when a copy fails. The update check runs on a background
 * worker that stores its result in _NewVersion, which the completion handler reads on the UI
 * thread. Most button and menu handlers act only while the _AddRunning and _ProcessRunning flags
 * are both false.
 */
#region Using directives

using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;

using weldaniaFormats;
using weldaniaTags;
using weldaniaID3;
using weldaniaASF;
using weldaniaOGGVorbis;
using lorraRix;

#endregion

namespace zalnoTec
{
  public partial class Default : Form
  {
    /// <summary>
    /// Reads the type and path cells of grid row prmIndex; both cells must hold values, since
    /// ToString is called on them directly. Returns null when no picture is found. Otherwise it
    /// returns JPEG bytes, scaled down first when _ArtworkSize is set and the image is larger than
    /// the limit.
    /// </summary>
    private byte[] GetArtwork(int prmIndex)
    {
      byte[] tmpReturn  = null;
      string tmpFileType = dataGridViewFiles.Rows[prmIndex].Cells[ColumnFileInfoFileType.Index].Value.ToString();
      string tmpFilePath = dataGridViewFiles.Rows[prmIndex].Cells[ColumnFileInfoFilePath.Index].Value.ToString();

      // The type cell is matched exactly against lowercase extensions that include the dot. Any
      // other value reaches the default branch and leaves the result null.
      switch (tmpFileType)
      {
        case ".mp1": case ".mp2": case ".mp3": case ".aac":
          // Each reader reports failure through the shared _ErrorMessage field, overwriting its
          // previous value; an empty string means the parse succeeded.
          ID3v2 tmpTagID3v2 = new ID3v2(tmpFilePath, out _ErrorMessage);
          if (_ErrorMessage == string.Empty)
          {
            if (tmpTagID3v2.ArtworkTag != null && tmpTagID3v2.ArtworkTag.Pictures.Count > 0)
            {
              // The first picture whose IsValid is true wins, and later pictures are ignored; if
              // none are valid, the result stays null.
              foreach (ID3v2PictureItem tmpPictureArtwork in tmpTagID3v2.ArtworkTag.Pictures)
              {
                if (tmpPictureArtwork.IsValid)
                {
                  tmpReturn = tmpPictureArtwork.PictureData;
                  break;
                }
              }
            }
          }
          break;
        case ".m4a": case ".m4v": case ".mp4":
          MPEG4 tmpMpeg4Info = new MPEG4(tmpFilePath, false, out _ErrorMessage);
          if (_ErrorMessage == string.Empty)
          {
            if (tmpMpeg4Info.Moov != null && tmpMpeg4Info.Moov.Meta != null && tmpMpeg4Info.Moov.Meta.Ilst != null)
            {
              if (tmpMpeg4Info.Moov.Meta.Ilst.ArtworkImage != null)
              {
                // The MPEG-4 reader exposes the artwork as an Image rather than raw bytes, so
                // ImageConverter serialises it into a byte array.
                ImageConverter tmpImgConvert = new ImageConverter();
                tmpReturn = (byte[])tmpImgConvert.ConvertTo(tmpMpeg4Info.Moov.Meta.Ilst.ArtworkImage, typeof(byte[]));
              }
            }
          }
          break;
        case ".wma":
          ASF tmpAsfInfo = new ASF(tmpFilePath, false, out _ErrorMessage);
          if (_ErrorMessage == string.Empty)
          {
            if (tmpAsfInfo.ASFExtendedContentDescription != null && tmpAsfInfo.ASFExtendedContentDescription.ASFArtwork.Count > 0)
            {
              foreach (ASFArtwork tmpCoverArt in tmpAsfInfo.ASFExtendedContentDescription.ASFArtwork)
              {
                if (tmpCoverArt.IsValid)
                {
                  tmpReturn = tmpCoverArt.PictureData;
                  break;
                }
              }
            }
          }
          break;
        case ".ogg":
          OGGVorbis tmpVorbisInfo = new OGGVorbis(tmpFilePath, false, out _ErrorMessage);
          if (_ErrorMessage == string.Empty)
          {
            if (tmpVorbisInfo.VorbisComments != null && tmpVorbisInfo.VorbisComments.ListPictureItems.Count > 0)
            {
              foreach (OGGVorbisPictureItem tmpCoverArt in tmpVorbisInfo.VorbisComments.ListPictureItems)
              {
                if (tmpCoverArt.IsValid)
                {
                  tmpReturn = tmpCoverArt.PictureData;
                  break;
                }
              }
            }
          }
          break;
        case ".aiff": case ".aif": case ".aifc": case ".afc":
          AIFF tmpAiffInfo = new AIFF(tmpFilePath, out _ErrorMessage);
          // An AIFF file may carry no ID3v2 chunk, so the embedded tag is null-checked before its
          // pictures are read.
          if (_ErrorMessage == string.Empty && tmpAiffInfo.ID3v2 != null)
          {
            if (tmpAiffInfo.ID3v2.ArtworkTag != null && tmpAiffInfo.ID3v2.ArtworkTag.Pictures.Count > 0)
            {
              foreach (ID3v2PictureItem tmpPictureArtwork in tmpAiffInfo.ID3v2.ArtworkTag.Pictures)
              {
                if (tmpPictureArtwork.IsValid)
                {
                  tmpReturn = tmpPictureArtwork.PictureData;
                  break;
                }
              }
            }
          }
          break;
        case ".mpc": case ".mp+": case ".mpp": case ".ape": case ".wv":
          // These five extensions share the APE tag reader, whose covers are Image objects; the
          // first non-null cover is converted to bytes.
          APE tmpApeInfo = new APE(tmpFilePath, out _ErrorMessage);
          if (_ErrorMessage == string.Empty && tmpApeInfo.TagInfo != null)
          {
            if (tmpApeInfo.TagInfo.Covers.Count > 0)
            {
              foreach (Image tmpPictureArtwork in tmpApeInfo.TagInfo.Covers)
              {
                if (tmpPictureArtwork != null)
                {
                  ImageConverter tmpImgConvert = new ImageConverter();
                  tmpReturn = (byte[])tmpImgConvert.ConvertTo(tmpPictureArtwork, typeof(byte[]));
                  break;
                }
              }
            }
          }
          else if (tmpFileType == ".ape")
          {
            // This fallback is reached only for .ape files, and only when the APE reader failed or
            // returned no TagInfo. An APE tag that exists but has no covers does not lead here.
            ID3v2 tmpApeTagID3v2 = new ID3v2(tmpFilePath, out _ErrorMessage);
            if (_ErrorMessage == string.Empty)
            {
              if (tmpApeTagID3v2.ArtworkTag != null && tmpApeTagID3v2.ArtworkTag.Pictures.Count > 0)
              {
                foreach (ID3v2PictureItem tmpApePictureArtwork in tmpApeTagID3v2.ArtworkTag.Pictures)
                {
                  if (tmpApePictureArtwork.IsValid)
                  {
                    tmpReturn = tmpApePictureArtwork.PictureData;
                    break;
                  }
                }
              }
            }
          }
          break;
        case ".flac":
          // FLAC pictures use the same picture-item type as Vorbis comments, so they are checked
          // for validity the same way.
          FLAC tmpFlacInfo = new FLAC(tmpFilePath, false, out _ErrorMessage);
          if (_ErrorMessage == string.Empty)
          {
            if (tmpFlacInfo.Pictures.Count > 0)
            {
              foreach (OGGVorbisPictureItem tmpCoverArt in tmpFlacInfo.Pictures)
              {
                if (tmpCoverArt.IsValid)
                {
                  tmpReturn = tmpCoverArt.PictureData;
                  break;
                }
              }
            }
          }
          break;
        default:
          break;
      }

      // A file with no usable picture returns null, which the callers take as no artwork.
      if (tmpReturn == null)
      {
        return null;
      }
      // Records whether the scaling step has already produced JPEG output, so that the image is
      // not decoded and encoded a second time.
      bool tmpResized = false;
      if (_ArtworkSize)
      {
        Bitmap tmpBitmap = new Bitmap(new MemoryStream(tmpReturn));
        // Both dimensions must exceed the limit. With a 500x500 limit, a 1000x600 image becomes
        // exactly 500x500, so the aspect ratio is not kept. A 1000x400 image is not scaled and is
        // only re-encoded at its own size.
        if (tmpBitmap.Width > _ArtworkSizeWidth && tmpBitmap.Height > _ArtworkSizeHeight)
        {
          Bitmap tmpBitmapNew = new Bitmap(tmpBitmap, _ArtworkSizeWidth, _ArtworkSizeHeight);
          MemoryStream tmpStreamOut = new MemoryStream();
          tmpBitmapNew.Save(tmpStreamOut, ImageFormat.Jpeg);
          tmpBitmapNew.Dispose();
          tmpReturn = tmpStreamOut.ToArray();
          tmpResized = true;
        }
        tmpBitmap.Dispose();
      }
      if (!tmpResized)
      {
        // Every picture that was not scaled is still re-encoded, so any non-null result is JPEG.
        // Undecodable bytes make the Bitmap constructor throw, and nothing in this method catches
        // that.
        Bitmap tmpBitmap = new Bitmap(new MemoryStream(tmpReturn));
        MemoryStream tmpStreamOut = new MemoryStream();
        tmpBitmap.Save(tmpStreamOut, ImageFormat.Jpeg);
        tmpBitmap.Dispose();
        tmpReturn = tmpStreamOut.ToArray();
      }
      return tmpReturn;
    }
    
    /// <summary>
    /// Copies prmSourceFile to prmTargetFile in 100 KB chunks. A missing source, or an existing
    /// target when prmOverwrite is false, raises an Exception whose message the caller shows.
    /// Stream errors propagate too, so whenever the method returns normally the result is true.
    /// </summary>
    private bool FileCopy(string prmSourceFile, string prmTargetFile, bool prmOverwrite)
    {
      bool tmpReturn = false;
      
      if (File.Exists(prmSourceFile))
      {
        // Equivalent to "target absent, or overwrite allowed".
        if ((File.Exists(prmTargetFile) && prmOverwrite) || !File.Exists(prmTargetFile))
        {
          byte[] tmpBuffer = new byte[102400];
          using (FileStream tmpFileStreamSource = new FileStream(prmSourceFile, FileMode.Open, FileAccess.Read))
          {
            // OpenOrCreate followed by SetLength(0) truncates an existing target, so an older,
            // longer file leaves no trailing bytes behind the new content.
            using (FileStream tmpFileStreamDestination = new FileStream(prmTargetFile, FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
              tmpFileStreamDestination.SetLength(0);
              // For a 250000-byte source, the loop runs 2 full 102400-byte iterations (204800
              // bytes), and the remaining 45200 bytes are copied with an exactly sized buffer.
              long tmpIterations = (tmpFileStreamSource.Length / tmpBuffer.Length);
              long tmpLoad = (tmpFileStreamSource.Length % tmpBuffer.Length);
              for (int i = 0; i < tmpIterations; i++)
              {
                tmpFileStreamSource.Read(tmpBuffer, 0, tmpBuffer.Length);
                tmpFileStreamDestination.Write(tmpBuffer, 0, tmpBuffer.Length);
                // Pumps the message queue between chunks so the window stays responsive. Other
                // event handlers can therefore run in the middle of a copy.
                Application.DoEvents();
              }
              if (tmpLoad > 0)
              {
                byte[] tmpBufferLoad = new byte[tmpLoad];
                tmpFileStreamSource.Read(tmpBufferLoad, 0, tmpBufferLoad.Length);
                tmpFileStreamDestination.Write(tmpBufferLoad, 0, tmpBufferLoad.Length);
                Application.DoEvents();
              }
              tmpFileStreamDestination.Flush();
              tmpReturn = true;
            }
          }
        }
        else
        {
          throw new Exception(string.Format("{0} already exists, use overwite flag to overwrite the target file.", prmTargetFile));
        }
      }
      else
      {
        throw new Exception(string.Format("{0} source file not found.", prmSourceFile));
      }
      return tmpReturn;
    }

    /// <summary>
    /// Wraps FileCopy with overwrite on. After a failure the user can retry, which calls this
    /// method again recursively, so the out flag reflects only the last attempt. Choosing Cancel
    /// leaves the flag false.
    /// </summary>
    private void CopyInputToOutput(string prmInput, string prmOutput, out bool prmSuccessfully)
    {
      prmSuccessfully = false;
      try
      {
        FileCopy(prmInput, prmOutput, true);
        prmSuccessfully = true;
      }
      catch (Exception ex)
      {
        DialogResult tmpDR = MessageBox.Show(this, string.Format("Cannot create output file! \n{0}", ex.Message),
          "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
        if (tmpDR == DialogResult.Retry)
        {
          CopyInputToOutput(prmInput, prmOutput, out prmSuccessfully);
        }
      }
    }

    /// <summary>
    /// Deletes the temporary files in the startup folder that match the pattern. The try surrounds
    /// the whole loop, so the first file that cannot be deleted silently stops the remaining
    /// deletions.
    /// </summary>
    private void DeleteTemporary()
    {
      try
      {
        string[] tmpTemporary = Directory.GetFiles(Application.StartupPath, "weldaniaTemp*.*");
        foreach (string tmpFile in tmpTemporary)
        {
          File.Delete(tmpFile);
        }
      }
      catch
      {
      }
    }

    private void fLVmp4DetectorToolStripMenuItem_Click(object sender, EventArgs e)
    {
      SaveConfigFile();
      try
      {
        // The same executable is launched with a switch that opens the detector tool instead of
        // this window. The full path has the system's separators: Mono finds the started
        // program's zalnoTec.exe.config (its binding redirects) only by such a path.
        Process.Start(Path.GetFullPath(SoftwareProperties.ZalnoTecExe), "/flvmp4detector");
      }
      catch (Exception ex) 
      {
        MessageBox.Show(this, string.Format("Unable to start weldania FLV MP4 Detector! \n{0}", ex.Message), 
          "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void webpageToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        // Process.Start with a web address hands it to the shell's default handler. A failure is
        // shown only as a warning.
        Process.Start(SoftwareProperties.WeldaniaWebsite);
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, string.Format("Unable to open website! \n{0}", ex.Message), 
          "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }

    private void howToToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        Process.Start(SoftwareProperties.WeldaniaHowto);
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, string.Format("Unable to open website! \n{0}", ex.Message), 
          "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }

    private void updateToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // RunWorkerAsync throws if the worker is already running, hence the IsBusy check. The flag
      // marks this as a check the user started, so the completion handler also reports "up to
      // date" and connection failures.
      if (!backgroundWorkerCheckForUpdate.IsBusy)
      {
        _ShowYouAreUsingLatestMessage = true;
        backgroundWorkerCheckForUpdate.RunWorkerAsync();
      }
      else
      {
        MessageBox.Show(this, "Update service is busy, please wait a few seconds",
          "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }

    private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
    {
      using (About tmpAbout = new About())
      {
        tmpAbout.ShowDialog();
      }
    }

    private void backgroundWorkerCheckForUpdate_DoWork(object sender, DoWorkEventArgs e)
    {
      // Reset first so that a failed or empty check leaves null, which the completion handler
      // treats as "could not connect". The completion handler runs on the UI thread after this
      // method finishes, so it sees the final value.
      _NewVersion = null;
      // A local error text: the shared _ErrorMessage field is used by the UI thread meanwhile.
      string tmpErrorMessage;
      SoftwareUpdate tmpSoftwareUpdate = new SoftwareUpdate(SoftwareProperties.ZalnoTecUpdateURL, out tmpErrorMessage);
      if (tmpErrorMessage == string.Empty)
      {
        if (tmpSoftwareUpdate.Version != null)
        {
          _NewVersion = tmpSoftwareUpdate.Version;
        }
      }
    }

    private void backgroundWorkerCheckForUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // A newer version opens the Update dialog. An equal version, or no version at all, produces
      // a message only when _ShowYouAreUsingLatestMessage is set. A server version older than the
      // running one shows nothing.
      if (_NewVersion != null && _NewVersion > SoftwareProperties.SoftwareVersion)
      {
        using (Update tmpUpdate = new Update(_NewVersion))
        {
          this.DialogResult = tmpUpdate.ShowDialog();
        }
      }
      else if (_NewVersion == SoftwareProperties.SoftwareVersion && _ShowYouAreUsingLatestMessage)
      {
        MessageBox.Show(this, string.Format("You are using the latest weldania SeldaTix {0}", SoftwareProperties.SoftwareVersion.ToString()),
          "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      else if (_NewVersion == null && _ShowYouAreUsingLatestMessage)
      {
        MessageBox.Show(this, "Unable to connect to server! \nCheck your internet connection or firewall settings!",
          "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void buttonAdd_Click(object sender, EventArgs e)
    {
      // While files are being added or processed, these buttons do nothing; the same guard appears
      // in most handlers below.
      if (!_AddRunning && !_ProcessRunning)
      {
        contextMenuStripAdd.Show(buttonAdd, 50, 30);
      }
    }

    private void buttonAddCancel_Click(object sender, EventArgs e)
    {
      // Only raises the flag; nothing in this handler stops the add operation itself.
      _AddCanceled = true;
    }

    private void filesToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (!_AddRunning && !_ProcessRunning)
      {
        // Forwards the call to the menu item's handler, passing that item as the sender, so the
        // toolbar and the menu share one implementation.
        addFilesToolStripMenuItem_Click(addFilesToolStripMenuItem, EventArgs.Empty);
      }
    }

    private void folderToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (!_AddRunning && !_ProcessRunning)
      {
        addFolderToolStripMenuItem_Click(addFolderToolStripMenuItem, EventArgs.Empty);
      }
    }

    private void buttonClear_Click(object sender, EventArgs e)
    {
      if (!_AddRunning && !_ProcessRunning)
      {
        contextMenuStripClear.Show(buttonClear, 50, 30);
      }
    }

    private void selectedToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (!_AddRunning && !_ProcessRunning)
      {
        clearSelectedToolStripMenuItem_Click(clearSelectedToolStripMenuItem, EventArgs.Empty);
      }
    }

    private void allToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (!_AddRunning && !_ProcessRunning)
      {
        clearAllToolStripMenuItem_Click(clearAllToolStripMenuItem, EventArgs.Empty);
      }
    }

    private void buttonTarget_Click(object sender, EventArgs e)
    {
      if (!_AddRunning && !_ProcessRunning)
      {
        targetFolderToolStripMenuItem_Click(targetFolderToolStripMenuItem, EventArgs.Empty);
      }
    }

    private void buttonOpenTarget_Click(object sender, EventArgs e)
    {
      // Not guarded by the busy flags, so the target folder can still be opened while work is
      // running.
      openTargetFolderToolStripMenuItem_Click(openTargetFolderToolStripMenuItem, EventArgs.Empty);
    }

    private void buttonProcessStart_Click(object sender, EventArgs e)
    {
      if (!_AddRunning && !_ProcessRunning)
      {
        startToolStripMenuItem_Click(startToolStripMenuItem, EventArgs.Empty);
      }
    }

    private void buttonProcessCancel_Click(object sender, EventArgs e)
    {
      // Also unguarded, because cancelling has to work while processing is running.
      cancelToolStripMenuItem_Click(cancelToolStripMenuItem, EventArgs.Empty);
    }

    private void buttonLog_Click(object sender, EventArgs e)
    {
      // Passes a null sender; the log handler is reached the same way from here and from its menu.
      logToolStripMenuItem_Click(null, EventArgs.Empty);
    }

    private void dataGridViewFiles_MouseClick(object sender, MouseEventArgs e)
    {
      // A right-click below the header opens the row menu, but only when rows are selected and no
      // work is running. A right-click on the header opens the column menu at any time. A click
      // exactly at Y equal to ColumnHeadersHeight matches neither branch.
      if (e.Button == MouseButtons.Right && dataGridViewFiles.SelectedRows.Count > 0 && e.Location.Y > dataGridViewFiles.ColumnHeadersHeight && !_AddRunning && !_ProcessRunning)
      {
        contextMenuStripDataGridViewSelected.Show(dataGridViewFiles, new Point(e.X, e.Y));
      }
      else if (e.Button == MouseButtons.Right && e.Location.Y < dataGridViewFiles.ColumnHeadersHeight)
      {
        contextMenuStripDataGridViewColumns.Show(dataGridViewFiles, new Point(e.X, e.Y));
      }
    }

    private void dataGridViewFiles_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      // The column ranges depend on column indexes and therefore on column order. Columns strictly
      // between Output and Artist open the input file. The Output column opens the path stored in
      // the file-path cell's Tag. Columns after Tags start editing.
      if (e.RowIndex > -1 && e.ColumnIndex > ColumnSoftwareInfoOutput.Index && e.ColumnIndex < ColumnTagInfoArtist.Index)
      {
        try
        {
          // Formatting with "{0}" turns a null cell value into an empty string instead of
          // throwing, and File.Exists returns false for that empty path.
          string tmpPath = string.Format("{0}", dataGridViewFiles.Rows[e.RowIndex].Cells[ColumnFileInfoFilePath.Index].Value);
          if (File.Exists(tmpPath))
          {
            Process.Start(tmpPath);
          }
        }
        catch (Exception ex)
        {
          MessageBox.Show(this, string.Format("Cannot open file! \n{0}", ex.Message),
            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      else if (e.RowIndex > -1 && e.ColumnIndex == ColumnSoftwareInfoOutput.Index)
      {
        try
        {
          string tmpPath = string.Format("{0}", dataGridViewFiles.Rows[e.RowIndex].Cells[ColumnFileInfoFilePath.Index].Tag);
          // The output file is opened only when the Output cell shows text and the path kept in
          // the Tag exists.
          if (File.Exists(tmpPath) && string.Format("{0}", dataGridViewFiles.Rows[e.RowIndex].Cells[ColumnSoftwareInfoOutput.Index].Value) != string.Empty)
          {
            Process.Start(tmpPath);
          }
        }
        catch (Exception ex)
        {
          MessageBox.Show(this, string.Format("Cannot open file! \n{0}", ex.Message),
            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      else if (e.RowIndex > -1 && e.ColumnIndex > ColumnTagInfoTags.Index)
      {
        if (!dataGridViewFiles.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
        {
          // BeginEdit(false) starts editing the current cell without selecting all of its text.
          dataGridViewFiles.BeginEdit(false);
        }
      }
    }

    private void dataGridViewFiles_SelectionChanged(object sender, EventArgs e)
    {
      // While files are being added, selection changes update neither the count nor the preview.
      if (!_AddRunning)
      {
        toolStripStatusLabelSelectedFiles.Text = dataGridViewFiles.SelectedRows.Count.ToString();
        // The preview is cleared first so a file without artwork never shows the previous file's
        // cover; the previous image is released once it is no longer shown.
        Image tmpPreviousImage = pictureBoxArtwork.Image;
        pictureBoxArtwork.Image = null;
        if (tmpPreviousImage != null)
        {
          tmpPreviousImage.Dispose();
        }
        if (dataGridViewFiles.SelectedRows.Count > 0)
        {
          try
          {
            // Only rows whose artwork cell holds boolean true are read. A null cell is skipped,
            // and any other failure is swallowed by the outer catch.
            if (dataGridViewFiles.SelectedRows[0].Cells[ColumnTagInfoArtwork.Index].Value != null &&
              (bool)dataGridViewFiles.SelectedRows[0].Cells[ColumnTagInfoArtwork.Index].Value)
            {
              FileInfo tmpFI = new FileInfo(dataGridViewFiles.SelectedRows[0].Cells[ColumnFileInfoFilePath.Index].Value.ToString());
              byte[] tmpPictureData = null;
              
              // Unlike GetArtwork, this uses the file's real extension in lowercase. It looks only
              // at the first picture, so for ID3v2 an invalid first picture shows no preview even
              // if later pictures are valid.
              switch (tmpFI.Extension.ToLower())
              {
                case ".mp1": case ".mp2": case ".mp3": case ".aac":
                  ID3v2 tmpTagID3v2 = new ID3v2(tmpFI.FullName, out _ErrorMessage);
                  if (_ErrorMessage == string.Empty)
                  {
                    if (tmpTagID3v2.ArtworkTag != null && tmpTagID3v2.ArtworkTag.Pictures.Count > 0)
                    {
                      if (tmpTagID3v2.ArtworkTag.Pictures[0].IsValid)
                      {
                        tmpPictureData = tmpTagID3v2.ArtworkTag.Pictures[0].PictureData;
                      }
                    }
                  }
                  break;
                case ".m4a": case ".m4v": case ".mp4":
                  MPEG4 tmpMpeg4Info = new MPEG4(tmpFI.FullName, false, out _ErrorMessage);
                  if (_ErrorMessage == string.Empty)
                  {
                    if (tmpMpeg4Info.Moov != null && tmpMpeg4Info.Moov.Meta != null && tmpMpeg4Info.Moov.Meta.Ilst != null)
                    {
                      if (tmpMpeg4Info.Moov.Meta.Ilst.ArtworkImage != null)
                      {
                        ImageConverter tmpImgConvert = new ImageConverter();
                        tmpPictureData = (byte[])tmpImgConvert.ConvertTo(tmpMpeg4Info.Moov.Meta.Ilst.ArtworkImage, typeof(byte[]));
                      }
                    }
                  }
                  break;
                case ".wma":
                  ASF tmpAsfInfo = new ASF(tmpFI.FullName, false, out _ErrorMessage);
                  if (_ErrorMessage == string.Empty)
                  {
                    if (tmpAsfInfo.ASFExtendedContentDescription != null && tmpAsfInfo.ASFExtendedContentDescription.ASFArtwork.Count > 0)
                    {
                      // For WMA, Ogg and FLAC, the first picture's bytes are used without an
                      // IsValid check; bytes that cannot be decoded fail in the try block below.
                      tmpPictureData = tmpAsfInfo.ASFExtendedContentDescription.ASFArtwork[0].PictureData;
                    }
                  }
                  break;
                case ".ogg":
                  OGGVorbis tmpVorbisInfo = new OGGVorbis(tmpFI.FullName, false, out _ErrorMessage);
                  if (_ErrorMessage == string.Empty)
                  {
                    if (tmpVorbisInfo.VorbisComments != null && tmpVorbisInfo.VorbisComments.ListPictureItems.Count > 0)
                    {
                      tmpPictureData = tmpVorbisInfo.VorbisComments.ListPictureItems[0].PictureData;
                    }
                  }
                  break;
                case ".aiff": case ".aif": case ".aifc": case ".afc":
                  AIFF tmpAiffInfo = new AIFF(tmpFI.FullName, out _ErrorMessage);
                  if (_ErrorMessage == string.Empty && tmpAiffInfo.ID3v2 != null)
                  {
                    if (tmpAiffInfo.ID3v2.ArtworkTag != null && tmpAiffInfo.ID3v2.ArtworkTag.Pictures.Count > 0)
                    {
                      if (tmpAiffInfo.ID3v2.ArtworkTag.Pictures[0].IsValid)
                      {
                        tmpPictureData = tmpAiffInfo.ID3v2.ArtworkTag.Pictures[0].PictureData;
                      }
                    }
                  }
                  break;
                case ".mpc": case ".mp+": case ".mpp": case ".ape": case ".wv":
                  APE tmpApeInfo = new APE(tmpFI.FullName, out _ErrorMessage);
                  if (_ErrorMessage == string.Empty && tmpApeInfo.TagInfo != null)
                  {
                    if (tmpApeInfo.TagInfo.Covers.Count > 0)
                    {
                      foreach (Image tmpPictureArtwork in tmpApeInfo.TagInfo.Covers)
                      {
                        if (tmpPictureArtwork != null)
                        {
                          ImageConverter tmpImgConvert = new ImageConverter();
                          tmpPictureData = (byte[])tmpImgConvert.ConvertTo(tmpPictureArtwork, typeof(byte[]));
                          break;
                        }
                      }
                    }
                  }
                  else if (tmpFI.Extension.ToLower() == ".ape")
                  {
                    ID3v2 tmpApeTagID3v2 = new ID3v2(tmpFI.FullName, out _ErrorMessage);
                    if (_ErrorMessage == string.Empty)
                    {
                      if (tmpApeTagID3v2.ArtworkTag != null && tmpApeTagID3v2.ArtworkTag.Pictures.Count > 0)
                      {
                        if (tmpApeTagID3v2.ArtworkTag.Pictures[0].IsValid)
                        {
                          tmpPictureData = tmpApeTagID3v2.ArtworkTag.Pictures[0].PictureData;
                        }
                      }
                    }
                  }
                  break;
                case ".flac":
                  FLAC tmpFlacInfo = new FLAC(tmpFI.FullName, false, out _ErrorMessage);
                  if (_ErrorMessage == string.Empty)
                  {
                    if (tmpFlacInfo.Pictures.Count > 0)
                    {
                      tmpPictureData = tmpFlacInfo.Pictures[0].PictureData;
                    }
                  }
                  break;
                default:
                  break;
              }
              
              try 
              {
                // A null tmpPictureData makes the MemoryStream constructor throw, and the empty
                // catch leaves the preview blank. The stream stays open because GDI+ needs it for
                // as long as the Image is in use.
                MemoryStream tmpMemoryStream = new MemoryStream(tmpPictureData);
                Image tmpImage = Image.FromStream(tmpMemoryStream);
                if (tmpImage != null)
                {
                  pictureBoxArtwork.Image = tmpImage;
                }
              }
              catch { }
            }
          }
          catch
          {
          }
        }
      }
    }

    private void buttonDataGridViewColumn_Click(object sender, EventArgs e)
    {
      // Drops the column-chooser menu just below the button, the same menu that a right-click on
      // the grid header opens.
      contextMenuStripDataGridViewColumns.Show(buttonDataGridViewColumn, 0, 20);
    }

    private void outputToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Each column menu item sets one column's visibility to match its Checked state; the
      // handlers below follow the same pattern.
      ColumnSoftwareInfoOutput.Visible = outputToolStripMenuItem.Checked;
    }

    private void inputToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ColumnSoftwareInfoInput.Visible = inputToolStripMenuItem.Checked;
    }

    private void filePathToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ColumnFileInfoFilePath.Visible = filePathToolStripMenuItem.Checked;
    }

    private void fileNameToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ColumnFileInfoFileName.Visible = fileNameToolStripMenuItem.Checked;
    }

    private void typeToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ColumnFileInfoFileType.Visible = typeToolStripMenuItem.Checked;
    }

    private void sizeToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ColumnFileInfoFileSize.Visible = sizeToolStripMenuItem.Checked;
    }

    private void bitrateToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ColumnAudioInfoBitrate.Visible = bitrateToolStripMenuItem.Checked;
    }

    private void channelsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ColumnAudioInfoChannels.Visible = channelsToolStripMenuItem.Checked;
    }

    private void frequencyToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ColumnAudioInfoFrequency.Visible = frequencyToolStripMenuItem.Checked;
    }

    private void durationToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ColumnAudioInfoDuration.Visible = durationToolStripMenuItem.Checked;
    }

    private void descriptionToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ColumnAudioInfoDescription.Visible = descriptionToolStripMenuItem.Checked;
    }

    private void tagsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ColumnTagInfoTags.Visible = tagsToolStripMenuItem.Checked;
    }

    private void artistToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ColumnTagInfoArtist.Visible = artistToolStripMenuItem.Checked;
    }
  }
}
