/*
 * Handles the main form's file grid and its output-format panel. The column-visibility menu items
 * show or hide grid columns, and the rating and genre menus write into cells of the selected rows.
 * Dropping files or folders on the grid builds _ListFiles from supported paths and then adds each
 * file to the grid under a progress display, while _AddRunning blocks further drops and the
 * output-setup menus. Choosing an output type swaps which encoder tab, metadata group and channel
 * list are shown, then resets that tab to its defaults, so the Fill methods must have bound the
 * option lists before any Reset sets their SelectedIndex. The status helpers total the grid's file
 * sizes and report free space on the drive of the target folder.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using weldaniaID3;
using System.Collections.Generic;

namespace zalnoTec
{
	public partial class Default : Form
	{
		/// <summary>
		/// Copies the menu item's Checked state onto its column, so the column is visible exactly
		/// while the item reads checked; every tag-column handler down to the comments column
		/// follows this same one-line pattern.
		/// </summary>
		private void titleToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			ColumnTagInfoTitle.Visible = titleToolStripMenuItem.Checked;
		}
		private void albumToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			ColumnTagInfoAlbum.Visible = albumToolStripMenuItem.Checked;
		}
		private void genreToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			ColumnTagInfoGenre.Visible = genreToolStripMenuItem.Checked;
		}
		private void yearToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			ColumnTagInfoYear.Visible = yearToolStripMenuItem.Checked;
		}
		private void ratingToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			ColumnTagInfoRating.Visible = ratingToolStripMenuItem.Checked;
		}
		private void trackToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			ColumnTagInfoTrack.Visible = trackToolStripMenuItem.Checked;
		}
		private void discToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			ColumnTagInfoDisc.Visible = discToolStripMenuItem.Checked;
		}
		private void artworkToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			ColumnTagInfoArtwork.Visible = artworkToolStripMenuItem.Checked;
		}
		private void bPMToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			ColumnTagInfoBPM.Visible = bPMToolStripMenuItem.Checked;
		}
		private void albumArtistToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			ColumnTagInfoAlbumArtist.Visible = albumArtistToolStripMenuItem.Checked;
		}
		private void originalArtistToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			ColumnTagInfoOriginalArtist.Visible = originalArtistToolStripMenuItem.Checked;
		}
		private void composerToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			ColumnTagInfoComposer.Visible = composerToolStripMenuItem.Checked;
		}
		private void publisherToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			ColumnTagInfoPublisher.Visible = publisherToolStripMenuItem.Checked;
		}
		private void uRLToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			ColumnTagInfoURL.Visible = uRLToolStripMenuItem.Checked;
		}
		private void copyrightToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			ColumnTagInfoCopyright.Visible = copyrightToolStripMenuItem.Checked;
		}
		private void encodedToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			ColumnTagInfoEncoded.Visible = encodedToolStripMenuItem.Checked;
		}
		private void commentsToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			ColumnTagInfoComments.Visible = commentsToolStripMenuItem.Checked;
		}

		private void openContainingFolderToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			// Any exception, such as a row whose path cell is null, is swallowed and also ends the
			// loop, so the selected rows after the failing one are not opened.
			try
			{
				FileInfo f;
				foreach (DataGridViewRow r in dataGridViewFiles.SelectedRows)
				{
					f = new FileInfo(r.Cells[ColumnFileInfoFilePath.Index].Value.ToString());
					// Starting a process on a directory path opens it in the shell's file browser;
					// there is no de-duplication, so two selected files in the same folder open
					// that folder twice.
					System.Diagnostics.Process.Start(f.Directory.FullName);
				}
			}
			catch{}
		}
		private void toolStripMenuItemStar5_Click(Object sender, EventArgs e)
		{
			foreach (DataGridViewRow r in dataGridViewFiles.SelectedRows)
			{
				// Only the grid cell is changed here, to the display string RatingToStars builds
				// for the chosen star count; the selected rows each get the same value.
				r.Cells[ColumnTagInfoRating.Index].Value = zalnoTec.Methods.RatingToStars(5);
			}
		}
		private void toolStripMenuItemStar4_Click(Object sender, EventArgs e)
		{
			foreach (DataGridViewRow r in dataGridViewFiles.SelectedRows)
			{
				r.Cells[ColumnTagInfoRating.Index].Value = zalnoTec.Methods.RatingToStars(4);
			}
		}
		private void toolStripMenuItemStar3_Click(Object sender, EventArgs e)
		{
			foreach (DataGridViewRow r in dataGridViewFiles.SelectedRows)
			{
				r.Cells[ColumnTagInfoRating.Index].Value = zalnoTec.Methods.RatingToStars(3);
			}
		}
		private void toolStripMenuItemStar2_Click(Object sender, EventArgs e)
		{
			foreach (DataGridViewRow r in dataGridViewFiles.SelectedRows)
			{
				r.Cells[ColumnTagInfoRating.Index].Value = zalnoTec.Methods.RatingToStars(2);
			}
		}
		private void toolStripMenuItemStar1_Click(Object sender, EventArgs e)
		{
			foreach (DataGridViewRow r in dataGridViewFiles.SelectedRows)
			{
				r.Cells[ColumnTagInfoRating.Index].Value = zalnoTec.Methods.RatingToStars(1);
			}
		}
		private void noneToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			foreach (DataGridViewRow r in dataGridViewFiles.SelectedRows)
			{
				// Clearing a rating writes an empty string, not a zero-star string, so an empty
				// Rating cell is how "no rating" appears.
				r.Cells[ColumnTagInfoRating.Index].Value = string.Empty;
			}
		}

		private void genresToolStripMenuItem_MouseEnter(Object sender, EventArgs e)
		{
			// The genre submenu is filled lazily on first hover; the Count check keeps later
			// hovers from adding duplicate items and subscribing the click handler again.
			if (contextMenuStripGenres.Items.Count == 0)
			{
				foreach (string genre in ID3v1Properties.Genres)
				{
					ToolStripMenuItem item = new ToolStripMenuItem();
					item.Text = genre;
					item.Click += new EventHandler(objToolStripMenuItem_OnClick);
					contextMenuStripGenres.Items.Add(item);
				}
			}
		}

		/// <summary>
		/// Shared click handler for every generated genre item; it reads the genre from the clicked
		/// item's Text, so no per-item state is needed.
		/// </summary>
		private void objToolStripMenuItem_OnClick(Object sender, EventArgs e)
		{
			ToolStripMenuItem clickedItem = sender as ToolStripMenuItem;
			foreach (DataGridViewRow r in dataGridViewFiles.SelectedRows)
			{
				// The item text "None" maps to an empty Genre cell, and any other genre text is
				// written verbatim to each selected row.
				if (clickedItem.Text != "None")
				{
					r.Cells[ColumnTagInfoGenre.Index].Value = clickedItem.Text;
				}
				else
				{
					r.Cells[ColumnTagInfoGenre.Index].Value = string.Empty;
				}
			}
		}

		private void dataGridViewFiles_DragEnter(Object sender, DragEventArgs e)
		{
			// A drop is accepted only for file-drop data and only while neither an add nor a
			// processing run is in progress; any other case shows the no-drop cursor.
			if (e.Data.GetDataPresent(DataFormats.FileDrop) && !_AddRunning && !_ProcessRunning)
			{
				e.Effect = DragDropEffects.Link;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}
		private void dataGridViewFiles_DragDrop(Object sender, DragEventArgs e)
		{
			// Set first so that DragEnter and the output-setup button refuse while files are being
			// added; it is cleared at the end even if the body throws, because the outer catch
			// swallows the exception.
			_AddRunning = true;
			_AddCanceled = false;

			AddFilesToDataGridProgressBarClear();

			// The start time is recorded just before the timer starts, so the elapsed-time display
			// counts from the moment of the drop.
			_AddStartDateTime = DateTime.Now;

			timerDataGridElapsed.Start();

			try
			{
				// The dropped entries may be files or folders; files are kept only if their
				// extension is supported, and folders are set aside to be scanned after all loose
				// files.
				string[] filesDropped = (string[])e.Data.GetData(DataFormats.FileDrop, false);
				List<string> subFolder = new List<string>();

				AddFilesToDataGridProgressBarClear();
				dataGridViewFiles.Hide();
				AddFilesToDataGridProgressBarShow(false);

				// Only the pending list is cleared, so each drop starts its own list of files to
				// add.
				_ListFiles.Clear();
				FileInfo f;
				foreach (string s in filesDropped)
				{
					if (File.Exists(s))
					{
						try
						{
							f = new FileInfo(s);
							if (zalnoTec.SoftwareProperties.IsSupportedExtension(f.Extension))
							{
								_ListFiles.Add(s);
							}
						}
						catch{}
					}
					else if (Directory.Exists(s))
					{
						// Folders are deferred, so _ListFiles holds the directly dropped files
						// first, in drop order, followed by whatever the folder scans contribute.
						subFolder.Add(s);
					}
				}

				foreach (string folder in subFolder)
				{
					// Existence is checked again because a folder may be gone by the time it is
					// scanned.
					if (Directory.Exists(folder))
					{
						GetFiles(folder);
						GetDirectories(folder);
					}
				}

				// The progress range runs from zero to the number of listed files; for example, 3
				// files give a maximum of 3 with one increment per file.
				AddFilesToDataGridProgressBarStart(0, _ListFiles.Count);
				foreach (string file in _ListFiles)
				{
					// The cancel flag, reset at the start of the drop, is checked before each
					// file; once it is set, the break leaves the remaining files out of the grid.
					if (!_AddCanceled)
					{
						// A listed file may have been removed since it was collected, so it is
						// checked again; the per-file try lets one unreadable file fail without
						// stopping the rest.
						if (File.Exists(file))
						{
							try
							{
								f = new FileInfo(file);
								AddFilesToDataGridProgressBarIncrement(string.Format("{0}", f.Name));

								FileToDataGridView(f);
							}
							catch{}
						}
					}
					else
					{
						break;	// exit foreach loop
					}
				}

				AddFilesToDataGridProgressBarShow(true);
				AddFilesToDataGridProgressBarStop();
			}
			catch{}

			timerDataGridElapsed.Stop();

			_AddRunning = false;
		}

		/// <summary>
		/// DisplayMember and ValueMember are set before DataSource, so SelectedValue returns each
		/// entry's Value field, the string the type switch below matches on.
		/// </summary>
		private void ComboBoxOutputFileTypeFill()
		{
			zalnoTec.SoftwareOptions.Encdec.General encdecLists = new zalnoTec.SoftwareOptions.Encdec.General();

			comboBoxOutputFileType.DisplayMember = "Name";
			comboBoxOutputFileType.ValueMember = "Value";

			comboBoxOutputFileType.DataSource = encdecLists.ListOutputFileType;
		}
		private void comboBoxOutputFileType_SelectedIndexChanged(Object sender, EventArgs e)
		{
			// The switch matches on the bound Value; a value other than mp3, mp4, m4a or wav
			// leaves the whole panel as it was.
			switch (comboBoxOutputFileType.SelectedValue.ToString())
			{
				case "mp3":
					labelTxtOutput.Text = "Output [Lame]";

					tabControlMp3EncodingOptions.Visible = true;
					tabControlMp4FaacEncodingOptions.Visible = false;
					tabControlMp4NeroEncodingOptions.Visible = false;
					tabControlWavDecoding.Visible = false;

					buttonOutputSetup.Visible = true;

					zalnoTec.SoftwareOptions.Encdec.Mp3.Channels EncdecMp3Channels = new zalnoTec.SoftwareOptions.Encdec.Mp3.Channels();
					comboBoxChannels.DisplayMember = "Name";
					comboBoxChannels.ValueMember = "Value";
					comboBoxChannels.DataSource = EncdecMp3Channels.ListChannels;
					// SelectedIndex is set only after the new channel list is bound, because the
					// index refers to that list; a default index outside its range would throw.
					comboBoxChannels.SelectedIndex = DefaultValues.comboBoxMp3Channels_SelectedIndex;

					groupBoxMp3Metadata.Visible = true;
					groupBoxMp4Metadata.Visible = false;

					groupBoxArtwork.Visible = true;

					// Each switch of output type restores the tab's defaults, so option changes
					// the user made before switching are lost.
					TabMp3Reset();

					// checkBoxArtwork is shared with the mp4 path, so the ID3v2 handler is called
					// directly to re-sync it and the ID3v2 version box with the ID3v2 checkbox.
					checkBoxID3v2_CheckedChanged(comboBoxOutputFileType, EventArgs.Empty);
					break;
				case "mp4":
				case "m4a":
					// The encoder for mp4 and m4a is chosen by the two menu items; if neither is
					// checked, only the iTunes re-sync below runs and the tabs stay as they were.
					if (faacToolStripMenuItem.Checked)
					{
						labelTxtOutput.Text = "Output [Faac]";

						tabControlMp3EncodingOptions.Visible = false;
						tabControlMp4FaacEncodingOptions.Visible = true;
						tabControlMp4NeroEncodingOptions.Visible = false;
						tabControlWavDecoding.Visible = false;

						buttonOutputSetup.Visible = true;

						SoftwareOptions.Encdec.Mp4Faac.Channels EncdecMp4FaacChannels = new zalnoTec.SoftwareOptions.Encdec.Mp4Faac.Channels();
						comboBoxChannels.DisplayMember = "Name";
						comboBoxChannels.ValueMember = "Value";
						comboBoxChannels.DataSource = EncdecMp4FaacChannels.ListChannels;
						comboBoxChannels.SelectedIndex = DefaultValues.comboBoxMp4FaacChannels_SelectedIndex;

						groupBoxMp3Metadata.Visible = false;
						groupBoxMp4Metadata.Visible = true;

						groupBoxArtwork.Visible = true;

						TabMp4FaacReset();
					}
					else if (neroAacEncToolStripMenuItem.Checked)
					{
						labelTxtOutput.Text = "Output [NeroAacEnc]";

						tabControlMp3EncodingOptions.Visible = false;
						tabControlMp4FaacEncodingOptions.Visible = false;
						tabControlMp4NeroEncodingOptions.Visible = true;
						tabControlWavDecoding.Visible = false;

						buttonOutputSetup.Visible = true;

						SoftwareOptions.Encdec.Mp4Nero.Channels EncdecMp4NeroChannels = new zalnoTec.SoftwareOptions.Encdec.Mp4Nero.Channels();
						comboBoxChannels.DisplayMember = "Name";
						comboBoxChannels.ValueMember = "Value";
						comboBoxChannels.DataSource = EncdecMp4NeroChannels.ListChannels;
						comboBoxChannels.SelectedIndex = DefaultValues.comboBoxMp4NeroChannels_SelectedIndex;

						groupBoxMp3Metadata.Visible = false;
						groupBoxMp4Metadata.Visible = true;

						groupBoxArtwork.Visible = true;

						TabMp4NeroReset();
					}

					// For both AAC encoders, artwork availability follows the iTunes checkbox
					// instead of the ID3v2 one.
					checkBoxiTunes_CheckedChanged(comboBoxOutputFileType, EventArgs.Empty);
					break;
				case "wav":
					labelTxtOutput.Text = "Output [Decode]";

					tabControlMp3EncodingOptions.Visible = false;
					tabControlMp4FaacEncodingOptions.Visible = false;
					tabControlMp4NeroEncodingOptions.Visible = false;
					tabControlWavDecoding.Visible = true;

					// Plain decoding to wav has no setup menu, no metadata group and no artwork,
					// so all three are hidden.
					buttonOutputSetup.Visible = false;

					zalnoTec.SoftwareOptions.Encdec.Wav.Channels EncdecWavChannels = new zalnoTec.SoftwareOptions.Encdec.Wav.Channels();
					comboBoxChannels.DisplayMember = "Name";
					comboBoxChannels.ValueMember = "Value";
					comboBoxChannels.DataSource = EncdecWavChannels.ListChannels;
					comboBoxChannels.SelectedIndex = DefaultValues.comboBoxWavChannels_SelectedIndex;

					groupBoxMp3Metadata.Visible = false;
					groupBoxMp4Metadata.Visible = false;

					groupBoxArtwork.Visible = false;

					TabWavReset();
					break;
			}
		}

		private void buttonOutputSetup_Click(Object sender, EventArgs e)
		{
			// Only mp3 and mp4/m4a have setup menus; for wav the button is hidden, and a click
			// during an add or a processing run is ignored.
			switch (comboBoxOutputFileType.SelectedValue.ToString())
			{
				case "mp3":
					if ((!_AddRunning) && (!_ProcessRunning))
					{
						// The menu opens at offset (0, 20) in the button's own coordinates, that
						// is 20 pixels below its top-left corner.
						contextMenuStripOutputSetupMp3.Show(buttonOutputSetup, 0, 20);
					}
					break;
				case "mp4":
				case "m4a":
					if ((!_AddRunning) && (!_ProcessRunning))
					{
						contextMenuStripOutputSetupMp4.Show(buttonOutputSetup, 0, 20);
					}
					break;
			}
		}
		private void vbrnewToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			// Makes the two VBR items act like radio buttons: clicking the item that is already
			// checked does nothing, so one of the pair always stays checked.
			if (!vbrnewToolStripMenuItem.Checked)
			{
				vbrnewToolStripMenuItem.Checked = true;
				vbroldToolStripMenuItem.Checked = false;
			}
		}
		private void vbroldToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			if (!vbroldToolStripMenuItem.Checked)
			{
				vbrnewToolStripMenuItem.Checked = false;
				vbroldToolStripMenuItem.Checked = true;
			}
		}
		private void faacToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			// Same exclusive-choice rule as the VBR items, followed by a rerun of the type handler
			// so the panel switches to the chosen encoder's tab; the handler ignores its sender
			// argument.
			if (!faacToolStripMenuItem.Checked)
			{
				faacToolStripMenuItem.Checked = true;
				neroAacEncToolStripMenuItem.Checked = false;
				comboBoxOutputFileType_SelectedIndexChanged(faacToolStripMenuItem, EventArgs.Empty);
			}
		}
		private void neroAacEncToolStripMenuItem_Click(Object sender, EventArgs e)
		{
			if (!neroAacEncToolStripMenuItem.Checked)
			{
				faacToolStripMenuItem.Checked = false;
				neroAacEncToolStripMenuItem.Checked = true;
				comboBoxOutputFileType_SelectedIndexChanged(neroAacEncToolStripMenuItem, EventArgs.Empty);
			}
		}

		private void radioButtonMp3PortableVBR_CheckedChanged(Object sender, EventArgs e)
		{
			// Enables only the VBR list and disables its CBR twin, whose handler does the reverse,
			// so only one of the pair's lists is editable at a time.
			comboBoxMp3PortableVBR.Enabled = true;
			comboBoxMp3PortableCBR.Enabled = false;
		}
		private void radioButtonMp3PortableCBR_CheckedChanged(Object sender, EventArgs e)
		{
			comboBoxMp3PortableVBR.Enabled = false;
			comboBoxMp3PortableCBR.Enabled = true;
		}
		private void radioButtonMp3AdvancedVBR_CheckedChanged(Object sender, EventArgs e)
		{
			comboBoxMp3AdvancedVBR.Enabled = true;
			comboBoxMp3AdvancedCBR.Enabled = false;
		}
		private void radioButtonMp3AdvancedCBR_CheckedChanged(Object sender, EventArgs e)
		{
			comboBoxMp3AdvancedVBR.Enabled = false;
			comboBoxMp3AdvancedCBR.Enabled = true;
		}

		/// <summary>
		/// Binds the four mp3 option lists and then applies their defaults; Reset has to come after
		/// binding because it sets SelectedIndex on these lists.
		/// </summary>
		private void TabMp3Fill()
		{
			zalnoTec.SoftwareOptions.Encdec.Mp3.Portable mp3Portable = new zalnoTec.SoftwareOptions.Encdec.Mp3.Portable();
			zalnoTec.SoftwareOptions.Encdec.Mp3.Advanced mp3Advanced = new zalnoTec.SoftwareOptions.Encdec.Mp3.Advanced();

			comboBoxMp3PortableVBR.DisplayMember = "Name";
			comboBoxMp3PortableVBR.ValueMember = "Value";

			comboBoxMp3PortableVBR.DataSource = mp3Portable.ListPortableVBR;

			comboBoxMp3PortableCBR.DisplayMember = "Name";
			comboBoxMp3PortableCBR.ValueMember = "Value";

			comboBoxMp3PortableCBR.DataSource = mp3Portable.ListPortableCBR;

			comboBoxMp3AdvancedVBR.DisplayMember = "Name";
			comboBoxMp3AdvancedVBR.ValueMember = "Value";

			comboBoxMp3AdvancedVBR.DataSource = mp3Advanced.ListAdvancedVBR;

			comboBoxMp3AdvancedCBR.DisplayMember = "Name";
			comboBoxMp3AdvancedCBR.ValueMember = "Value";

			comboBoxMp3AdvancedCBR.DataSource = mp3Advanced.ListAdvancedCBR;

			TabMp3Reset();
		}
		private void TabMp3Reset()
		{
			comboBoxMp3PortableVBR.SelectedIndex = DefaultValues.comboBoxMp3PortableVBR_SelectedIndex;
			comboBoxMp3PortableCBR.SelectedIndex = DefaultValues.comboBoxMp3PortableCBR_SelectedIndex;
			comboBoxMp3AdvancedVBR.SelectedIndex = DefaultValues.comboBoxMp3AdvancedVBR_SelectedIndex;
			comboBoxMp3AdvancedCBR.SelectedIndex = DefaultValues.comboBoxMp3AdvancedCBR_SelectedIndex;

			// The first tab is reselected, so a reset always shows the first options page.
			tabControlMp3EncodingOptions.SelectedIndex = 0;

			// Setting Checked raises CheckedChanged only when the value actually changes, so if
			// VBR was already checked the enabled state of the combos is left as it was.
			radioButtonMp3PortableVBR.Checked = true;
			radioButtonMp3AdvancedVBR.Checked = true;
		}

		private void radioButtonMp4FaacPortableVBR_CheckedChanged(Object sender, EventArgs e)
		{
			comboBoxMp4FaacPortableVBR.Enabled = true;
			comboBoxMp4FaacPortableABR.Enabled = false;
		}
		private void radioButtonMp4FaacPortableABR_CheckedChanged(Object sender, EventArgs e)
		{
			comboBoxMp4FaacPortableVBR.Enabled = false;
			comboBoxMp4FaacPortableABR.Enabled = true;
		}
		private void radioButtonMp4FaacAdvancedVBR_CheckedChanged(Object sender, EventArgs e)
		{
			comboBoxMp4FaacAdvancedVBR.Enabled = true;
			comboBoxMp4FaacAdvancedABR.Enabled = false;
		}
		private void radioButtonMp4FaacAdvancedABR_CheckedChanged(Object sender, EventArgs e)
		{
			comboBoxMp4FaacAdvancedVBR.Enabled = false;
			comboBoxMp4FaacAdvancedABR.Enabled = true;
		}
		/// <summary>
		/// Does for the Faac tab what TabMp3Fill does for mp3, with ABR lists in place of CBR.
		/// </summary>
		private void TabMp4FaacFill()
		{
			zalnoTec.SoftwareOptions.Encdec.Mp4Faac.Portable mp4Portable = new zalnoTec.SoftwareOptions.Encdec.Mp4Faac.Portable();
			zalnoTec.SoftwareOptions.Encdec.Mp4Faac.Advanced mp4Advanced = new zalnoTec.SoftwareOptions.Encdec.Mp4Faac.Advanced();

			comboBoxMp4FaacPortableVBR.DisplayMember = "Name";
			comboBoxMp4FaacPortableVBR.ValueMember = "Value";

			comboBoxMp4FaacPortableVBR.DataSource = mp4Portable.ListPortableVBR;

			comboBoxMp4FaacPortableABR.DisplayMember = "Name";
			comboBoxMp4FaacPortableABR.ValueMember = "Value";

			comboBoxMp4FaacPortableABR.DataSource = mp4Portable.ListPortableABR;

			comboBoxMp4FaacAdvancedVBR.DisplayMember = "Name";
			comboBoxMp4FaacAdvancedVBR.ValueMember = "Value";

			comboBoxMp4FaacAdvancedVBR.DataSource = mp4Advanced.ListAdvancedVBR;

			comboBoxMp4FaacAdvancedABR.DisplayMember = "Name";
			comboBoxMp4FaacAdvancedABR.ValueMember = "Value";

			comboBoxMp4FaacAdvancedABR.DataSource = mp4Advanced.ListAdvancedABR;

			TabMp4FaacReset();
		}
		private void TabMp4FaacReset()
		{
			comboBoxMp4FaacPortableVBR.SelectedIndex = DefaultValues.comboBoxMp4FaacPortableVBR_SelectedIndex;
			comboBoxMp4FaacPortableABR.SelectedIndex = DefaultValues.comboBoxMp4FaacPortableABR_SelectedIndex;
			comboBoxMp4FaacAdvancedVBR.SelectedIndex = DefaultValues.comboBoxMp4FaacAdvancedVBR_SelectedIndex;
			comboBoxMp4FaacAdvancedABR.SelectedIndex = DefaultValues.comboBoxMp4FaacAdvancedABR_SelectedIndex;

			tabControlMp4FaacEncodingOptions.SelectedIndex = 0;

			// Checking the VBR radios through their handlers enables the VBR lists and disables
			// the ABR ones, as long as the Checked value changes.
			radioButtonMp4FaacPortableVBR.Checked = true;
			radioButtonMp4FaacAdvancedVBR.Checked = true;
		}
		private void radioButtonMp4NeroPortableVBR_CheckedChanged(Object sender, EventArgs e)
		{
			comboBoxMp4NeroPortableVBR.Enabled = true;
			comboBoxMp4NeroPortableABR.Enabled = false;
		}
		private void radioButtonMp4NeroPortableABR_CheckedChanged(Object sender, EventArgs e)
		{
			comboBoxMp4NeroPortableVBR.Enabled = false;
			comboBoxMp4NeroPortableABR.Enabled = true;
		}
		private void radioButtonMp4NeroAdvancedVBR_CheckedChanged(Object sender, EventArgs e)
		{
			comboBoxMp4NeroAdvancedVBR.Enabled = true;
			comboBoxMp4NeroAdvancedABR.Enabled = false;
		}
		private void radioButtonMp4NeroAdvancedABR_CheckedChanged(Object sender, EventArgs e)
		{
			comboBoxMp4NeroAdvancedVBR.Enabled = false;
			comboBoxMp4NeroAdvancedABR.Enabled = true;
		}
		/// <summary>
		/// Binds the NeroAacEnc lists in the same Portable/Advanced and VBR/ABR layout as Faac,
		/// then applies their defaults.
		/// </summary>
		private void TabMp4NeroFill()
		{
			zalnoTec.SoftwareOptions.Encdec.Mp4Nero.Portable mp4Portable = new zalnoTec.SoftwareOptions.Encdec.Mp4Nero.Portable();
			zalnoTec.SoftwareOptions.Encdec.Mp4Nero.Advanced mp4Advanced = new zalnoTec.SoftwareOptions.Encdec.Mp4Nero.Advanced();

			comboBoxMp4NeroPortableVBR.DisplayMember = "Name";
			comboBoxMp4NeroPortableVBR.ValueMember = "Value";

			comboBoxMp4NeroPortableVBR.DataSource = mp4Portable.ListPortableVBR;

			comboBoxMp4NeroPortableABR.DisplayMember = "Name";
			comboBoxMp4NeroPortableABR.ValueMember = "Value";

			comboBoxMp4NeroPortableABR.DataSource = mp4Portable.ListPortableABR;

			comboBoxMp4NeroAdvancedVBR.DisplayMember = "Name";
			comboBoxMp4NeroAdvancedVBR.ValueMember = "Value";

			comboBoxMp4NeroAdvancedVBR.DataSource = mp4Advanced.ListAdvancedVBR;

			comboBoxMp4NeroAdvancedABR.DisplayMember = "Name";
			comboBoxMp4NeroAdvancedABR.ValueMember = "Value";

			comboBoxMp4NeroAdvancedABR.DataSource = mp4Advanced.ListAdvancedABR;

			TabMp4NeroReset();
		}
		private void TabMp4NeroReset()
		{
			comboBoxMp4NeroPortableVBR.SelectedIndex = DefaultValues.comboBoxMp4NeroPortableVBR_SelectedIndex;
			comboBoxMp4NeroPortableABR.SelectedIndex = DefaultValues.comboBoxMp4NeroPortableABR_SelectedIndex;
			comboBoxMp4NeroAdvancedVBR.SelectedIndex = DefaultValues.comboBoxMp4NeroAdvancedVBR_SelectedIndex;
			comboBoxMp4NeroAdvancedABR.SelectedIndex = DefaultValues.comboBoxMp4NeroAdvancedABR_SelectedIndex;

			tabControlMp4NeroEncodingOptions.SelectedIndex = 0;

			radioButtonMp4NeroPortableVBR.Checked = true;
			radioButtonMp4NeroAdvancedVBR.Checked = true;
		}
		private void TabWavFill()
		{
			zalnoTec.SoftwareOptions.Encdec.Wav.Advanced wavAdvanced = new zalnoTec.SoftwareOptions.Encdec.Wav.Advanced();

			comboBoxWavAdvancedBit.DisplayMember = "Name";
			comboBoxWavAdvancedBit.ValueMember = "Value";

			comboBoxWavAdvancedBit.DataSource = wavAdvanced.ListAdvancedBit;

			// The frequency list is bound without DisplayMember or ValueMember, so its entries are
			// displayed using their own ToString text.
			comboBoxWavAdvancedFrequency.DataSource = wavAdvanced.ListAdvancedFrequency;

			TabWavReset();
		}
		private void TabWavReset()
		{
			comboBoxWavAdvancedBit.SelectedIndex = DefaultValues.comboBoxWavAdvancedBit_SelectedIndex;
			comboBoxWavAdvancedFrequency.SelectedIndex = DefaultValues.comboBoxWavAdvancedFrequency_SelectedIndex;
		}

		private void checkBoxID3v2_CheckedChanged(Object sender, EventArgs e)
		{
			// With ID3v2 off, neither a version nor artwork can be chosen; checkBoxArtwork is also
			// written by the iTunes handler, so whichever of the two ran last decides its state.
			comboBoxID3v2Version.Enabled = checkBoxID3v2.Checked;

			checkBoxArtwork.Enabled = checkBoxID3v2.Checked;
		}
		private void checkBoxiTunes_CheckedChanged(Object sender, EventArgs e)
		{
			// The mp4 counterpart of the ID3v2 handler: artwork can be chosen only while iTunes
			// metadata is on.
			checkBoxArtwork.Enabled = checkBoxiTunes.Checked;
		}
		private void pictureBoxArtwork_DoubleClick(Object sender, EventArgs e)
		{
			try
			{
				PictureBox pictureBox = sender as PictureBox;
				if (pictureBox != null)
				{
					if (pictureBox.Image != null)
					{
						// Path.Combine, because Image.Save hands the path to GDI+ as it is, where
						// a backslash is no separator under Mono.
						string tmpArtworkPath = Path.Combine(Path.GetTempPath(), @"zalnoTecArtworkTemp.jpg");
						// A fixed temp name means each double-click overwrites the previous
						// export; if the delete or save fails, for example while the file is still
						// in use, the exception is swallowed and nothing opens.
						if (File.Exists(tmpArtworkPath)) File.Delete(tmpArtworkPath);
						pictureBox.Image.Save(tmpArtworkPath, ImageFormat.Jpeg);
						// Starting a process on the .jpg path opens it with whatever application
						// the system has registered for that file type.
						System.Diagnostics.Process.Start(tmpArtworkPath);
					}
				}
			}
			catch{}
		}

		private void ComboBoxID3v2VersionFill()
		{
			zalnoTec.SoftwareOptions.Encdec.Mp3.ID3.ID3v2 encdecMp3ID3v2 = new zalnoTec.SoftwareOptions.Encdec.Mp3.ID3.ID3v2();

			comboBoxID3v2Version.DisplayMember = "Name";
			comboBoxID3v2Version.ValueMember = "Value";

			comboBoxID3v2Version.DataSource = encdecMp3ID3v2.ListID3v2Versions;
		}

		private int WindowStateToInt()
		{
			// Normal maps to 0 and Maximized to 1; Minimized matches no case and also returns 0.
			int windowStateValue = 0;
			switch (WindowState)
			{
				case FormWindowState.Normal:
					windowStateValue = 0;
					break;
				case FormWindowState.Maximized:
					windowStateValue = 1;
					break;
			}
			return windowStateValue;
		}

		private long UpdateStatusStripFilesInfo()
		{
			long sizeFilesData = 0;

			try
			{
				// The file count is the grid's row count, shown before the sizes are summed.
				toolStripStatusLabelFiles.Text = dataGridViewFiles.Rows.Count.ToString();	// Number of files

				double sizeFiles = 0;
				double sizeFile = 0;
				foreach (DataGridViewRow r in dataGridViewFiles.Rows)
				{
					sizeFile = 0;
					try
					{
						// Each row's byte count is read from the Tag of its size cell, not from
						// the displayed text; for example, a Tag of 5242880 adds 5 to the MB total
						// and 5242880 to the returned byte total.
						sizeFile = (double.Parse(r.Cells[ColumnFileInfoFileSize.Index].Tag.ToString()) / 1024 / 1024);
						// The Tag is parsed twice, so a value that parses as a double but not as a
						// long, such as a fraction, counts toward the MB label but not toward the
						// returned byte total.
						sizeFilesData += long.Parse(r.Cells[ColumnFileInfoFileSize.Index].Tag.ToString());
					}
					catch{}
					sizeFiles = sizeFiles + sizeFile;
				}
				// Rounding to two decimals happens only after summing, so per-row rounding errors
				// don't accumulate in the total.
				sizeFiles = Math.Round(sizeFiles, 2);
				toolStripStatusLabelFilesSize.Text = string.Format("({0} MB)", sizeFiles);
			}
			catch{}

			return sizeFilesData;
		}
		/// <summary>
		/// Returns the free bytes on the target folder's drive, or 0 if anything fails, such as
		/// empty folder text or a drive that is not ready; in that case the status label keeps its
		/// previous text.
		/// </summary>
		private long UpdateStatusStripTargetDriveInfo()
		{
			long targetFreeSpace = 0;
			try
			{
				DirectoryInfo targetDirectoryInfo = new DirectoryInfo(labelTargetFolder.Text);
				DriveInfo targetDriveInfo = new DriveInfo(targetDirectoryInfo.Root.ToString());
				// The GB figures come from integer division of long byte counts and so are
				// truncated; for example, 1.9 GB free shows as 1 GB.
				toolStripStatusLabelTargetFolder.Text = string.Format("Target Drive: {1}({0}) {2} GB free of {3} GB", targetDriveInfo.RootDirectory, targetDriveInfo.VolumeLabel, (targetDriveInfo.AvailableFreeSpace / 1024 / 1024 / 1024), (targetDriveInfo.TotalSize / 1024 / 1024 / 1024));
				targetFreeSpace = targetDriveInfo.AvailableFreeSpace;
			}
			catch{}
			return targetFreeSpace;
		}
	}
}
