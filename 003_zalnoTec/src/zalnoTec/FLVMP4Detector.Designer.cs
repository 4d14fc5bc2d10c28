namespace zalnoTec
{
    partial class FLVMP4Detector
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the unmanaged resources used by the Form and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLVMP4Detector));
            this.buttonDetectCancel = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labelProgress = new System.Windows.Forms.Label();
            this.dataGridViewFiles = new System.Windows.Forms.DataGridView();
            this.groupBoxOutputFormat = new System.Windows.Forms.GroupBox();
            this.panelOutputFormat = new System.Windows.Forms.Panel();
            this.radioButtonCopy = new System.Windows.Forms.RadioButton();
            this.radioButtonVideoRm = new System.Windows.Forms.RadioButton();
            this.radioButtonVideoWmv = new System.Windows.Forms.RadioButton();
            this.radioButtonVideoMpg = new System.Windows.Forms.RadioButton();
            this.radioButtonVideoAvi = new System.Windows.Forms.RadioButton();
            this.labelTxtVideo = new System.Windows.Forms.Label();
            this.radioButtonVideoMp4 = new System.Windows.Forms.RadioButton();
            this.labelTxtAudio = new System.Windows.Forms.Label();
            this.radioButtonAudioM4a = new System.Windows.Forms.RadioButton();
            this.radioButtonAudioMp4 = new System.Windows.Forms.RadioButton();
            this.radioButtonAudioMp3 = new System.Windows.Forms.RadioButton();
            this.groupBoxOutputOptions = new System.Windows.Forms.GroupBox();
            this.panelConversion = new System.Windows.Forms.Panel();
            this.buttonConvertCancel = new System.Windows.Forms.Button();
            this.buttonConvertStart = new System.Windows.Forms.Button();
            this.panelOutputOptions = new System.Windows.Forms.Panel();
            this.buttonOutputSetup = new System.Windows.Forms.Button();
            this.checkBoxDeleteSourceFiles = new System.Windows.Forms.CheckBox();
            this.comboBoxQuality = new System.Windows.Forms.ComboBox();
            this.labelTxtQuality = new System.Windows.Forms.Label();
            this.buttonChangeTarget = new System.Windows.Forms.Button();
            this.textBoxTarget = new System.Windows.Forms.TextBox();
            this.labelTxtTarget = new System.Windows.Forms.Label();
            this.buttonOpenTarget = new System.Windows.Forms.Button();
            this.buttonFileAdd = new System.Windows.Forms.Button();
            this.buttonFileDelete = new System.Windows.Forms.Button();
            this.buttonFileClear = new System.Windows.Forms.Button();
            this.panelDataGridViewButtons = new System.Windows.Forms.Panel();
            this.buttonInputOpen = new System.Windows.Forms.Button();
            this.labelTxtBrowsers = new System.Windows.Forms.Label();
            this.panelDetection = new System.Windows.Forms.Panel();
            this.listViewBrowsers = new MyListView();
            this.buttonDetect = new System.Windows.Forms.Button();
            this.labelElapsedFile = new System.Windows.Forms.Label();
            this.labelElapsedAll = new System.Windows.Forms.Label();
            this.labelTxtSlash = new System.Windows.Forms.Label();
            this.timerElapsedFile = new System.Windows.Forms.Timer(this.components);
            this.timerElapsedAll = new System.Windows.Forms.Timer(this.components);
            this.richTextBoxProcessInfo = new System.Windows.Forms.RichTextBox();
            this.buttonLog = new System.Windows.Forms.Button();
            this.groupBoxInput = new System.Windows.Forms.GroupBox();
            this.groupBoxOutput = new System.Windows.Forms.GroupBox();
            this.panelOutput = new System.Windows.Forms.Panel();
            this.buttonOutputOpen = new System.Windows.Forms.Button();
            this.buttonOutputRename = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.ColumnOutput = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFileType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFileDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFileBitrate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFileCreated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOutputFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripMp4Encoders = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.faacToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.neroAacEncToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFiles)).BeginInit();
            this.groupBoxOutputFormat.SuspendLayout();
            this.panelOutputFormat.SuspendLayout();
            this.groupBoxOutputOptions.SuspendLayout();
            this.panelConversion.SuspendLayout();
            this.panelOutputOptions.SuspendLayout();
            this.panelDataGridViewButtons.SuspendLayout();
            this.panelDetection.SuspendLayout();
            this.groupBoxInput.SuspendLayout();
            this.groupBoxOutput.SuspendLayout();
            this.panelOutput.SuspendLayout();
            this.contextMenuStripMp4Encoders.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonDetectCancel
            // 
            this.buttonDetectCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDetectCancel.Location = new System.Drawing.Point(536, 35);
            this.buttonDetectCancel.Name = "buttonDetectCancel";
            this.buttonDetectCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonDetectCancel.TabIndex = 3;
            this.buttonDetectCancel.Text = "Cancel";
            this.buttonDetectCancel.UseVisualStyleBackColor = true;
            this.buttonDetectCancel.Click += new System.EventHandler(this.buttonDetectCancel_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 26);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(620, 23);
            this.progressBar.TabIndex = 6;
            // 
            // labelProgress
            // 
            this.labelProgress.AutoSize = true;
            this.labelProgress.Location = new System.Drawing.Point(9, 10);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(48, 13);
            this.labelProgress.TabIndex = 0;
            this.labelProgress.Text = "Progress";
            // 
            // dataGridViewFiles
            // 
            this.dataGridViewFiles.AllowUserToAddRows = false;
            this.dataGridViewFiles.AllowUserToDeleteRows = false;
            this.dataGridViewFiles.AllowUserToResizeRows = false;
            this.dataGridViewFiles.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnOutput,
            this.ColumnFilePath,
            this.ColumnFileType,
            this.ColumnFileSize,
            this.ColumnFileDuration,
            this.ColumnFileBitrate,
            this.ColumnFileCreated,
            this.ColumnOutputFile});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewFiles.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewFiles.EnableHeadersVisualStyles = false;
            this.dataGridViewFiles.Location = new System.Drawing.Point(12, 235);
            this.dataGridViewFiles.Name = "dataGridViewFiles";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFiles.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewFiles.RowHeadersVisible = false;
            this.dataGridViewFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFiles.ShowEditingIcon = false;
            this.dataGridViewFiles.Size = new System.Drawing.Size(620, 200);
            this.dataGridViewFiles.TabIndex = 8;
            this.dataGridViewFiles.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFLVFiles_CellDoubleClick);
            this.dataGridViewFiles.CellToolTipTextChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFiles_CellToolTipTextChanged);
            this.dataGridViewFiles.SelectionChanged += new System.EventHandler(this.dataGridViewFiles_SelectionChanged);
            // 
            // groupBoxOutputFormat
            // 
            this.groupBoxOutputFormat.Controls.Add(this.panelOutputFormat);
            this.groupBoxOutputFormat.Location = new System.Drawing.Point(12, 440);
            this.groupBoxOutputFormat.Name = "groupBoxOutputFormat";
            this.groupBoxOutputFormat.Size = new System.Drawing.Size(272, 158);
            this.groupBoxOutputFormat.TabIndex = 9;
            this.groupBoxOutputFormat.TabStop = false;
            this.groupBoxOutputFormat.Text = "Output Format";
            // 
            // panelOutputFormat
            // 
            this.panelOutputFormat.Controls.Add(this.radioButtonAudioM4a);
            this.panelOutputFormat.Controls.Add(this.radioButtonAudioMp4);
            this.panelOutputFormat.Controls.Add(this.radioButtonCopy);
            this.panelOutputFormat.Controls.Add(this.radioButtonVideoRm);
            this.panelOutputFormat.Controls.Add(this.radioButtonVideoWmv);
            this.panelOutputFormat.Controls.Add(this.radioButtonVideoMpg);
            this.panelOutputFormat.Controls.Add(this.radioButtonVideoAvi);
            this.panelOutputFormat.Controls.Add(this.labelTxtVideo);
            this.panelOutputFormat.Controls.Add(this.radioButtonVideoMp4);
            this.panelOutputFormat.Controls.Add(this.labelTxtAudio);
            this.panelOutputFormat.Controls.Add(this.radioButtonAudioMp3);
            this.panelOutputFormat.Location = new System.Drawing.Point(6, 14);
            this.panelOutputFormat.Name = "panelOutputFormat";
            this.panelOutputFormat.Size = new System.Drawing.Size(260, 144);
            this.panelOutputFormat.TabIndex = 9;
            // 
            // radioButtonCopy
            // 
            this.radioButtonCopy.AutoSize = true;
            this.radioButtonCopy.Location = new System.Drawing.Point(208, 26);
            this.radioButtonCopy.Name = "radioButtonCopy";
            this.radioButtonCopy.Size = new System.Drawing.Size(49, 17);
            this.radioButtonCopy.TabIndex = 19;
            this.radioButtonCopy.TabStop = true;
            this.radioButtonCopy.Text = "Copy";
            this.radioButtonCopy.UseVisualStyleBackColor = true;
            this.radioButtonCopy.CheckedChanged += new System.EventHandler(this.radioButtonFileFormat_CheckedChanged);
            // 
            // radioButtonVideoRm
            // 
            this.radioButtonVideoRm.AutoSize = true;
            this.radioButtonVideoRm.Location = new System.Drawing.Point(109, 119);
            this.radioButtonVideoRm.Name = "radioButtonVideoRm";
            this.radioButtonVideoRm.Size = new System.Drawing.Size(39, 17);
            this.radioButtonVideoRm.TabIndex = 18;
            this.radioButtonVideoRm.TabStop = true;
            this.radioButtonVideoRm.Text = ".rm";
            this.radioButtonVideoRm.UseVisualStyleBackColor = true;
            this.radioButtonVideoRm.CheckedChanged += new System.EventHandler(this.radioButtonFileFormat_CheckedChanged);
            // 
            // radioButtonVideoWmv
            // 
            this.radioButtonVideoWmv.AutoSize = true;
            this.radioButtonVideoWmv.Location = new System.Drawing.Point(109, 96);
            this.radioButtonVideoWmv.Name = "radioButtonVideoWmv";
            this.radioButtonVideoWmv.Size = new System.Drawing.Size(50, 17);
            this.radioButtonVideoWmv.TabIndex = 17;
            this.radioButtonVideoWmv.TabStop = true;
            this.radioButtonVideoWmv.Text = ".wmv";
            this.radioButtonVideoWmv.UseVisualStyleBackColor = true;
            this.radioButtonVideoWmv.CheckedChanged += new System.EventHandler(this.radioButtonFileFormat_CheckedChanged);
            // 
            // radioButtonVideoMpg
            // 
            this.radioButtonVideoMpg.AutoSize = true;
            this.radioButtonVideoMpg.Location = new System.Drawing.Point(109, 73);
            this.radioButtonVideoMpg.Name = "radioButtonVideoMpg";
            this.radioButtonVideoMpg.Size = new System.Drawing.Size(48, 17);
            this.radioButtonVideoMpg.TabIndex = 16;
            this.radioButtonVideoMpg.TabStop = true;
            this.radioButtonVideoMpg.Text = ".mpg";
            this.radioButtonVideoMpg.UseVisualStyleBackColor = true;
            this.radioButtonVideoMpg.CheckedChanged += new System.EventHandler(this.radioButtonFileFormat_CheckedChanged);
            // 
            // radioButtonVideoAvi
            // 
            this.radioButtonVideoAvi.AutoSize = true;
            this.radioButtonVideoAvi.Location = new System.Drawing.Point(109, 50);
            this.radioButtonVideoAvi.Name = "radioButtonVideoAvi";
            this.radioButtonVideoAvi.Size = new System.Drawing.Size(42, 17);
            this.radioButtonVideoAvi.TabIndex = 15;
            this.radioButtonVideoAvi.TabStop = true;
            this.radioButtonVideoAvi.Text = ".avi";
            this.radioButtonVideoAvi.UseVisualStyleBackColor = true;
            this.radioButtonVideoAvi.CheckedChanged += new System.EventHandler(this.radioButtonFileFormat_CheckedChanged);
            // 
            // labelTxtVideo
            // 
            this.labelTxtVideo.AutoSize = true;
            this.labelTxtVideo.Location = new System.Drawing.Point(109, 8);
            this.labelTxtVideo.Name = "labelTxtVideo";
            this.labelTxtVideo.Size = new System.Drawing.Size(34, 13);
            this.labelTxtVideo.TabIndex = 9;
            this.labelTxtVideo.Text = "Video";
            // 
            // radioButtonVideoMp4
            // 
            this.radioButtonVideoMp4.AutoSize = true;
            this.radioButtonVideoMp4.Location = new System.Drawing.Point(109, 26);
            this.radioButtonVideoMp4.Name = "radioButtonVideoMp4";
            this.radioButtonVideoMp4.Size = new System.Drawing.Size(48, 17);
            this.radioButtonVideoMp4.TabIndex = 14;
            this.radioButtonVideoMp4.TabStop = true;
            this.radioButtonVideoMp4.Tag = "";
            this.radioButtonVideoMp4.Text = ".mp4";
            this.radioButtonVideoMp4.UseVisualStyleBackColor = true;
            this.radioButtonVideoMp4.CheckedChanged += new System.EventHandler(this.radioButtonFileFormat_CheckedChanged);
            // 
            // labelTxtAudio
            // 
            this.labelTxtAudio.AutoSize = true;
            this.labelTxtAudio.Location = new System.Drawing.Point(1, 8);
            this.labelTxtAudio.Name = "labelTxtAudio";
            this.labelTxtAudio.Size = new System.Drawing.Size(34, 13);
            this.labelTxtAudio.TabIndex = 10;
            this.labelTxtAudio.Text = "Audio";
            // 
            // radioButtonAudioM4a
            // 
            this.radioButtonAudioM4a.AutoSize = true;
            this.radioButtonAudioM4a.Location = new System.Drawing.Point(4, 50);
            this.radioButtonAudioM4a.Name = "radioButtonAudioM4a";
            this.radioButtonAudioM4a.Size = new System.Drawing.Size(48, 17);
            this.radioButtonAudioM4a.TabIndex = 12;
            this.radioButtonAudioM4a.TabStop = true;
            this.radioButtonAudioM4a.Text = ".m4a";
            this.radioButtonAudioM4a.UseVisualStyleBackColor = true;
            this.radioButtonAudioM4a.CheckedChanged += new System.EventHandler(this.radioButtonFileFormat_CheckedChanged);
            // 
            // radioButtonAudioMp4
            // 
            this.radioButtonAudioMp4.AutoSize = true;
            this.radioButtonAudioMp4.Location = new System.Drawing.Point(4, 73);
            this.radioButtonAudioMp4.Name = "radioButtonAudioMp4";
            this.radioButtonAudioMp4.Size = new System.Drawing.Size(48, 17);
            this.radioButtonAudioMp4.TabIndex = 13;
            this.radioButtonAudioMp4.TabStop = true;
            this.radioButtonAudioMp4.Tag = "";
            this.radioButtonAudioMp4.Text = ".mp4";
            this.radioButtonAudioMp4.UseVisualStyleBackColor = true;
            this.radioButtonAudioMp4.CheckedChanged += new System.EventHandler(this.radioButtonFileFormat_CheckedChanged);
            // 
            // radioButtonAudioMp3
            // 
            this.radioButtonAudioMp3.AutoSize = true;
            this.radioButtonAudioMp3.Location = new System.Drawing.Point(3, 26);
            this.radioButtonAudioMp3.Name = "radioButtonAudioMp3";
            this.radioButtonAudioMp3.Size = new System.Drawing.Size(48, 17);
            this.radioButtonAudioMp3.TabIndex = 11;
            this.radioButtonAudioMp3.TabStop = true;
            this.radioButtonAudioMp3.Text = ".mp3";
            this.radioButtonAudioMp3.UseVisualStyleBackColor = true;
            this.radioButtonAudioMp3.CheckedChanged += new System.EventHandler(this.radioButtonFileFormat_CheckedChanged);
            // 
            // groupBoxOutputOptions
            // 
            this.groupBoxOutputOptions.Controls.Add(this.panelConversion);
            this.groupBoxOutputOptions.Controls.Add(this.panelOutputOptions);
            this.groupBoxOutputOptions.Controls.Add(this.buttonOpenTarget);
            this.groupBoxOutputOptions.Location = new System.Drawing.Point(290, 440);
            this.groupBoxOutputOptions.Name = "groupBoxOutputOptions";
            this.groupBoxOutputOptions.Size = new System.Drawing.Size(342, 158);
            this.groupBoxOutputOptions.TabIndex = 10;
            this.groupBoxOutputOptions.TabStop = false;
            this.groupBoxOutputOptions.Text = "Output Options";
            // 
            // panelConversion
            // 
            this.panelConversion.Controls.Add(this.buttonConvertCancel);
            this.panelConversion.Controls.Add(this.buttonConvertStart);
            this.panelConversion.Location = new System.Drawing.Point(173, 114);
            this.panelConversion.Name = "panelConversion";
            this.panelConversion.Size = new System.Drawing.Size(164, 36);
            this.panelConversion.TabIndex = 13;
            // 
            // buttonConvertCancel
            // 
            this.buttonConvertCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonConvertCancel.Image = global::zalnoTec.Properties.Resources.StopSmall;
            this.buttonConvertCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonConvertCancel.Location = new System.Drawing.Point(85, 5);
            this.buttonConvertCancel.Name = "buttonConvertCancel";
            this.buttonConvertCancel.Size = new System.Drawing.Size(75, 27);
            this.buttonConvertCancel.TabIndex = 1;
            this.buttonConvertCancel.Text = "     Cancel";
            this.buttonConvertCancel.UseVisualStyleBackColor = true;
            this.buttonConvertCancel.Click += new System.EventHandler(this.buttonConvertCancel_Click);
            // 
            // buttonConvertStart
            // 
            this.buttonConvertStart.Image = global::zalnoTec.Properties.Resources.StartSmall;
            this.buttonConvertStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonConvertStart.Location = new System.Drawing.Point(4, 5);
            this.buttonConvertStart.Name = "buttonConvertStart";
            this.buttonConvertStart.Size = new System.Drawing.Size(75, 27);
            this.buttonConvertStart.TabIndex = 0;
            this.buttonConvertStart.Text = "Start";
            this.buttonConvertStart.UseVisualStyleBackColor = true;
            this.buttonConvertStart.Click += new System.EventHandler(this.buttonConvertStart_Click);
            // 
            // panelOutputOptions
            // 
            this.panelOutputOptions.Controls.Add(this.buttonOutputSetup);
            this.panelOutputOptions.Controls.Add(this.checkBoxDeleteSourceFiles);
            this.panelOutputOptions.Controls.Add(this.comboBoxQuality);
            this.panelOutputOptions.Controls.Add(this.labelTxtQuality);
            this.panelOutputOptions.Controls.Add(this.buttonChangeTarget);
            this.panelOutputOptions.Controls.Add(this.textBoxTarget);
            this.panelOutputOptions.Controls.Add(this.labelTxtTarget);
            this.panelOutputOptions.Location = new System.Drawing.Point(21, 14);
            this.panelOutputOptions.Name = "panelOutputOptions";
            this.panelOutputOptions.Size = new System.Drawing.Size(277, 97);
            this.panelOutputOptions.TabIndex = 11;
            // 
            // buttonOutputSetup
            // 
            this.buttonOutputSetup.BackgroundImage = global::zalnoTec.Properties.Resources.OutputSetup;
            this.buttonOutputSetup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonOutputSetup.Location = new System.Drawing.Point(235, 38);
            this.buttonOutputSetup.Name = "buttonOutputSetup";
            this.buttonOutputSetup.Size = new System.Drawing.Size(35, 23);
            this.buttonOutputSetup.TabIndex = 3;
            this.buttonOutputSetup.UseVisualStyleBackColor = true;
            this.buttonOutputSetup.Click += new System.EventHandler(this.buttonOutputSetup_Click);
            // 
            // checkBoxDeleteSourceFiles
            // 
            this.checkBoxDeleteSourceFiles.AutoSize = true;
            this.checkBoxDeleteSourceFiles.Location = new System.Drawing.Point(65, 72);
            this.checkBoxDeleteSourceFiles.Name = "checkBoxDeleteSourceFiles";
            this.checkBoxDeleteSourceFiles.Size = new System.Drawing.Size(192, 17);
            this.checkBoxDeleteSourceFiles.TabIndex = 4;
            this.checkBoxDeleteSourceFiles.Text = "Delete source files after conversion";
            this.checkBoxDeleteSourceFiles.UseVisualStyleBackColor = true;
            // 
            // comboBoxQuality
            // 
            this.comboBoxQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxQuality.FormattingEnabled = true;
            this.comboBoxQuality.Location = new System.Drawing.Point(65, 39);
            this.comboBoxQuality.Name = "comboBoxQuality";
            this.comboBoxQuality.Size = new System.Drawing.Size(156, 21);
            this.comboBoxQuality.TabIndex = 2;
            // 
            // labelTxtQuality
            // 
            this.labelTxtQuality.AutoSize = true;
            this.labelTxtQuality.Location = new System.Drawing.Point(7, 42);
            this.labelTxtQuality.Name = "labelTxtQuality";
            this.labelTxtQuality.Size = new System.Drawing.Size(39, 13);
            this.labelTxtQuality.TabIndex = 0;
            this.labelTxtQuality.Text = "Quality";
            // 
            // buttonChangeTarget
            // 
            this.buttonChangeTarget.Location = new System.Drawing.Point(235, 8);
            this.buttonChangeTarget.Name = "buttonChangeTarget";
            this.buttonChangeTarget.Size = new System.Drawing.Size(35, 25);
            this.buttonChangeTarget.TabIndex = 1;
            this.buttonChangeTarget.Text = ".../";
            this.buttonChangeTarget.UseVisualStyleBackColor = true;
            this.buttonChangeTarget.Click += new System.EventHandler(this.buttonChangeTarget_Click);
            // 
            // textBoxTarget
            // 
            this.textBoxTarget.Location = new System.Drawing.Point(65, 10);
            this.textBoxTarget.Name = "textBoxTarget";
            this.textBoxTarget.ReadOnly = true;
            this.textBoxTarget.Size = new System.Drawing.Size(156, 20);
            this.textBoxTarget.TabIndex = 0;
            // 
            // labelTxtTarget
            // 
            this.labelTxtTarget.AutoSize = true;
            this.labelTxtTarget.Location = new System.Drawing.Point(6, 13);
            this.labelTxtTarget.Name = "labelTxtTarget";
            this.labelTxtTarget.Size = new System.Drawing.Size(38, 13);
            this.labelTxtTarget.TabIndex = 0;
            this.labelTxtTarget.Text = "Target";
            // 
            // buttonOpenTarget
            // 
            this.buttonOpenTarget.Image = global::zalnoTec.Properties.Resources.OpenFolder;
            this.buttonOpenTarget.Location = new System.Drawing.Point(298, 22);
            this.buttonOpenTarget.Name = "buttonOpenTarget";
            this.buttonOpenTarget.Size = new System.Drawing.Size(35, 25);
            this.buttonOpenTarget.TabIndex = 12;
            this.buttonOpenTarget.UseVisualStyleBackColor = true;
            this.buttonOpenTarget.Click += new System.EventHandler(this.buttonOpenTarget_Click);
            // 
            // buttonFileAdd
            // 
            this.buttonFileAdd.Location = new System.Drawing.Point(81, 3);
            this.buttonFileAdd.Name = "buttonFileAdd";
            this.buttonFileAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonFileAdd.TabIndex = 1;
            this.buttonFileAdd.Text = "Add";
            this.buttonFileAdd.UseVisualStyleBackColor = true;
            this.buttonFileAdd.Click += new System.EventHandler(this.buttonFileAdd_Click);
            // 
            // buttonFileDelete
            // 
            this.buttonFileDelete.Location = new System.Drawing.Point(243, 3);
            this.buttonFileDelete.Name = "buttonFileDelete";
            this.buttonFileDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonFileDelete.TabIndex = 3;
            this.buttonFileDelete.Text = "Delete";
            this.buttonFileDelete.UseVisualStyleBackColor = true;
            this.buttonFileDelete.Click += new System.EventHandler(this.buttonFileDelete_Click);
            // 
            // buttonFileClear
            // 
            this.buttonFileClear.Location = new System.Drawing.Point(162, 3);
            this.buttonFileClear.Name = "buttonFileClear";
            this.buttonFileClear.Size = new System.Drawing.Size(75, 23);
            this.buttonFileClear.TabIndex = 2;
            this.buttonFileClear.Text = "Clear";
            this.buttonFileClear.UseVisualStyleBackColor = true;
            this.buttonFileClear.Click += new System.EventHandler(this.buttonFileClear_Click);
            // 
            // panelDataGridViewButtons
            // 
            this.panelDataGridViewButtons.Controls.Add(this.buttonInputOpen);
            this.panelDataGridViewButtons.Controls.Add(this.buttonFileAdd);
            this.panelDataGridViewButtons.Controls.Add(this.buttonFileClear);
            this.panelDataGridViewButtons.Controls.Add(this.buttonFileDelete);
            this.panelDataGridViewButtons.Location = new System.Drawing.Point(8, 13);
            this.panelDataGridViewButtons.Name = "panelDataGridViewButtons";
            this.panelDataGridViewButtons.Size = new System.Drawing.Size(320, 30);
            this.panelDataGridViewButtons.TabIndex = 6;
            // 
            // buttonInputOpen
            // 
            this.buttonInputOpen.Location = new System.Drawing.Point(0, 3);
            this.buttonInputOpen.Name = "buttonInputOpen";
            this.buttonInputOpen.Size = new System.Drawing.Size(75, 23);
            this.buttonInputOpen.TabIndex = 0;
            this.buttonInputOpen.Text = "Open";
            this.buttonInputOpen.UseVisualStyleBackColor = true;
            this.buttonInputOpen.Click += new System.EventHandler(this.buttonInputOpen_Click);
            // 
            // labelTxtBrowsers
            // 
            this.labelTxtBrowsers.AutoSize = true;
            this.labelTxtBrowsers.Location = new System.Drawing.Point(9, 57);
            this.labelTxtBrowsers.Name = "labelTxtBrowsers";
            this.labelTxtBrowsers.Size = new System.Drawing.Size(50, 13);
            this.labelTxtBrowsers.TabIndex = 5;
            this.labelTxtBrowsers.Text = "Browsers";
            // 
            // panelDetection
            // 
            this.panelDetection.Controls.Add(this.buttonDetect);
            this.panelDetection.Controls.Add(this.listViewBrowsers);
            this.panelDetection.Controls.Add(this.buttonDetectCancel);
            this.panelDetection.Location = new System.Drawing.Point(12, 66);
            this.panelDetection.Name = "panelDetection";
            this.panelDetection.Size = new System.Drawing.Size(620, 63);
            this.panelDetection.TabIndex = 0;
            // 
            // listViewBrowsers
            // 
            this.listViewBrowsers.AutoArrange = false;
            this.listViewBrowsers.CheckBoxes = true;
            this.listViewBrowsers.Location = new System.Drawing.Point(0, 9);
            this.listViewBrowsers.MultiSelect = false;
            this.listViewBrowsers.Name = "listViewBrowsers";
            this.listViewBrowsers.Scrollable = false;
            this.listViewBrowsers.ShowGroups = false;
            this.listViewBrowsers.Size = new System.Drawing.Size(445, 52);
            this.listViewBrowsers.TabIndex = 1;
            this.listViewBrowsers.UseCompatibleStateImageBehavior = false;
            this.listViewBrowsers.View = System.Windows.Forms.View.List;
            this.listViewBrowsers.DoubleClick += new System.EventHandler(this.listViewBrowsers_DoubleClick);
            // 
            // buttonDetect
            // 
            this.buttonDetect.Image = global::zalnoTec.Properties.Resources.DetectSmall;
            this.buttonDetect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDetect.Location = new System.Drawing.Point(536, 6);
            this.buttonDetect.Name = "buttonDetect";
            this.buttonDetect.Size = new System.Drawing.Size(75, 23);
            this.buttonDetect.TabIndex = 2;
            this.buttonDetect.Text = "Detect";
            this.buttonDetect.UseVisualStyleBackColor = true;
            this.buttonDetect.Click += new System.EventHandler(this.buttonDetect_Click);
            // 
            // labelElapsedFile
            // 
            this.labelElapsedFile.AutoSize = true;
            this.labelElapsedFile.Location = new System.Drawing.Point(524, 10);
            this.labelElapsedFile.Name = "labelElapsedFile";
            this.labelElapsedFile.Size = new System.Drawing.Size(49, 13);
            this.labelElapsedFile.TabIndex = 0;
            this.labelElapsedFile.Text = "00:00:00";
            // 
            // labelElapsedAll
            // 
            this.labelElapsedAll.AutoSize = true;
            this.labelElapsedAll.Location = new System.Drawing.Point(583, 10);
            this.labelElapsedAll.Name = "labelElapsedAll";
            this.labelElapsedAll.Size = new System.Drawing.Size(49, 13);
            this.labelElapsedAll.TabIndex = 0;
            this.labelElapsedAll.Text = "00:00:00";
            // 
            // labelTxtSlash
            // 
            this.labelTxtSlash.AutoSize = true;
            this.labelTxtSlash.Location = new System.Drawing.Point(572, 10);
            this.labelTxtSlash.Name = "labelTxtSlash";
            this.labelTxtSlash.Size = new System.Drawing.Size(12, 13);
            this.labelTxtSlash.TabIndex = 0;
            this.labelTxtSlash.Text = "/";
            // 
            // timerElapsedFile
            // 
            this.timerElapsedFile.Interval = 1000;
            this.timerElapsedFile.Tick += new System.EventHandler(this.timerElapsedFile_Tick);
            // 
            // timerElapsedAll
            // 
            this.timerElapsedAll.Interval = 1000;
            this.timerElapsedAll.Tick += new System.EventHandler(this.timerElapsedAll_Tick);
            // 
            // richTextBoxProcessInfo
            // 
            this.richTextBoxProcessInfo.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.richTextBoxProcessInfo.Location = new System.Drawing.Point(12, 137);
            this.richTextBoxProcessInfo.Name = "richTextBoxProcessInfo";
            this.richTextBoxProcessInfo.ReadOnly = true;
            this.richTextBoxProcessInfo.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBoxProcessInfo.ShortcutsEnabled = false;
            this.richTextBoxProcessInfo.Size = new System.Drawing.Size(570, 45);
            this.richTextBoxProcessInfo.TabIndex = 4;
            this.richTextBoxProcessInfo.TabStop = false;
            this.richTextBoxProcessInfo.Text = "";
            this.richTextBoxProcessInfo.Enter += new System.EventHandler(this.richTextBoxProcessInfo_Enter);
            this.richTextBoxProcessInfo.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.richTextBoxProcessInfo_MouseDoubleClick);
            // 
            // buttonLog
            // 
            this.buttonLog.Location = new System.Drawing.Point(590, 137);
            this.buttonLog.Name = "buttonLog";
            this.buttonLog.Size = new System.Drawing.Size(33, 43);
            this.buttonLog.TabIndex = 5;
            this.buttonLog.Text = "Log";
            this.buttonLog.UseVisualStyleBackColor = true;
            this.buttonLog.Click += new System.EventHandler(this.buttonLog_Click);
            // 
            // groupBoxInput
            // 
            this.groupBoxInput.Controls.Add(this.panelDataGridViewButtons);
            this.groupBoxInput.Location = new System.Drawing.Point(12, 186);
            this.groupBoxInput.Name = "groupBoxInput";
            this.groupBoxInput.Size = new System.Drawing.Size(335, 45);
            this.groupBoxInput.TabIndex = 6;
            this.groupBoxInput.TabStop = false;
            this.groupBoxInput.Text = "Input";
            // 
            // groupBoxOutput
            // 
            this.groupBoxOutput.Controls.Add(this.panelOutput);
            this.groupBoxOutput.Location = new System.Drawing.Point(458, 186);
            this.groupBoxOutput.Name = "groupBoxOutput";
            this.groupBoxOutput.Size = new System.Drawing.Size(174, 45);
            this.groupBoxOutput.TabIndex = 7;
            this.groupBoxOutput.TabStop = false;
            this.groupBoxOutput.Text = "Output";
            // 
            // panelOutput
            // 
            this.panelOutput.Controls.Add(this.buttonOutputOpen);
            this.panelOutput.Controls.Add(this.buttonOutputRename);
            this.panelOutput.Location = new System.Drawing.Point(10, 13);
            this.panelOutput.Name = "panelOutput";
            this.panelOutput.Size = new System.Drawing.Size(156, 30);
            this.panelOutput.TabIndex = 7;
            // 
            // buttonOutputOpen
            // 
            this.buttonOutputOpen.Location = new System.Drawing.Point(0, 3);
            this.buttonOutputOpen.Name = "buttonOutputOpen";
            this.buttonOutputOpen.Size = new System.Drawing.Size(75, 23);
            this.buttonOutputOpen.TabIndex = 0;
            this.buttonOutputOpen.Text = "Open";
            this.buttonOutputOpen.UseVisualStyleBackColor = true;
            this.buttonOutputOpen.Click += new System.EventHandler(this.buttonOutputOpen_Click);
            // 
            // buttonOutputRename
            // 
            this.buttonOutputRename.Location = new System.Drawing.Point(81, 3);
            this.buttonOutputRename.Name = "buttonOutputRename";
            this.buttonOutputRename.Size = new System.Drawing.Size(75, 23);
            this.buttonOutputRename.TabIndex = 1;
            this.buttonOutputRename.Text = "Rename";
            this.buttonOutputRename.UseVisualStyleBackColor = true;
            this.buttonOutputRename.Click += new System.EventHandler(this.buttonOutputRename_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Location = new System.Drawing.Point(0, 601);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(646, 22);
            this.statusStrip.TabIndex = 28;
            this.statusStrip.Text = "statusStrip";
            // 
            // ColumnOutput
            // 
            this.ColumnOutput.HeaderText = "Output";
            this.ColumnOutput.Name = "ColumnOutput";
            this.ColumnOutput.ReadOnly = true;
            this.ColumnOutput.Width = 60;
            // 
            // ColumnFilePath
            // 
            this.ColumnFilePath.HeaderText = "File";
            this.ColumnFilePath.Name = "ColumnFilePath";
            this.ColumnFilePath.ReadOnly = true;
            this.ColumnFilePath.Width = 110;
            // 
            // ColumnFileType
            // 
            this.ColumnFileType.HeaderText = "Type";
            this.ColumnFileType.Name = "ColumnFileType";
            this.ColumnFileType.ReadOnly = true;
            this.ColumnFileType.Width = 40;
            // 
            // ColumnFileSize
            // 
            this.ColumnFileSize.HeaderText = "Size";
            this.ColumnFileSize.Name = "ColumnFileSize";
            this.ColumnFileSize.ReadOnly = true;
            this.ColumnFileSize.Width = 60;
            // 
            // ColumnFileDuration
            // 
            this.ColumnFileDuration.HeaderText = "Duration";
            this.ColumnFileDuration.Name = "ColumnFileDuration";
            this.ColumnFileDuration.ReadOnly = true;
            this.ColumnFileDuration.Width = 60;
            // 
            // ColumnFileBitrate
            // 
            this.ColumnFileBitrate.HeaderText = "Bitrate";
            this.ColumnFileBitrate.Name = "ColumnFileBitrate";
            this.ColumnFileBitrate.ReadOnly = true;
            this.ColumnFileBitrate.Width = 55;
            // 
            // ColumnFileCreated
            // 
            this.ColumnFileCreated.HeaderText = "Created";
            this.ColumnFileCreated.Name = "ColumnFileCreated";
            this.ColumnFileCreated.ReadOnly = true;
            this.ColumnFileCreated.Width = 130;
            // 
            // ColumnOutputFile
            // 
            this.ColumnOutputFile.HeaderText = "Output file";
            this.ColumnOutputFile.Name = "ColumnOutputFile";
            this.ColumnOutputFile.ReadOnly = true;
            this.ColumnOutputFile.Width = 200;
            // 
            // contextMenuStripMp4Encoders
            // 
            this.contextMenuStripMp4Encoders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.faacToolStripMenuItem,
            this.neroAacEncToolStripMenuItem});
            this.contextMenuStripMp4Encoders.Name = "contextMenuStripMp4Encoders";
            this.contextMenuStripMp4Encoders.Size = new System.Drawing.Size(140, 48);
            // 
            // faacToolStripMenuItem
            // 
            this.faacToolStripMenuItem.Name = "faacToolStripMenuItem";
            this.faacToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.faacToolStripMenuItem.Text = "Faac";
            this.faacToolStripMenuItem.Click += new System.EventHandler(this.faacToolStripMenuItem_Click);
            // 
            // neroAacEncToolStripMenuItem
            // 
            this.neroAacEncToolStripMenuItem.Name = "neroAacEncToolStripMenuItem";
            this.neroAacEncToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.neroAacEncToolStripMenuItem.Text = "NeroAacEnc";
            this.neroAacEncToolStripMenuItem.Click += new System.EventHandler(this.neroAacEncToolStripMenuItem_Click);
            // 
            // FLVMP4Detector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(646, 623);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.groupBoxOutput);
            this.Controls.Add(this.groupBoxInput);
            this.Controls.Add(this.buttonLog);
            this.Controls.Add(this.richTextBoxProcessInfo);
            this.Controls.Add(this.labelTxtSlash);
            this.Controls.Add(this.labelElapsedAll);
            this.Controls.Add(this.labelTxtBrowsers);
            this.Controls.Add(this.labelElapsedFile);
            this.Controls.Add(this.panelDetection);
            this.Controls.Add(this.groupBoxOutputOptions);
            this.Controls.Add(this.groupBoxOutputFormat);
            this.Controls.Add(this.dataGridViewFiles);
            this.Controls.Add(this.labelProgress);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FLVMP4Detector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "weldania FLV MP4 Detector";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FLVDetector_FormClosing);
            this.Load += new System.EventHandler(this.FLVDetector_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FLVMP4Detector_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFiles)).EndInit();
            this.groupBoxOutputFormat.ResumeLayout(false);
            this.panelOutputFormat.ResumeLayout(false);
            this.panelOutputFormat.PerformLayout();
            this.groupBoxOutputOptions.ResumeLayout(false);
            this.panelConversion.ResumeLayout(false);
            this.panelOutputOptions.ResumeLayout(false);
            this.panelOutputOptions.PerformLayout();
            this.panelDataGridViewButtons.ResumeLayout(false);
            this.panelDetection.ResumeLayout(false);
            this.groupBoxInput.ResumeLayout(false);
            this.groupBoxOutput.ResumeLayout(false);
            this.panelOutput.ResumeLayout(false);
            this.contextMenuStripMp4Encoders.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonDetect;
        private MyListView listViewBrowsers;
        private System.Windows.Forms.Button buttonDetectCancel;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label labelProgress;
        private System.Windows.Forms.DataGridView dataGridViewFiles;
        private System.Windows.Forms.GroupBox groupBoxOutputFormat;
        private System.Windows.Forms.GroupBox groupBoxOutputOptions;
        private System.Windows.Forms.Panel panelOutputFormat;
        private System.Windows.Forms.RadioButton radioButtonVideoMp4;
        private System.Windows.Forms.RadioButton radioButtonAudioMp3;
        private System.Windows.Forms.RadioButton radioButtonAudioM4a;
        private System.Windows.Forms.RadioButton radioButtonAudioMp4;
        private System.Windows.Forms.RadioButton radioButtonVideoAvi;
        private System.Windows.Forms.Label labelTxtVideo;
        private System.Windows.Forms.Label labelTxtAudio;
        private System.Windows.Forms.TextBox textBoxTarget;
        private System.Windows.Forms.Label labelTxtTarget;
        private System.Windows.Forms.RadioButton radioButtonVideoRm;
        private System.Windows.Forms.RadioButton radioButtonVideoWmv;
        private System.Windows.Forms.RadioButton radioButtonVideoMpg;
        private System.Windows.Forms.Button buttonOpenTarget;
        private System.Windows.Forms.Button buttonFileAdd;
        private System.Windows.Forms.Button buttonFileDelete;
        private System.Windows.Forms.Button buttonFileClear;
        private System.Windows.Forms.Panel panelDataGridViewButtons;
        private System.Windows.Forms.Label labelTxtBrowsers;
        private System.Windows.Forms.Panel panelDetection;
        private System.Windows.Forms.Label labelElapsedFile;
        private System.Windows.Forms.Label labelElapsedAll;
        private System.Windows.Forms.Label labelTxtSlash;
        private System.Windows.Forms.Timer timerElapsedFile;
        private System.Windows.Forms.Timer timerElapsedAll;
        private System.Windows.Forms.RichTextBox richTextBoxProcessInfo;
        private System.Windows.Forms.Button buttonLog;
        private System.Windows.Forms.GroupBox groupBoxInput;
        private System.Windows.Forms.GroupBox groupBoxOutput;
        private System.Windows.Forms.Button buttonOutputRename;
        private System.Windows.Forms.Button buttonOutputOpen;
        private System.Windows.Forms.Panel panelOutput;
        private System.Windows.Forms.Button buttonInputOpen;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOutput;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFilePath;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFileType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFileSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFileDuration;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFileBitrate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFileCreated;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOutputFile;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMp4Encoders;
        private System.Windows.Forms.ToolStripMenuItem faacToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem neroAacEncToolStripMenuItem;
        private System.Windows.Forms.Panel panelOutputOptions;
        private System.Windows.Forms.Button buttonOutputSetup;
        private System.Windows.Forms.CheckBox checkBoxDeleteSourceFiles;
        private System.Windows.Forms.ComboBox comboBoxQuality;
        private System.Windows.Forms.Label labelTxtQuality;
        private System.Windows.Forms.Button buttonChangeTarget;
        private System.Windows.Forms.Panel panelConversion;
        private System.Windows.Forms.Button buttonConvertCancel;
        private System.Windows.Forms.Button buttonConvertStart;
        private System.Windows.Forms.RadioButton radioButtonCopy;
    }
}
