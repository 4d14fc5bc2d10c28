namespace zalnoTec
{
	using System;
	using System.IO;
	using System.Windows.Forms;
	
	public partial class Default : System.Windows.Forms.Form
	{
		/// <summary>
		/// Converts one grid row: copies the source to a fixed temporary input name, builds a
		/// cmd.exe pipeline from the output type and the source extension, and starts it. Every
		/// exit path ends in ProcessCompletedOrCanceled, either directly or through the process
		/// events.
		/// </summary>
		private void ConvertFile(int prmDataGridViewIndex)
		{
			DeleteTemporary();
			string tempDataGridViewFilePath = dataGridViewFiles.Rows[prmDataGridViewIndex].Cells[this.ColumnFileInfoFilePath.Index].Value.ToString();
			if (File.Exists(tempDataGridViewFilePath))
			{
				_FileStartDateTime = DateTime.Now;
				timerFileElapsed.Start();
				labelFile.Text = tempDataGridViewFilePath;
				// The progress bar value counts files already done, so it is shown one-based:
				// value 2 with maximum 5 reads "3 of 5".
				labelProgress.Text = string.Format("{0} of {1}", progressBarProcess.Value + 1, progressBarProcess.Maximum);
				
				this.richTextBoxProcessInfo.AppendText(string.Format("\n{0}", SoftwareProperties.LogBreakLine));
				this.richTextBoxProcessInfo.AppendText(string.Format("\n{0} of {1}", progressBarProcess.Value + 1, progressBarProcess.Maximum));
				this.richTextBoxProcessInfo.AppendText(string.Format("\n{0}", tempDataGridViewFilePath));
				this.richTextBoxProcessInfo.ScrollToCaret();
				
				System.IO.FileInfo tempFileInfo = new System.IO.FileInfo(tempDataGridViewFilePath);
				// Only the last extension is replaced: "a.b.flac" with "mp3" selected gives
				// "a.b.mp3".
				string tempOutputFileName = string.Format("{0}.{1}",tempFileInfo.Name.Remove(tempFileInfo.Name.Length - tempFileInfo.Extension.Length),comboBoxOutputFileType.SelectedValue);
				string tempOutputFilePath = string.Format("{0}\\{1}",labelTargetFolder.Text, tempOutputFileName);
				// The final output path is kept on the path cell's Tag, while the encoder itself
				// writes to the fixed temporary output name.
				dataGridViewFiles.Rows[prmDataGridViewIndex].Cells[this.ColumnFileInfoFilePath.Index].Tag = tempOutputFilePath;
				
				string tempOutputFileOption = string.Empty;
				switch (comboBoxOutputFileType.SelectedValue.ToString())
				{
					case "mp3":
						switch (tabControlMp3EncodingOptions.SelectedIndex)
						{
							case 0:
								if (radioButtonMp3PortableVBR.Checked == true)
								{
									tempOutputFileOption = string.Format("-V {0}",comboBoxMp3PortableVBR.SelectedValue);
									// The VBR mode flag goes in front of "-V". If neither mode
									// item is checked, only "-V n" is passed.
									if (vbrnewToolStripMenuItem.Checked == true)
										tempOutputFileOption = string.Format("{0} {1}",vbrnewToolStripMenuItem.Text,tempOutputFileOption);
									else if (vbroldToolStripMenuItem.Checked == true)
										tempOutputFileOption = string.Format("{0} {1}",vbroldToolStripMenuItem.Text,tempOutputFileOption);
								}
								else if (radioButtonMp3PortableCBR.Checked == true)
									tempOutputFileOption = string.Format("-b {0}",comboBoxMp3PortableCBR.SelectedValue);
								break;
							case 1:
								if (radioButtonMp3AdvancedVBR.Checked == true)
								{
									tempOutputFileOption = string.Format("-V {0}",comboBoxMp3AdvancedVBR.SelectedValue);
									if (vbrnewToolStripMenuItem.Checked == true)
										tempOutputFileOption = string.Format("{0} {1}",vbrnewToolStripMenuItem.Text,tempOutputFileOption);
									else if (vbroldToolStripMenuItem.Checked == true)
										tempOutputFileOption = string.Format("{0} {1}",vbroldToolStripMenuItem.Text,tempOutputFileOption);
								}
								else if (radioButtonMp3AdvancedCBR.Checked == true)
									tempOutputFileOption = string.Format("-b {0}",comboBoxMp3AdvancedCBR.SelectedValue);
								break;
						}
						// A channel switch is appended only for the first three entries. Any other
						// index adds nothing to the lame options.
						switch (comboBoxChannels.SelectedIndex)
						{
							case 0:
							case 1:
							case 2:
								tempOutputFileOption = string.Format("{0} -m {1}",tempOutputFileOption,comboBoxChannels.SelectedValue);
								break;
						}
						break;
					case "mp4":
					case "m4a":
						if (faacToolStripMenuItem.Checked == true)
						{
							switch (tabControlMp4FaacEncodingOptions.SelectedIndex)
							{
								case 0:
									if (radioButtonMp4FaacPortableVBR.Checked == true)
										tempOutputFileOption = string.Format("-q {0}",comboBoxMp4FaacPortableVBR.SelectedValue);
									else if (radioButtonMp4FaacPortableABR.Checked == true)
										tempOutputFileOption = string.Format("-b {0}",comboBoxMp4FaacPortableABR.SelectedValue);
									break;
								case 1:
									if (radioButtonMp4FaacAdvancedVBR.Checked == true)
										tempOutputFileOption = string.Format("-q {0}",comboBoxMp4FaacAdvancedVBR.SelectedValue);
									else if (radioButtonMp4FaacAdvancedABR.Checked == true)
										tempOutputFileOption = string.Format("-b {0}",comboBoxMp4FaacAdvancedABR.SelectedValue);
									break;
							}
						}
						else if (neroAacEncToolStripMenuItem.Checked == true)
						{
							switch (tabControlMp4NeroEncodingOptions.SelectedIndex)
							{
								case 0:
									if (radioButtonMp4NeroPortableVBR.Checked == true)
										tempOutputFileOption = string.Format("-q {0}", comboBoxMp4NeroPortableVBR.SelectedValue);
									else if (radioButtonMp4NeroPortableABR.Checked == true)
										tempOutputFileOption = string.Format("-br {0}", comboBoxMp4NeroPortableABR.SelectedValue);
									break;
								case 1:
									if (radioButtonMp4NeroAdvancedVBR.Checked == true)
										tempOutputFileOption = string.Format("-q {0}", comboBoxMp4NeroAdvancedVBR.SelectedValue);
									else if (radioButtonMp4NeroAdvancedABR.Checked == true)
										tempOutputFileOption = string.Format("-br {0}", comboBoxMp4NeroAdvancedABR.SelectedValue);
									break;
							}
						}
						break;
				}
				
				// The temporary input and output names are fixed, so only one conversion can use
				// the startup folder at a time. The source extension is kept in lower case because
				// the decoder choice below switches on it.
				string tempTargetFileName = string.Format("{0}\\weldaniaTempInput{1}", Application.StartupPath, tempFileInfo.Extension.ToLower());
				string tempTargetFileOutputMp = string.Format("{0}\\weldaniaTempOutput.{1}", Application.StartupPath, comboBoxOutputFileType.SelectedValue);
				
				try
				{
					FileCopy(tempFileInfo.FullName, tempTargetFileName, true);
				}
				catch (Exception exc)
				{
					// A failed copy is handled like a finished conversion. The exception text
					// becomes the encoding message, and the method returns before any process is
					// created.
					MessageBox.Show(this, string.Format("Cannot create temporary files! \n{0};",exc.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					_EncodingMessage = exc.Message;
					ProcessCompletedOrCanceled(null, EventArgs.Empty);
					return;
				}
				
				processCaller = new ProcessCaller(this);
				processCaller.WorkingDirectory = Application.StartupPath;
				// ".aac" and ".flac" go through faad or flac first. Every other listed type is
				// read by ffmpeg directly.
				switch (comboBoxOutputFileType.SelectedValue.ToString())
				{
					case "mp3":
						switch (tempFileInfo.Extension.ToLower())
						{
							case ".mp1":
							case ".mp2":
							case ".mp3":
							case ".wma":
							case ".ogg":
							case ".m4a":
							case ".m4v":
							case ".mp4":
							case ".3gp":
							case ".3g2":
							case ".flv":
							case ".swf":
							case ".mpc":
							case ".mp+":
							case ".mpp":
							case ".wv":
							case ".ape":
							case ".aiff":
							case ".aif":
							case ".aifc":
							case ".afc":
							case ".wav":
								processCaller.FileName = string.Format("cmd.exe");
								// ffmpeg decodes to WAV on stdout ("-") with video dropped (-vn),
								// and lame reads that stream from stdin ("-").
								processCaller.Arguments = string.Format("/c ffmpeg.exe -i \"{0}\" -vn -y -f wav - | lame.exe {1} - \"{2}\" --silent",tempTargetFileName, tempOutputFileOption, tempTargetFileOutputMp);
								break;
							case ".aac":
								processCaller.FileName = string.Format("cmd.exe");
								processCaller.Arguments = string.Format("/c faad.exe -q -w \"{0}\" - | ffmpeg.exe -i - -vn -y -f wav - | lame.exe {1} - \"{2}\" --silent",tempTargetFileName, tempOutputFileOption, tempTargetFileOutputMp);
								break;
							case ".flac":
								processCaller.FileName = string.Format("cmd.exe");
								processCaller.Arguments = string.Format("/c flac.exe --silent -dc \"{0}\" | ffmpeg.exe -i - -vn -y -f wav - | lame.exe {1} - \"{2}\" --silent",tempTargetFileName, tempOutputFileOption, tempTargetFileOutputMp);
								break;
						}
						break;
					case "m4a":
					case "mp4":
						if (faacToolStripMenuItem.Checked == true)
						{
							switch (tempFileInfo.Extension.ToLower())
							{
								case ".mp1":
								case ".mp2":
								case ".mp3":
								case ".wma":
								case ".ogg":
								case ".m4a":
								case ".m4v":
								case ".mp4":
								case ".3gp":
								case ".3g2":
								case ".flv":
								case ".swf":
								case ".mpc":
								case ".mp+":
								case ".mpp":
								case ".wv":
								case ".ape":
								case ".aiff":
								case ".aif":
								case ".aifc":
								case ".afc":
								case ".wav":
									processCaller.FileName = string.Format("cmd.exe");
									// For AAC output the channel selection goes to ffmpeg before
									// its "-" output, not to the encoder.
									processCaller.Arguments = string.Format("/c ffmpeg.exe -i \"{0}\" -vn -y -f wav {1} - | faac.exe - {2} -o \"{3}\" ",tempTargetFileName, comboBoxChannels.SelectedValue, tempOutputFileOption, tempTargetFileOutputMp);
									break;
								case ".aac":
									processCaller.FileName = string.Format("cmd.exe");
									processCaller.Arguments = string.Format("/c faad.exe -q -w \"{0}\" - | ffmpeg.exe -i - -vn -y -f wav {1} - | faac.exe - {2} -o \"{3}\"",tempTargetFileName, comboBoxChannels.SelectedValue, tempOutputFileOption, tempTargetFileOutputMp);
									break;
								case ".flac":
									processCaller.FileName = string.Format("cmd.exe");
									processCaller.Arguments = string.Format("/c flac.exe --silent -dc \"{0}\" |  ffmpeg.exe -i - -vn -y -f wav {1} - | faac.exe - {2} -o \"{3}\"",tempTargetFileName, comboBoxChannels.SelectedValue, tempOutputFileOption, tempTargetFileOutputMp);
									break;
							}
						}
						else if (neroAacEncToolStripMenuItem.Checked == true)
						{
							switch (tempFileInfo.Extension.ToLower())
							{
								case ".mp1":
								case ".mp2":
								case ".mp3":
								case ".wma":
								case ".ogg":
								case ".m4a":
								case ".m4v":
								case ".mp4":
								case ".3gp":
								case ".3g2":
								case ".flv":
								case ".swf":
								case ".mpc":
								case ".mp+":
								case ".mpp":
								case ".wv":
								case ".ape":
								case ".aiff":
								case ".aif":
								case ".aifc":
								case ".afc":
								case ".wav":
									processCaller.FileName = string.Format("cmd.exe");
									// Because ffmpeg writes this WAV to a pipe, its header cannot
									// carry the real length, so neroAacEnc is told to ignore it.
									processCaller.Arguments = string.Format("/c ffmpeg.exe -i \"{0}\" -vn -y -f wav {1} - | neroAacEnc.exe -ignorelength -if - {2} -of \"{3}\" ",tempTargetFileName, comboBoxChannels.SelectedValue, tempOutputFileOption, tempTargetFileOutputMp);
									break;
								case ".aac":
									processCaller.FileName = string.Format("cmd.exe");
									processCaller.Arguments = string.Format("/c faad.exe -q -w \"{0}\" - | ffmpeg.exe -i - -vn -y -f wav {1} - | neroAacEnc.exe -ignorelength -if - {2} -of \"{3}\"",tempTargetFileName, comboBoxChannels.SelectedValue, tempOutputFileOption, tempTargetFileOutputMp);
									break;
								case ".flac":
									processCaller.FileName = string.Format("cmd.exe");
									processCaller.Arguments = string.Format("/c flac.exe --silent -dc \"{0}\" |  ffmpeg.exe -i - -vn -y -f wav {1} - | neroAacEnc.exe -ignorelength -if - {2} -of \"{3}\"",tempTargetFileName, comboBoxChannels.SelectedValue, tempOutputFileOption, tempTargetFileOutputMp);
									break;
							}
						}
						break;
					case "wav":
						switch (tempFileInfo.Extension.ToLower())
						{
							case ".mp1":
							case ".mp2":
							case ".mp3":
							case ".wma":
							case ".ogg":
							case ".m4a":
							case ".m4v":
							case ".mp4":
							case ".3gp":
							case ".3g2":
							case ".flv":
							case ".swf":
							case ".mpc":
							case ".mp+":
							case ".mpp":
							case ".wv":
							case ".ape":
							case ".aiff":
							case ".aif":
							case ".aifc":
							case ".afc":
							case ".wav":
								processCaller.FileName = string.Format("cmd.exe");
								processCaller.Arguments = string.Format("/c ffmpeg.exe -i \"{0}\" -acodec {1} -ar {2} {3} -vn -y -f wav \"{4}\" ", tempTargetFileName, comboBoxWavAdvancedBit.SelectedValue, comboBoxWavAdvancedFrequency.SelectedItem, comboBoxChannels.SelectedValue, tempTargetFileOutputMp);
								break;
							case ".aac":
								processCaller.FileName = string.Format("cmd.exe");
								processCaller.Arguments = string.Format("/c faad.exe -q -w \"{0}\" - | ffmpeg.exe -i - -acodec {1} -ar {2} {3} -vn -y -f wav \"{4}\" ", tempTargetFileName, comboBoxWavAdvancedBit.SelectedValue, comboBoxWavAdvancedFrequency.SelectedItem, comboBoxChannels.SelectedValue, tempTargetFileOutputMp);
								break;
							case ".flac":
								processCaller.FileName = string.Format("cmd.exe");
								processCaller.Arguments = string.Format("/c flac.exe --silent -dc \"{0}\" | ffmpeg.exe -i - -acodec {1} -ar {2} {3} -vn -y -f wav \"{4}\" ", tempTargetFileName, comboBoxWavAdvancedBit.SelectedValue, comboBoxWavAdvancedFrequency.SelectedItem, comboBoxChannels.SelectedValue, tempTargetFileOutputMp);
								break;
						}
						break;
				}
				
				// Both streams feed one handler, because progress lines may arrive on either one.
				processCaller.StdErrReceived += new DataReceivedHandler(WriteStreamInfo);
				processCaller.StdOutReceived += new DataReceivedHandler(WriteStreamInfo);
				
				// Completion and cancellation share one handler, so cleanup runs the same way in
				// both cases.
				processCaller.Completed += new EventHandler(ProcessCompletedOrCanceled);
				processCaller.Cancelled += new EventHandler(ProcessCompletedOrCanceled);
				processCaller.Start();
			}
			else
			{
				// A missing source skips the process and reports through the same completion path.
				_EncodingMessage = "Error: Source file not found.";
				ProcessCompletedOrCanceled(null, EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// Reads encoder output, keeps the latest line, and logs progress whenever a line contains
		/// "size=".
		/// </summary>
		private void WriteStreamInfo(object sender, DataReceivedEventArgs e)
		{
			// Empty or null lines are ignored.
			if (e.Text != string.Empty && e.Text != null)
			{
				try
				{
					// The most recent non-empty line is kept, whether or not it is a progress
					// line.
					_EncodingMessage = e.Text;
					if (e.Text.IndexOf("size=") != -1)
					{
						try
						{
							// Example: "size= 1024kB time=00:01:30.50 bitrate= 92.6kbits/s".
							// Cutting at "bitrate=" and taking the text after "kB" gives "
							// time=00:01:30.50 ", and the part after "=" parses as 90.5 s. A line
							// that does not have this shape throws, and the outer catch skips it.
							TimeSpan tempEncodedTime = TimeSpan.Parse(e.Text.Trim().Remove(e.Text.IndexOf("bitrate=")).Split(new string[] { "kB" }, StringSplitOptions.None)[1].Split('=')[1]);
							richTextBoxProcessInfo.AppendText(string.Format("\n [{0}] = {1}",DateTime.Now.ToString(),Methods.TimeSpanToString(tempEncodedTime)));
							try
							{
								// The duration is read from the row at _CurrentFileIndex, not from
								// the index passed to ConvertFile.
								TimeSpan tempDuration = TimeSpan.Parse(dataGridViewFiles.Rows[_CurrentFileIndex].Cells[this.ColumnAudioInfoDuration.Index].Value.ToString());
								// 90.5 s of a 181 s duration gives 50. A missing or zero duration
								// either throws or gives a value that the 0–100 check drops, so
								// only the timestamp is logged.
								int tempPercent = (int)Math.Round(tempEncodedTime.TotalSeconds * 100d / tempDuration.TotalSeconds, 0);
								if (tempPercent >= 0 && tempPercent <= 100)
								{
									richTextBoxProcessInfo.AppendText(string.Format(" = {0}%", tempPercent));
								}
							}
							catch {}
							richTextBoxProcessInfo.ScrollToCaret();
							// Lets the log box repaint between output lines.
							Application.DoEvents();
						}
						catch {}
					}
				}
				catch { }
			}
		}
	}
}
