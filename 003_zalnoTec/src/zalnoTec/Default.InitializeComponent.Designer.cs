namespace zalnoTec {
    partial class Default {
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Default));
            this.labelTxtLogoVersion = new System.Windows.Forms.Label();
            this.dataGridViewFiles = new System.Windows.Forms.DataGridView();
            this.ColumnSoftwareInfoOutput = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFileInfoFilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFileInfoFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFileInfoFileType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFileInfoFileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAudioInfoBitrate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAudioInfoDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAudioInfoChannels = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAudioInfoFrequency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAudioInfoDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTagInfoTags = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTagInfoArtist = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTagInfoTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTagInfoAlbum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTagInfoGenre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTagInfoYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTagInfoRating = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTagInfoTrack = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTagInfoDisc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTagInfoArtwork = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnTagInfoBPM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTagInfoAlbumArtist = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTagInfoOriginalArtist = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTagInfoComposer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTagInfoPublisher = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTagInfoURL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTagInfoCopyright = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTagInfoEncoded = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTagInfoComments = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSoftwareInfoInput = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelLogo = new System.Windows.Forms.Panel();
            this.pictureBoxYPM3Logo = new System.Windows.Forms.PictureBox();
            this.buttonDataGridViewColumn = new System.Windows.Forms.Button();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonOpenTarget = new System.Windows.Forms.Button();
            this.buttonTarget = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.tabControlMp3EncodingOptions = new System.Windows.Forms.TabControl();
            this.tabPageMp3Portable = new System.Windows.Forms.TabPage();
            this.comboBoxMp3PortableCBR = new System.Windows.Forms.ComboBox();
            this.comboBoxMp3PortableVBR = new System.Windows.Forms.ComboBox();
            this.radioButtonMp3PortableCBR = new System.Windows.Forms.RadioButton();
            this.radioButtonMp3PortableVBR = new System.Windows.Forms.RadioButton();
            this.tabPageMp3Advanced = new System.Windows.Forms.TabPage();
            this.comboBoxMp3AdvancedCBR = new System.Windows.Forms.ComboBox();
            this.comboBoxMp3AdvancedVBR = new System.Windows.Forms.ComboBox();
            this.radioButtonMp3AdvancedCBR = new System.Windows.Forms.RadioButton();
            this.radioButtonMp3AdvancedVBR = new System.Windows.Forms.RadioButton();
            this.labelTxtOutput = new System.Windows.Forms.Label();
            this.groupBoxOptionsChannels = new System.Windows.Forms.GroupBox();
            this.comboBoxChannels = new System.Windows.Forms.ComboBox();
            this.groupBoxMp3Metadata = new System.Windows.Forms.GroupBox();
            this.comboBoxID3v2Version = new System.Windows.Forms.ComboBox();
            this.checkBoxID3v2 = new System.Windows.Forms.CheckBox();
            this.checkBoxID3v1 = new System.Windows.Forms.CheckBox();
            this.checkBoxArtwork = new System.Windows.Forms.CheckBox();
            this.panelEncodingOptions = new System.Windows.Forms.Panel();
            this.buttonOutputSetup = new System.Windows.Forms.Button();
            this.comboBoxOutputFileType = new System.Windows.Forms.ComboBox();
            this.tabControlMp4FaacEncodingOptions = new System.Windows.Forms.TabControl();
            this.tabPageMp4FaacPortable = new System.Windows.Forms.TabPage();
            this.comboBoxMp4FaacPortableABR = new System.Windows.Forms.ComboBox();
            this.comboBoxMp4FaacPortableVBR = new System.Windows.Forms.ComboBox();
            this.radioButtonMp4FaacPortableABR = new System.Windows.Forms.RadioButton();
            this.radioButtonMp4FaacPortableVBR = new System.Windows.Forms.RadioButton();
            this.tabPageMp4FaacAdvanced = new System.Windows.Forms.TabPage();
            this.comboBoxMp4FaacAdvancedABR = new System.Windows.Forms.ComboBox();
            this.comboBoxMp4FaacAdvancedVBR = new System.Windows.Forms.ComboBox();
            this.radioButtonMp4FaacAdvancedABR = new System.Windows.Forms.RadioButton();
            this.radioButtonMp4FaacAdvancedVBR = new System.Windows.Forms.RadioButton();
            this.tabControlMp4NeroEncodingOptions = new System.Windows.Forms.TabControl();
            this.tabPageMp4NeroPortable = new System.Windows.Forms.TabPage();
            this.comboBoxMp4NeroPortableABR = new System.Windows.Forms.ComboBox();
            this.comboBoxMp4NeroPortableVBR = new System.Windows.Forms.ComboBox();
            this.radioButtonMp4NeroPortableABR = new System.Windows.Forms.RadioButton();
            this.radioButtonMp4NeroPortableVBR = new System.Windows.Forms.RadioButton();
            this.tabPageMp4NeroAdvanced = new System.Windows.Forms.TabPage();
            this.comboBoxMp4NeroAdvancedABR = new System.Windows.Forms.ComboBox();
            this.comboBoxMp4NeroAdvancedVBR = new System.Windows.Forms.ComboBox();
            this.radioButtonMp4NeroAdvancedABR = new System.Windows.Forms.RadioButton();
            this.radioButtonMp4NeroAdvancedVBR = new System.Windows.Forms.RadioButton();
            this.tabControlWavDecoding = new System.Windows.Forms.TabControl();
            this.tabPageWavAdvanced = new System.Windows.Forms.TabPage();
            this.labelTxtWavFrequency = new System.Windows.Forms.Label();
            this.labelTxtWavBit = new System.Windows.Forms.Label();
            this.comboBoxWavAdvancedFrequency = new System.Windows.Forms.ComboBox();
            this.comboBoxWavAdvancedBit = new System.Windows.Forms.ComboBox();
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelTargetFolder = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelTextDataGrid = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelTxtFiles = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelFiles = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelFilesSize = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelTxtSelectedFiles = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSelectedFiles = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBoxProgress = new System.Windows.Forms.GroupBox();
            this.buttonLog = new System.Windows.Forms.Button();
            this.richTextBoxProcessInfo = new System.Windows.Forms.RichTextBox();
            this.labelAllElapsed = new System.Windows.Forms.Label();
            this.labelFileElapsed = new System.Windows.Forms.Label();
            this.labelProgress = new System.Windows.Forms.Label();
            this.labelTxtProgress = new System.Windows.Forms.Label();
            this.labelFile = new System.Windows.Forms.Label();
            this.labelTxtFile = new System.Windows.Forms.Label();
            this.progressBarProcess = new System.Windows.Forms.ProgressBar();
            this.buttonProcessCancel = new System.Windows.Forms.Button();
            this.buttonProcessStart = new System.Windows.Forms.Button();
            this.labelTargetFolder = new System.Windows.Forms.Label();
            this.labelTxtTarget = new System.Windows.Forms.Label();
            this.contextMenuStripAdd = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.filesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelDataGridView = new System.Windows.Forms.Panel();
            this.panelDataGridViewLoading = new System.Windows.Forms.Panel();
            this.labelDataGridViewLoadingElapsedTime = new System.Windows.Forms.Label();
            this.buttonAddCancel = new System.Windows.Forms.Button();
            this.labelDataGridViewLoadingCurrentFile = new System.Windows.Forms.Label();
            this.labelDataGridViewLoading = new System.Windows.Forms.Label();
            this.progressBarDataGridViewLoading = new System.Windows.Forms.ProgressBar();
            this.contextMenuStripDataGridViewColumns = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.outputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filePathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.typeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.audioInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bitrateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.channelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frequencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.durationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.descriptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tagInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tagsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.artistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.titleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.albumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.genreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ratingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.discToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.artworkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bPMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.albumArtistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.originalArtistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.composerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.publisherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uRLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyrightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.encodedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripClear = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundWorkerCheckForUpdate = new System.ComponentModel.BackgroundWorker();
            this.contextMenuStripDataGridViewSelected = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openContainingFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ratingToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStar5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStar4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStar3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStar2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStar1 = new System.Windows.Forms.ToolStripMenuItem();
            this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.genresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripGenres = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.noneToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.programToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.clearSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invertSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.targetFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openTargetFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.defaultEncodingSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commandsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fLmp4VDetectorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webpageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.howToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerFileElapsed = new System.Windows.Forms.Timer(this.components);
            this.timerAllElapsed = new System.Windows.Forms.Timer(this.components);
            this.pictureBoxArtwork = new System.Windows.Forms.PictureBox();
            this.contextMenuStripOutputSetupMp3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.encoderMp3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vBRModeMp3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vbrnewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vbroldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripOutputSetupMp4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.encoderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.faacToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.neroAacEncToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxArtwork = new System.Windows.Forms.GroupBox();
            this.panelArtwork = new System.Windows.Forms.Panel();
            this.groupBoxMp4Metadata = new System.Windows.Forms.GroupBox();
            this.checkBoxiTunes = new System.Windows.Forms.CheckBox();
            this.timerDataGridElapsed = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFiles)).BeginInit();
            this.panelLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxYPM3Logo)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.tabControlMp3EncodingOptions.SuspendLayout();
            this.tabPageMp3Portable.SuspendLayout();
            this.tabPageMp3Advanced.SuspendLayout();
            this.groupBoxOptionsChannels.SuspendLayout();
            this.groupBoxMp3Metadata.SuspendLayout();
            this.panelEncodingOptions.SuspendLayout();
            this.tabControlMp4FaacEncodingOptions.SuspendLayout();
            this.tabPageMp4FaacPortable.SuspendLayout();
            this.tabPageMp4FaacAdvanced.SuspendLayout();
            this.tabControlMp4NeroEncodingOptions.SuspendLayout();
            this.tabPageMp4NeroPortable.SuspendLayout();
            this.tabPageMp4NeroAdvanced.SuspendLayout();
            this.tabControlWavDecoding.SuspendLayout();
            this.tabPageWavAdvanced.SuspendLayout();
            this.statusStripMain.SuspendLayout();
            this.groupBoxProgress.SuspendLayout();
            this.contextMenuStripAdd.SuspendLayout();
            this.panelDataGridView.SuspendLayout();
            this.panelDataGridViewLoading.SuspendLayout();
            this.contextMenuStripDataGridViewColumns.SuspendLayout();
            this.contextMenuStripClear.SuspendLayout();
            this.contextMenuStripDataGridViewSelected.SuspendLayout();
            this.menuStripMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxArtwork)).BeginInit();
            this.contextMenuStripOutputSetupMp3.SuspendLayout();
            this.contextMenuStripOutputSetupMp4.SuspendLayout();
            this.groupBoxArtwork.SuspendLayout();
            this.panelArtwork.SuspendLayout();
            this.groupBoxMp4Metadata.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTxtLogoVersion
            // 
            this.labelTxtLogoVersion.AutoSize = true;
            this.labelTxtLogoVersion.Location = new System.Drawing.Point(129, 46);
            this.labelTxtLogoVersion.Name = "labelTxtLogoVersion";
            this.labelTxtLogoVersion.Size = new System.Drawing.Size(28, 13);
            this.labelTxtLogoVersion.TabIndex = 1;
            this.labelTxtLogoVersion.Text = "v3.0";
            // 
            // dataGridViewFiles
            // 
            this.dataGridViewFiles.AllowDrop = true;
            this.dataGridViewFiles.AllowUserToAddRows = false;
            this.dataGridViewFiles.AllowUserToDeleteRows = false;
            this.dataGridViewFiles.AllowUserToOrderColumns = true;
            this.dataGridViewFiles.AllowUserToResizeRows = false;
            this.dataGridViewFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewFiles.BackgroundColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnSoftwareInfoOutput,
            this.ColumnFileInfoFilePath,
            this.ColumnFileInfoFileName,
            this.ColumnFileInfoFileType,
            this.ColumnFileInfoFileSize,
            this.ColumnAudioInfoBitrate,
            this.ColumnAudioInfoDuration,
            this.ColumnAudioInfoChannels,
            this.ColumnAudioInfoFrequency,
            this.ColumnAudioInfoDescription,
            this.ColumnTagInfoTags,
            this.ColumnTagInfoArtist,
            this.ColumnTagInfoTitle,
            this.ColumnTagInfoAlbum,
            this.ColumnTagInfoGenre,
            this.ColumnTagInfoYear,
            this.ColumnTagInfoRating,
            this.ColumnTagInfoTrack,
            this.ColumnTagInfoDisc,
            this.ColumnTagInfoArtwork,
            this.ColumnTagInfoBPM,
            this.ColumnTagInfoAlbumArtist,
            this.ColumnTagInfoOriginalArtist,
            this.ColumnTagInfoComposer,
            this.ColumnTagInfoPublisher,
            this.ColumnTagInfoURL,
            this.ColumnTagInfoCopyright,
            this.ColumnTagInfoEncoded,
            this.ColumnTagInfoComments,
            this.ColumnSoftwareInfoInput});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewFiles.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewFiles.GridColor = System.Drawing.Color.Silver;
            this.dataGridViewFiles.Location = new System.Drawing.Point(190, 31);
            this.dataGridViewFiles.Name = "dataGridViewFiles";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFiles.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewFiles.RowHeadersVisible = false;
            this.dataGridViewFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFiles.ShowCellErrors = false;
            this.dataGridViewFiles.ShowRowErrors = false;
            this.dataGridViewFiles.Size = new System.Drawing.Size(678, 435);
            this.dataGridViewFiles.TabIndex = 0;
            this.dataGridViewFiles.TabStop = false;
            this.dataGridViewFiles.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFiles_CellDoubleClick);
            this.dataGridViewFiles.SelectionChanged += new System.EventHandler(this.dataGridViewFiles_SelectionChanged);
            this.dataGridViewFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridViewFiles_DragDrop);
            this.dataGridViewFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridViewFiles_DragEnter);
            this.dataGridViewFiles.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewFiles_MouseClick);
            // 
            // ColumnSoftwareInfoOutput
            // 
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.ColumnSoftwareInfoOutput.DefaultCellStyle = dataGridViewCellStyle4;
            this.ColumnSoftwareInfoOutput.HeaderText = "Output";
            this.ColumnSoftwareInfoOutput.Name = "ColumnSoftwareInfoOutput";
            this.ColumnSoftwareInfoOutput.ReadOnly = true;
            this.ColumnSoftwareInfoOutput.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColumnFileInfoFilePath
            // 
            this.ColumnFileInfoFilePath.HeaderText = "File path";
            this.ColumnFileInfoFilePath.Name = "ColumnFileInfoFilePath";
            this.ColumnFileInfoFilePath.ReadOnly = true;
            this.ColumnFileInfoFilePath.Width = 150;
            // 
            // ColumnFileInfoFileName
            // 
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.ColumnFileInfoFileName.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColumnFileInfoFileName.HeaderText = "File name";
            this.ColumnFileInfoFileName.Name = "ColumnFileInfoFileName";
            this.ColumnFileInfoFileName.ReadOnly = true;
            this.ColumnFileInfoFileName.Width = 170;
            // 
            // ColumnFileInfoFileType
            // 
            this.ColumnFileInfoFileType.HeaderText = "Type";
            this.ColumnFileInfoFileType.Name = "ColumnFileInfoFileType";
            this.ColumnFileInfoFileType.ReadOnly = true;
            this.ColumnFileInfoFileType.Width = 50;
            // 
            // ColumnFileInfoFileSize
            // 
            this.ColumnFileInfoFileSize.HeaderText = "Size";
            this.ColumnFileInfoFileSize.Name = "ColumnFileInfoFileSize";
            this.ColumnFileInfoFileSize.ReadOnly = true;
            this.ColumnFileInfoFileSize.Width = 60;
            // 
            // ColumnAudioInfoBitrate
            // 
            this.ColumnAudioInfoBitrate.HeaderText = "Bitrate";
            this.ColumnAudioInfoBitrate.Name = "ColumnAudioInfoBitrate";
            this.ColumnAudioInfoBitrate.ReadOnly = true;
            this.ColumnAudioInfoBitrate.Width = 60;
            // 
            // ColumnAudioInfoDuration
            // 
            dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.ColumnAudioInfoDuration.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColumnAudioInfoDuration.HeaderText = "Duration";
            this.ColumnAudioInfoDuration.Name = "ColumnAudioInfoDuration";
            this.ColumnAudioInfoDuration.ReadOnly = true;
            this.ColumnAudioInfoDuration.Width = 60;
            // 
            // ColumnAudioInfoChannels
            // 
            this.ColumnAudioInfoChannels.HeaderText = "Channels";
            this.ColumnAudioInfoChannels.Name = "ColumnAudioInfoChannels";
            this.ColumnAudioInfoChannels.ReadOnly = true;
            this.ColumnAudioInfoChannels.Width = 70;
            // 
            // ColumnAudioInfoFrequency
            // 
            this.ColumnAudioInfoFrequency.HeaderText = "Frequency";
            this.ColumnAudioInfoFrequency.Name = "ColumnAudioInfoFrequency";
            this.ColumnAudioInfoFrequency.ReadOnly = true;
            this.ColumnAudioInfoFrequency.Width = 60;
            // 
            // ColumnAudioInfoDescription
            // 
            this.ColumnAudioInfoDescription.HeaderText = "Description";
            this.ColumnAudioInfoDescription.Name = "ColumnAudioInfoDescription";
            this.ColumnAudioInfoDescription.ReadOnly = true;
            // 
            // ColumnTagInfoTags
            // 
            this.ColumnTagInfoTags.HeaderText = "Tags";
            this.ColumnTagInfoTags.Name = "ColumnTagInfoTags";
            this.ColumnTagInfoTags.ReadOnly = true;
            // 
            // ColumnTagInfoArtist
            // 
            this.ColumnTagInfoArtist.HeaderText = "Artist";
            this.ColumnTagInfoArtist.Name = "ColumnTagInfoArtist";
            this.ColumnTagInfoArtist.Width = 150;
            // 
            // ColumnTagInfoTitle
            // 
            this.ColumnTagInfoTitle.HeaderText = "Title";
            this.ColumnTagInfoTitle.Name = "ColumnTagInfoTitle";
            this.ColumnTagInfoTitle.Width = 150;
            // 
            // ColumnTagInfoAlbum
            // 
            this.ColumnTagInfoAlbum.HeaderText = "Album";
            this.ColumnTagInfoAlbum.Name = "ColumnTagInfoAlbum";
            this.ColumnTagInfoAlbum.Width = 150;
            // 
            // ColumnTagInfoGenre
            // 
            this.ColumnTagInfoGenre.HeaderText = "Genre";
            this.ColumnTagInfoGenre.Name = "ColumnTagInfoGenre";
            // 
            // ColumnTagInfoYear
            // 
            dataGridViewCellStyle7.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.ColumnTagInfoYear.DefaultCellStyle = dataGridViewCellStyle7;
            this.ColumnTagInfoYear.HeaderText = "Year";
            this.ColumnTagInfoYear.Name = "ColumnTagInfoYear";
            this.ColumnTagInfoYear.Width = 60;
            // 
            // ColumnTagInfoRating
            // 
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.ColumnTagInfoRating.DefaultCellStyle = dataGridViewCellStyle8;
            this.ColumnTagInfoRating.HeaderText = "Rating";
            this.ColumnTagInfoRating.Name = "ColumnTagInfoRating";
            this.ColumnTagInfoRating.ReadOnly = true;
            this.ColumnTagInfoRating.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnTagInfoRating.Width = 80;
            // 
            // ColumnTagInfoTrack
            // 
            dataGridViewCellStyle9.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.ColumnTagInfoTrack.DefaultCellStyle = dataGridViewCellStyle9;
            this.ColumnTagInfoTrack.HeaderText = "Track";
            this.ColumnTagInfoTrack.Name = "ColumnTagInfoTrack";
            this.ColumnTagInfoTrack.Width = 70;
            // 
            // ColumnTagInfoDisc
            // 
            dataGridViewCellStyle10.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.ColumnTagInfoDisc.DefaultCellStyle = dataGridViewCellStyle10;
            this.ColumnTagInfoDisc.HeaderText = "Disc";
            this.ColumnTagInfoDisc.Name = "ColumnTagInfoDisc";
            this.ColumnTagInfoDisc.Width = 70;
            // 
            // ColumnTagInfoArtwork
            // 
            this.ColumnTagInfoArtwork.HeaderText = "Artwork";
            this.ColumnTagInfoArtwork.Name = "ColumnTagInfoArtwork";
            this.ColumnTagInfoArtwork.ReadOnly = true;
            this.ColumnTagInfoArtwork.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnTagInfoArtwork.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColumnTagInfoArtwork.Width = 50;
            // 
            // ColumnTagInfoBPM
            // 
            dataGridViewCellStyle11.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.ColumnTagInfoBPM.DefaultCellStyle = dataGridViewCellStyle11;
            this.ColumnTagInfoBPM.HeaderText = "BPM";
            this.ColumnTagInfoBPM.Name = "ColumnTagInfoBPM";
            this.ColumnTagInfoBPM.Width = 70;
            // 
            // ColumnTagInfoAlbumArtist
            // 
            this.ColumnTagInfoAlbumArtist.HeaderText = "Album Artist";
            this.ColumnTagInfoAlbumArtist.Name = "ColumnTagInfoAlbumArtist";
            this.ColumnTagInfoAlbumArtist.Width = 150;
            // 
            // ColumnTagInfoOriginalArtist
            // 
            this.ColumnTagInfoOriginalArtist.HeaderText = "Original Artist";
            this.ColumnTagInfoOriginalArtist.Name = "ColumnTagInfoOriginalArtist";
            this.ColumnTagInfoOriginalArtist.Width = 150;
            // 
            // ColumnTagInfoComposer
            // 
            this.ColumnTagInfoComposer.HeaderText = "Composer";
            this.ColumnTagInfoComposer.Name = "ColumnTagInfoComposer";
            this.ColumnTagInfoComposer.Width = 150;
            // 
            // ColumnTagInfoPublisher
            // 
            this.ColumnTagInfoPublisher.HeaderText = "Publisher";
            this.ColumnTagInfoPublisher.Name = "ColumnTagInfoPublisher";
            this.ColumnTagInfoPublisher.Width = 150;
            // 
            // ColumnTagInfoURL
            // 
            this.ColumnTagInfoURL.HeaderText = "URL";
            this.ColumnTagInfoURL.Name = "ColumnTagInfoURL";
            this.ColumnTagInfoURL.Width = 150;
            // 
            // ColumnTagInfoCopyright
            // 
            this.ColumnTagInfoCopyright.HeaderText = "Copyright";
            this.ColumnTagInfoCopyright.Name = "ColumnTagInfoCopyright";
            // 
            // ColumnTagInfoEncoded
            // 
            this.ColumnTagInfoEncoded.HeaderText = "Encoded";
            this.ColumnTagInfoEncoded.Name = "ColumnTagInfoEncoded";
            this.ColumnTagInfoEncoded.ReadOnly = true;
            // 
            // ColumnTagInfoComments
            // 
            this.ColumnTagInfoComments.HeaderText = "Comments";
            this.ColumnTagInfoComments.Name = "ColumnTagInfoComments";
            // 
            // ColumnSoftwareInfoInput
            // 
            dataGridViewCellStyle12.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.ColumnSoftwareInfoInput.DefaultCellStyle = dataGridViewCellStyle12;
            this.ColumnSoftwareInfoInput.HeaderText = "Input";
            this.ColumnSoftwareInfoInput.Name = "ColumnSoftwareInfoInput";
            this.ColumnSoftwareInfoInput.Width = 150;
            // 
            // panelLogo
            // 
            this.panelLogo.Controls.Add(this.labelTxtLogoVersion);
            this.panelLogo.Controls.Add(this.pictureBoxYPM3Logo);
            this.panelLogo.Controls.Add(this.buttonDataGridViewColumn);
            this.panelLogo.Location = new System.Drawing.Point(14, 27);
            this.panelLogo.Name = "panelLogo";
            this.panelLogo.Size = new System.Drawing.Size(170, 74);
            this.panelLogo.TabIndex = 7;
            this.panelLogo.TabStop = true;
            // 
            // pictureBoxYPM3Logo
            // 
            this.pictureBoxYPM3Logo.Image = global::zalnoTec.Properties.Resources.YPM3DefaultLogo;
            this.pictureBoxYPM3Logo.InitialImage = null;
            this.pictureBoxYPM3Logo.Location = new System.Drawing.Point(2, 4);
            this.pictureBoxYPM3Logo.Name = "pictureBoxYPM3Logo";
            this.pictureBoxYPM3Logo.Size = new System.Drawing.Size(140, 70);
            this.pictureBoxYPM3Logo.TabIndex = 0;
            this.pictureBoxYPM3Logo.TabStop = false;
            // 
            // buttonDataGridViewColumn
            // 
            this.buttonDataGridViewColumn.Location = new System.Drawing.Point(147, 4);
            this.buttonDataGridViewColumn.Name = "buttonDataGridViewColumn";
            this.buttonDataGridViewColumn.Size = new System.Drawing.Size(20, 20);
            this.buttonDataGridViewColumn.TabIndex = 0;
            this.buttonDataGridViewColumn.Text = "+";
            this.buttonDataGridViewColumn.UseVisualStyleBackColor = false;
            this.buttonDataGridViewColumn.Click += new System.EventHandler(this.buttonDataGridViewColumn_Click);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonOpenTarget);
            this.panelButtons.Controls.Add(this.buttonTarget);
            this.panelButtons.Controls.Add(this.buttonClear);
            this.panelButtons.Controls.Add(this.buttonAdd);
            this.panelButtons.Location = new System.Drawing.Point(14, 91);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(170, 189);
            this.panelButtons.TabIndex = 0;
            this.panelButtons.TabStop = true;
            // 
            // buttonOpenTarget
            // 
            this.buttonOpenTarget.Location = new System.Drawing.Point(3, 157);
            this.buttonOpenTarget.Name = "buttonOpenTarget";
            this.buttonOpenTarget.Size = new System.Drawing.Size(151, 23);
            this.buttonOpenTarget.TabIndex = 3;
            this.buttonOpenTarget.Text = "Open Target Folder";
            this.buttonOpenTarget.UseVisualStyleBackColor = true;
            this.buttonOpenTarget.Click += new System.EventHandler(this.buttonOpenTarget_Click);
            // 
            // buttonTarget
            // 
            this.buttonTarget.BackColor = System.Drawing.Color.Gainsboro;
            this.buttonTarget.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonTarget.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonTarget.Image = global::zalnoTec.Properties.Resources.Target;
            this.buttonTarget.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonTarget.Location = new System.Drawing.Point(4, 108);
            this.buttonTarget.Name = "buttonTarget";
            this.buttonTarget.Size = new System.Drawing.Size(150, 45);
            this.buttonTarget.TabIndex = 2;
            this.buttonTarget.Text = "Target";
            this.buttonTarget.UseVisualStyleBackColor = false;
            this.buttonTarget.Click += new System.EventHandler(this.buttonTarget_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.BackColor = System.Drawing.Color.Gainsboro;
            this.buttonClear.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonClear.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClear.Image = global::zalnoTec.Properties.Resources.Clear;
            this.buttonClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonClear.Location = new System.Drawing.Point(4, 57);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(150, 45);
            this.buttonClear.TabIndex = 1;
            this.buttonClear.Text = "Clear";
            this.buttonClear.UseVisualStyleBackColor = false;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.BackColor = System.Drawing.Color.Gainsboro;
            this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonAdd.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAdd.Image = global::zalnoTec.Properties.Resources.Add;
            this.buttonAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAdd.Location = new System.Drawing.Point(4, 6);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(150, 45);
            this.buttonAdd.TabIndex = 0;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = false;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // tabControlMp3EncodingOptions
            // 
            this.tabControlMp3EncodingOptions.Controls.Add(this.tabPageMp3Portable);
            this.tabControlMp3EncodingOptions.Controls.Add(this.tabPageMp3Advanced);
            this.tabControlMp3EncodingOptions.Location = new System.Drawing.Point(4, 29);
            this.tabControlMp3EncodingOptions.Name = "tabControlMp3EncodingOptions";
            this.tabControlMp3EncodingOptions.SelectedIndex = 0;
            this.tabControlMp3EncodingOptions.Size = new System.Drawing.Size(150, 140);
            this.tabControlMp3EncodingOptions.TabIndex = 2;
            // 
            // tabPageMp3Portable
            // 
            this.tabPageMp3Portable.Controls.Add(this.comboBoxMp3PortableCBR);
            this.tabPageMp3Portable.Controls.Add(this.comboBoxMp3PortableVBR);
            this.tabPageMp3Portable.Controls.Add(this.radioButtonMp3PortableCBR);
            this.tabPageMp3Portable.Controls.Add(this.radioButtonMp3PortableVBR);
            this.tabPageMp3Portable.Location = new System.Drawing.Point(4, 22);
            this.tabPageMp3Portable.Name = "tabPageMp3Portable";
            this.tabPageMp3Portable.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMp3Portable.Size = new System.Drawing.Size(142, 114);
            this.tabPageMp3Portable.TabIndex = 0;
            this.tabPageMp3Portable.Text = "Portable";
            this.tabPageMp3Portable.UseVisualStyleBackColor = true;
            // 
            // comboBoxMp3PortableCBR
            // 
            this.comboBoxMp3PortableCBR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMp3PortableCBR.FormattingEnabled = true;
            this.comboBoxMp3PortableCBR.Location = new System.Drawing.Point(6, 84);
            this.comboBoxMp3PortableCBR.Name = "comboBoxMp3PortableCBR";
            this.comboBoxMp3PortableCBR.Size = new System.Drawing.Size(126, 21);
            this.comboBoxMp3PortableCBR.TabIndex = 3;
            // 
            // comboBoxMp3PortableVBR
            // 
            this.comboBoxMp3PortableVBR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMp3PortableVBR.FormattingEnabled = true;
            this.comboBoxMp3PortableVBR.Location = new System.Drawing.Point(6, 33);
            this.comboBoxMp3PortableVBR.Name = "comboBoxMp3PortableVBR";
            this.comboBoxMp3PortableVBR.Size = new System.Drawing.Size(126, 21);
            this.comboBoxMp3PortableVBR.TabIndex = 1;
            // 
            // radioButtonMp3PortableCBR
            // 
            this.radioButtonMp3PortableCBR.AutoSize = true;
            this.radioButtonMp3PortableCBR.Location = new System.Drawing.Point(6, 61);
            this.radioButtonMp3PortableCBR.Name = "radioButtonMp3PortableCBR";
            this.radioButtonMp3PortableCBR.Size = new System.Drawing.Size(47, 17);
            this.radioButtonMp3PortableCBR.TabIndex = 2;
            this.radioButtonMp3PortableCBR.TabStop = true;
            this.radioButtonMp3PortableCBR.Text = "CBR";
            this.radioButtonMp3PortableCBR.UseVisualStyleBackColor = true;
            this.radioButtonMp3PortableCBR.CheckedChanged += new System.EventHandler(this.radioButtonMp3PortableCBR_CheckedChanged);
            // 
            // radioButtonMp3PortableVBR
            // 
            this.radioButtonMp3PortableVBR.AutoSize = true;
            this.radioButtonMp3PortableVBR.Location = new System.Drawing.Point(6, 10);
            this.radioButtonMp3PortableVBR.Name = "radioButtonMp3PortableVBR";
            this.radioButtonMp3PortableVBR.Size = new System.Drawing.Size(128, 17);
            this.radioButtonMp3PortableVBR.TabIndex = 0;
            this.radioButtonMp3PortableVBR.TabStop = true;
            this.radioButtonMp3PortableVBR.Text = "VBR (Recommended)";
            this.radioButtonMp3PortableVBR.UseVisualStyleBackColor = true;
            this.radioButtonMp3PortableVBR.CheckedChanged += new System.EventHandler(this.radioButtonMp3PortableVBR_CheckedChanged);
            // 
            // tabPageMp3Advanced
            // 
            this.tabPageMp3Advanced.Controls.Add(this.comboBoxMp3AdvancedCBR);
            this.tabPageMp3Advanced.Controls.Add(this.comboBoxMp3AdvancedVBR);
            this.tabPageMp3Advanced.Controls.Add(this.radioButtonMp3AdvancedCBR);
            this.tabPageMp3Advanced.Controls.Add(this.radioButtonMp3AdvancedVBR);
            this.tabPageMp3Advanced.Location = new System.Drawing.Point(4, 22);
            this.tabPageMp3Advanced.Name = "tabPageMp3Advanced";
            this.tabPageMp3Advanced.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMp3Advanced.Size = new System.Drawing.Size(142, 114);
            this.tabPageMp3Advanced.TabIndex = 1;
            this.tabPageMp3Advanced.Text = "Advanced";
            this.tabPageMp3Advanced.UseVisualStyleBackColor = true;
            // 
            // comboBoxMp3AdvancedCBR
            // 
            this.comboBoxMp3AdvancedCBR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMp3AdvancedCBR.FormattingEnabled = true;
            this.comboBoxMp3AdvancedCBR.Location = new System.Drawing.Point(6, 84);
            this.comboBoxMp3AdvancedCBR.Name = "comboBoxMp3AdvancedCBR";
            this.comboBoxMp3AdvancedCBR.Size = new System.Drawing.Size(126, 21);
            this.comboBoxMp3AdvancedCBR.TabIndex = 3;
            // 
            // comboBoxMp3AdvancedVBR
            // 
            this.comboBoxMp3AdvancedVBR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMp3AdvancedVBR.FormattingEnabled = true;
            this.comboBoxMp3AdvancedVBR.Location = new System.Drawing.Point(6, 33);
            this.comboBoxMp3AdvancedVBR.Name = "comboBoxMp3AdvancedVBR";
            this.comboBoxMp3AdvancedVBR.Size = new System.Drawing.Size(126, 21);
            this.comboBoxMp3AdvancedVBR.TabIndex = 1;
            // 
            // radioButtonMp3AdvancedCBR
            // 
            this.radioButtonMp3AdvancedCBR.AutoSize = true;
            this.radioButtonMp3AdvancedCBR.Location = new System.Drawing.Point(6, 61);
            this.radioButtonMp3AdvancedCBR.Name = "radioButtonMp3AdvancedCBR";
            this.radioButtonMp3AdvancedCBR.Size = new System.Drawing.Size(47, 17);
            this.radioButtonMp3AdvancedCBR.TabIndex = 2;
            this.radioButtonMp3AdvancedCBR.TabStop = true;
            this.radioButtonMp3AdvancedCBR.Text = "CBR";
            this.radioButtonMp3AdvancedCBR.UseVisualStyleBackColor = true;
            this.radioButtonMp3AdvancedCBR.CheckedChanged += new System.EventHandler(this.radioButtonMp3AdvancedCBR_CheckedChanged);
            // 
            // radioButtonMp3AdvancedVBR
            // 
            this.radioButtonMp3AdvancedVBR.AutoSize = true;
            this.radioButtonMp3AdvancedVBR.Location = new System.Drawing.Point(6, 10);
            this.radioButtonMp3AdvancedVBR.Name = "radioButtonMp3AdvancedVBR";
            this.radioButtonMp3AdvancedVBR.Size = new System.Drawing.Size(47, 17);
            this.radioButtonMp3AdvancedVBR.TabIndex = 0;
            this.radioButtonMp3AdvancedVBR.TabStop = true;
            this.radioButtonMp3AdvancedVBR.Text = "VBR";
            this.radioButtonMp3AdvancedVBR.UseVisualStyleBackColor = true;
            this.radioButtonMp3AdvancedVBR.CheckedChanged += new System.EventHandler(this.radioButtonMp3AdvancedVBR_CheckedChanged);
            // 
            // labelTxtOutput
            // 
            this.labelTxtOutput.AutoSize = true;
            this.labelTxtOutput.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTxtOutput.ForeColor = System.Drawing.Color.DimGray;
            this.labelTxtOutput.Location = new System.Drawing.Point(17, 277);
            this.labelTxtOutput.Name = "labelTxtOutput";
            this.labelTxtOutput.Size = new System.Drawing.Size(44, 14);
            this.labelTxtOutput.TabIndex = 8;
            this.labelTxtOutput.Text = "Output";
            this.labelTxtOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxOptionsChannels
            // 
            this.groupBoxOptionsChannels.Controls.Add(this.comboBoxChannels);
            this.groupBoxOptionsChannels.Location = new System.Drawing.Point(18, 469);
            this.groupBoxOptionsChannels.Name = "groupBoxOptionsChannels";
            this.groupBoxOptionsChannels.Size = new System.Drawing.Size(147, 43);
            this.groupBoxOptionsChannels.TabIndex = 2;
            this.groupBoxOptionsChannels.TabStop = false;
            this.groupBoxOptionsChannels.Text = "Channels";
            // 
            // comboBoxChannels
            // 
            this.comboBoxChannels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannels.FormattingEnabled = true;
            this.comboBoxChannels.Location = new System.Drawing.Point(10, 15);
            this.comboBoxChannels.Name = "comboBoxChannels";
            this.comboBoxChannels.Size = new System.Drawing.Size(126, 21);
            this.comboBoxChannels.TabIndex = 0;
            // 
            // groupBoxMp3Metadata
            // 
            this.groupBoxMp3Metadata.Controls.Add(this.comboBoxID3v2Version);
            this.groupBoxMp3Metadata.Controls.Add(this.checkBoxID3v2);
            this.groupBoxMp3Metadata.Controls.Add(this.checkBoxID3v1);
            this.groupBoxMp3Metadata.Location = new System.Drawing.Point(18, 519);
            this.groupBoxMp3Metadata.Name = "groupBoxMp3Metadata";
            this.groupBoxMp3Metadata.Size = new System.Drawing.Size(147, 59);
            this.groupBoxMp3Metadata.TabIndex = 3;
            this.groupBoxMp3Metadata.TabStop = false;
            this.groupBoxMp3Metadata.Text = "Metadata";
            // 
            // comboBoxID3v2Version
            // 
            this.comboBoxID3v2Version.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxID3v2Version.FormattingEnabled = true;
            this.comboBoxID3v2Version.Location = new System.Drawing.Point(87, 16);
            this.comboBoxID3v2Version.Name = "comboBoxID3v2Version";
            this.comboBoxID3v2Version.Size = new System.Drawing.Size(50, 21);
            this.comboBoxID3v2Version.TabIndex = 1;
            // 
            // checkBoxID3v2
            // 
            this.checkBoxID3v2.AutoSize = true;
            this.checkBoxID3v2.Location = new System.Drawing.Point(10, 18);
            this.checkBoxID3v2.Name = "checkBoxID3v2";
            this.checkBoxID3v2.Size = new System.Drawing.Size(55, 17);
            this.checkBoxID3v2.TabIndex = 0;
            this.checkBoxID3v2.Text = "ID3v2";
            this.checkBoxID3v2.UseVisualStyleBackColor = true;
            this.checkBoxID3v2.CheckedChanged += new System.EventHandler(this.checkBoxID3v2_CheckedChanged);
            // 
            // checkBoxID3v1
            // 
            this.checkBoxID3v1.AutoSize = true;
            this.checkBoxID3v1.Location = new System.Drawing.Point(10, 38);
            this.checkBoxID3v1.Name = "checkBoxID3v1";
            this.checkBoxID3v1.Size = new System.Drawing.Size(55, 17);
            this.checkBoxID3v1.TabIndex = 2;
            this.checkBoxID3v1.Text = "ID3v1";
            this.checkBoxID3v1.UseVisualStyleBackColor = true;
            // 
            // checkBoxArtwork
            // 
            this.checkBoxArtwork.AutoSize = true;
            this.checkBoxArtwork.Location = new System.Drawing.Point(6, 2);
            this.checkBoxArtwork.Name = "checkBoxArtwork";
            this.checkBoxArtwork.Size = new System.Drawing.Size(62, 17);
            this.checkBoxArtwork.TabIndex = 0;
            this.checkBoxArtwork.Text = "Artwork";
            this.checkBoxArtwork.UseVisualStyleBackColor = true;
            // 
            // panelEncodingOptions
            // 
            this.panelEncodingOptions.Controls.Add(this.buttonOutputSetup);
            this.panelEncodingOptions.Controls.Add(this.comboBoxOutputFileType);
            this.panelEncodingOptions.Controls.Add(this.tabControlMp3EncodingOptions);
            this.panelEncodingOptions.Controls.Add(this.tabControlMp4FaacEncodingOptions);
            this.panelEncodingOptions.Controls.Add(this.tabControlMp4NeroEncodingOptions);
            this.panelEncodingOptions.Controls.Add(this.tabControlWavDecoding);
            this.panelEncodingOptions.Location = new System.Drawing.Point(14, 291);
            this.panelEncodingOptions.Name = "panelEncodingOptions";
            this.panelEncodingOptions.Size = new System.Drawing.Size(170, 170);
            this.panelEncodingOptions.TabIndex = 1;
            // 
            // buttonOutputSetup
            // 
            this.buttonOutputSetup.BackgroundImage = global::zalnoTec.Properties.Resources.OutputSetup;
            this.buttonOutputSetup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonOutputSetup.Location = new System.Drawing.Point(119, 2);
            this.buttonOutputSetup.Name = "buttonOutputSetup";
            this.buttonOutputSetup.Size = new System.Drawing.Size(35, 23);
            this.buttonOutputSetup.TabIndex = 1;
            this.buttonOutputSetup.UseVisualStyleBackColor = true;
            this.buttonOutputSetup.Click += new System.EventHandler(this.buttonOutputSetup_Click);
            // 
            // comboBoxOutputFileType
            // 
            this.comboBoxOutputFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutputFileType.FormattingEnabled = true;
            this.comboBoxOutputFileType.Location = new System.Drawing.Point(4, 3);
            this.comboBoxOutputFileType.Name = "comboBoxOutputFileType";
            this.comboBoxOutputFileType.Size = new System.Drawing.Size(113, 21);
            this.comboBoxOutputFileType.TabIndex = 0;
            this.comboBoxOutputFileType.SelectedIndexChanged += new System.EventHandler(this.comboBoxOutputFileType_SelectedIndexChanged);
            // 
            // tabControlMp4FaacEncodingOptions
            // 
            this.tabControlMp4FaacEncodingOptions.Controls.Add(this.tabPageMp4FaacPortable);
            this.tabControlMp4FaacEncodingOptions.Controls.Add(this.tabPageMp4FaacAdvanced);
            this.tabControlMp4FaacEncodingOptions.Location = new System.Drawing.Point(4, 29);
            this.tabControlMp4FaacEncodingOptions.Name = "tabControlMp4FaacEncodingOptions";
            this.tabControlMp4FaacEncodingOptions.SelectedIndex = 0;
            this.tabControlMp4FaacEncodingOptions.Size = new System.Drawing.Size(150, 140);
            this.tabControlMp4FaacEncodingOptions.TabIndex = 2;
            // 
            // tabPageMp4FaacPortable
            // 
            this.tabPageMp4FaacPortable.Controls.Add(this.comboBoxMp4FaacPortableABR);
            this.tabPageMp4FaacPortable.Controls.Add(this.comboBoxMp4FaacPortableVBR);
            this.tabPageMp4FaacPortable.Controls.Add(this.radioButtonMp4FaacPortableABR);
            this.tabPageMp4FaacPortable.Controls.Add(this.radioButtonMp4FaacPortableVBR);
            this.tabPageMp4FaacPortable.Location = new System.Drawing.Point(4, 22);
            this.tabPageMp4FaacPortable.Name = "tabPageMp4FaacPortable";
            this.tabPageMp4FaacPortable.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMp4FaacPortable.Size = new System.Drawing.Size(142, 114);
            this.tabPageMp4FaacPortable.TabIndex = 0;
            this.tabPageMp4FaacPortable.Text = "Portable";
            this.tabPageMp4FaacPortable.UseVisualStyleBackColor = true;
            // 
            // comboBoxMp4FaacPortableABR
            // 
            this.comboBoxMp4FaacPortableABR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMp4FaacPortableABR.FormattingEnabled = true;
            this.comboBoxMp4FaacPortableABR.Location = new System.Drawing.Point(6, 84);
            this.comboBoxMp4FaacPortableABR.Name = "comboBoxMp4FaacPortableABR";
            this.comboBoxMp4FaacPortableABR.Size = new System.Drawing.Size(126, 21);
            this.comboBoxMp4FaacPortableABR.TabIndex = 3;
            // 
            // comboBoxMp4FaacPortableVBR
            // 
            this.comboBoxMp4FaacPortableVBR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMp4FaacPortableVBR.FormattingEnabled = true;
            this.comboBoxMp4FaacPortableVBR.Location = new System.Drawing.Point(6, 33);
            this.comboBoxMp4FaacPortableVBR.Name = "comboBoxMp4FaacPortableVBR";
            this.comboBoxMp4FaacPortableVBR.Size = new System.Drawing.Size(126, 21);
            this.comboBoxMp4FaacPortableVBR.TabIndex = 1;
            // 
            // radioButtonMp4FaacPortableABR
            // 
            this.radioButtonMp4FaacPortableABR.AutoSize = true;
            this.radioButtonMp4FaacPortableABR.Location = new System.Drawing.Point(6, 61);
            this.radioButtonMp4FaacPortableABR.Name = "radioButtonMp4FaacPortableABR";
            this.radioButtonMp4FaacPortableABR.Size = new System.Drawing.Size(47, 17);
            this.radioButtonMp4FaacPortableABR.TabIndex = 2;
            this.radioButtonMp4FaacPortableABR.TabStop = true;
            this.radioButtonMp4FaacPortableABR.Text = "ABR";
            this.radioButtonMp4FaacPortableABR.UseVisualStyleBackColor = true;
            this.radioButtonMp4FaacPortableABR.CheckedChanged += new System.EventHandler(this.radioButtonMp4FaacPortableABR_CheckedChanged);
            // 
            // radioButtonMp4FaacPortableVBR
            // 
            this.radioButtonMp4FaacPortableVBR.AutoSize = true;
            this.radioButtonMp4FaacPortableVBR.Location = new System.Drawing.Point(6, 10);
            this.radioButtonMp4FaacPortableVBR.Name = "radioButtonMp4FaacPortableVBR";
            this.radioButtonMp4FaacPortableVBR.Size = new System.Drawing.Size(128, 17);
            this.radioButtonMp4FaacPortableVBR.TabIndex = 0;
            this.radioButtonMp4FaacPortableVBR.TabStop = true;
            this.radioButtonMp4FaacPortableVBR.Text = "VBR (Recommended)";
            this.radioButtonMp4FaacPortableVBR.UseVisualStyleBackColor = true;
            this.radioButtonMp4FaacPortableVBR.CheckedChanged += new System.EventHandler(this.radioButtonMp4FaacPortableVBR_CheckedChanged);
            // 
            // tabPageMp4FaacAdvanced
            // 
            this.tabPageMp4FaacAdvanced.Controls.Add(this.comboBoxMp4FaacAdvancedABR);
            this.tabPageMp4FaacAdvanced.Controls.Add(this.comboBoxMp4FaacAdvancedVBR);
            this.tabPageMp4FaacAdvanced.Controls.Add(this.radioButtonMp4FaacAdvancedABR);
            this.tabPageMp4FaacAdvanced.Controls.Add(this.radioButtonMp4FaacAdvancedVBR);
            this.tabPageMp4FaacAdvanced.Location = new System.Drawing.Point(4, 22);
            this.tabPageMp4FaacAdvanced.Name = "tabPageMp4FaacAdvanced";
            this.tabPageMp4FaacAdvanced.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMp4FaacAdvanced.Size = new System.Drawing.Size(142, 114);
            this.tabPageMp4FaacAdvanced.TabIndex = 1;
            this.tabPageMp4FaacAdvanced.Text = "Advanced";
            this.tabPageMp4FaacAdvanced.UseVisualStyleBackColor = true;
            // 
            // comboBoxMp4FaacAdvancedABR
            // 
            this.comboBoxMp4FaacAdvancedABR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMp4FaacAdvancedABR.FormattingEnabled = true;
            this.comboBoxMp4FaacAdvancedABR.Location = new System.Drawing.Point(6, 84);
            this.comboBoxMp4FaacAdvancedABR.Name = "comboBoxMp4FaacAdvancedABR";
            this.comboBoxMp4FaacAdvancedABR.Size = new System.Drawing.Size(126, 21);
            this.comboBoxMp4FaacAdvancedABR.TabIndex = 3;
            // 
            // comboBoxMp4FaacAdvancedVBR
            // 
            this.comboBoxMp4FaacAdvancedVBR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMp4FaacAdvancedVBR.FormattingEnabled = true;
            this.comboBoxMp4FaacAdvancedVBR.Location = new System.Drawing.Point(6, 33);
            this.comboBoxMp4FaacAdvancedVBR.Name = "comboBoxMp4FaacAdvancedVBR";
            this.comboBoxMp4FaacAdvancedVBR.Size = new System.Drawing.Size(126, 21);
            this.comboBoxMp4FaacAdvancedVBR.TabIndex = 1;
            // 
            // radioButtonMp4FaacAdvancedABR
            // 
            this.radioButtonMp4FaacAdvancedABR.AutoSize = true;
            this.radioButtonMp4FaacAdvancedABR.Location = new System.Drawing.Point(6, 61);
            this.radioButtonMp4FaacAdvancedABR.Name = "radioButtonMp4FaacAdvancedABR";
            this.radioButtonMp4FaacAdvancedABR.Size = new System.Drawing.Size(47, 17);
            this.radioButtonMp4FaacAdvancedABR.TabIndex = 2;
            this.radioButtonMp4FaacAdvancedABR.TabStop = true;
            this.radioButtonMp4FaacAdvancedABR.Text = "ABR";
            this.radioButtonMp4FaacAdvancedABR.UseVisualStyleBackColor = true;
            this.radioButtonMp4FaacAdvancedABR.CheckedChanged += new System.EventHandler(this.radioButtonMp4FaacAdvancedABR_CheckedChanged);
            // 
            // radioButtonMp4FaacAdvancedVBR
            // 
            this.radioButtonMp4FaacAdvancedVBR.AutoSize = true;
            this.radioButtonMp4FaacAdvancedVBR.Location = new System.Drawing.Point(6, 10);
            this.radioButtonMp4FaacAdvancedVBR.Name = "radioButtonMp4FaacAdvancedVBR";
            this.radioButtonMp4FaacAdvancedVBR.Size = new System.Drawing.Size(47, 17);
            this.radioButtonMp4FaacAdvancedVBR.TabIndex = 0;
            this.radioButtonMp4FaacAdvancedVBR.TabStop = true;
            this.radioButtonMp4FaacAdvancedVBR.Text = "VBR";
            this.radioButtonMp4FaacAdvancedVBR.UseVisualStyleBackColor = true;
            this.radioButtonMp4FaacAdvancedVBR.CheckedChanged += new System.EventHandler(this.radioButtonMp4FaacAdvancedVBR_CheckedChanged);
            // 
            // tabControlMp4NeroEncodingOptions
            // 
            this.tabControlMp4NeroEncodingOptions.Controls.Add(this.tabPageMp4NeroPortable);
            this.tabControlMp4NeroEncodingOptions.Controls.Add(this.tabPageMp4NeroAdvanced);
            this.tabControlMp4NeroEncodingOptions.Location = new System.Drawing.Point(4, 29);
            this.tabControlMp4NeroEncodingOptions.Name = "tabControlMp4NeroEncodingOptions";
            this.tabControlMp4NeroEncodingOptions.SelectedIndex = 0;
            this.tabControlMp4NeroEncodingOptions.Size = new System.Drawing.Size(150, 140);
            this.tabControlMp4NeroEncodingOptions.TabIndex = 2;
            // 
            // tabPageMp4NeroPortable
            // 
            this.tabPageMp4NeroPortable.Controls.Add(this.comboBoxMp4NeroPortableABR);
            this.tabPageMp4NeroPortable.Controls.Add(this.comboBoxMp4NeroPortableVBR);
            this.tabPageMp4NeroPortable.Controls.Add(this.radioButtonMp4NeroPortableABR);
            this.tabPageMp4NeroPortable.Controls.Add(this.radioButtonMp4NeroPortableVBR);
            this.tabPageMp4NeroPortable.Location = new System.Drawing.Point(4, 22);
            this.tabPageMp4NeroPortable.Name = "tabPageMp4NeroPortable";
            this.tabPageMp4NeroPortable.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMp4NeroPortable.Size = new System.Drawing.Size(142, 114);
            this.tabPageMp4NeroPortable.TabIndex = 0;
            this.tabPageMp4NeroPortable.Text = "Portable";
            this.tabPageMp4NeroPortable.UseVisualStyleBackColor = true;
            // 
            // comboBoxMp4NeroPortableABR
            // 
            this.comboBoxMp4NeroPortableABR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMp4NeroPortableABR.FormattingEnabled = true;
            this.comboBoxMp4NeroPortableABR.Location = new System.Drawing.Point(6, 84);
            this.comboBoxMp4NeroPortableABR.Name = "comboBoxMp4NeroPortableABR";
            this.comboBoxMp4NeroPortableABR.Size = new System.Drawing.Size(126, 21);
            this.comboBoxMp4NeroPortableABR.TabIndex = 3;
            // 
            // comboBoxMp4NeroPortableVBR
            // 
            this.comboBoxMp4NeroPortableVBR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMp4NeroPortableVBR.FormattingEnabled = true;
            this.comboBoxMp4NeroPortableVBR.Location = new System.Drawing.Point(6, 33);
            this.comboBoxMp4NeroPortableVBR.Name = "comboBoxMp4NeroPortableVBR";
            this.comboBoxMp4NeroPortableVBR.Size = new System.Drawing.Size(126, 21);
            this.comboBoxMp4NeroPortableVBR.TabIndex = 1;
            // 
            // radioButtonMp4NeroPortableABR
            // 
            this.radioButtonMp4NeroPortableABR.AutoSize = true;
            this.radioButtonMp4NeroPortableABR.Location = new System.Drawing.Point(6, 61);
            this.radioButtonMp4NeroPortableABR.Name = "radioButtonMp4NeroPortableABR";
            this.radioButtonMp4NeroPortableABR.Size = new System.Drawing.Size(47, 17);
            this.radioButtonMp4NeroPortableABR.TabIndex = 2;
            this.radioButtonMp4NeroPortableABR.TabStop = true;
            this.radioButtonMp4NeroPortableABR.Text = "ABR";
            this.radioButtonMp4NeroPortableABR.UseVisualStyleBackColor = true;
            this.radioButtonMp4NeroPortableABR.CheckedChanged += new System.EventHandler(this.radioButtonMp4NeroPortableABR_CheckedChanged);
            // 
            // radioButtonMp4NeroPortableVBR
            // 
            this.radioButtonMp4NeroPortableVBR.AutoSize = true;
            this.radioButtonMp4NeroPortableVBR.Location = new System.Drawing.Point(6, 10);
            this.radioButtonMp4NeroPortableVBR.Name = "radioButtonMp4NeroPortableVBR";
            this.radioButtonMp4NeroPortableVBR.Size = new System.Drawing.Size(128, 17);
            this.radioButtonMp4NeroPortableVBR.TabIndex = 0;
            this.radioButtonMp4NeroPortableVBR.TabStop = true;
            this.radioButtonMp4NeroPortableVBR.Text = "VBR (Recommended)";
            this.radioButtonMp4NeroPortableVBR.UseVisualStyleBackColor = true;
            this.radioButtonMp4NeroPortableVBR.CheckedChanged += new System.EventHandler(this.radioButtonMp4NeroPortableVBR_CheckedChanged);
            // 
            // tabPageMp4NeroAdvanced
            // 
            this.tabPageMp4NeroAdvanced.Controls.Add(this.comboBoxMp4NeroAdvancedABR);
            this.tabPageMp4NeroAdvanced.Controls.Add(this.comboBoxMp4NeroAdvancedVBR);
            this.tabPageMp4NeroAdvanced.Controls.Add(this.radioButtonMp4NeroAdvancedABR);
            this.tabPageMp4NeroAdvanced.Controls.Add(this.radioButtonMp4NeroAdvancedVBR);
            this.tabPageMp4NeroAdvanced.Location = new System.Drawing.Point(4, 22);
            this.tabPageMp4NeroAdvanced.Name = "tabPageMp4NeroAdvanced";
            this.tabPageMp4NeroAdvanced.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMp4NeroAdvanced.Size = new System.Drawing.Size(142, 114);
            this.tabPageMp4NeroAdvanced.TabIndex = 1;
            this.tabPageMp4NeroAdvanced.Text = "Advanced";
            this.tabPageMp4NeroAdvanced.UseVisualStyleBackColor = true;
            // 
            // comboBoxMp4NeroAdvancedABR
            // 
            this.comboBoxMp4NeroAdvancedABR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMp4NeroAdvancedABR.FormattingEnabled = true;
            this.comboBoxMp4NeroAdvancedABR.Location = new System.Drawing.Point(6, 84);
            this.comboBoxMp4NeroAdvancedABR.Name = "comboBoxMp4NeroAdvancedABR";
            this.comboBoxMp4NeroAdvancedABR.Size = new System.Drawing.Size(126, 21);
            this.comboBoxMp4NeroAdvancedABR.TabIndex = 3;
            // 
            // comboBoxMp4NeroAdvancedVBR
            // 
            this.comboBoxMp4NeroAdvancedVBR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMp4NeroAdvancedVBR.FormattingEnabled = true;
            this.comboBoxMp4NeroAdvancedVBR.Location = new System.Drawing.Point(6, 33);
            this.comboBoxMp4NeroAdvancedVBR.Name = "comboBoxMp4NeroAdvancedVBR";
            this.comboBoxMp4NeroAdvancedVBR.Size = new System.Drawing.Size(126, 21);
            this.comboBoxMp4NeroAdvancedVBR.TabIndex = 1;
            // 
            // radioButtonMp4NeroAdvancedABR
            // 
            this.radioButtonMp4NeroAdvancedABR.AutoSize = true;
            this.radioButtonMp4NeroAdvancedABR.Location = new System.Drawing.Point(6, 61);
            this.radioButtonMp4NeroAdvancedABR.Name = "radioButtonMp4NeroAdvancedABR";
            this.radioButtonMp4NeroAdvancedABR.Size = new System.Drawing.Size(47, 17);
            this.radioButtonMp4NeroAdvancedABR.TabIndex = 2;
            this.radioButtonMp4NeroAdvancedABR.TabStop = true;
            this.radioButtonMp4NeroAdvancedABR.Text = "ABR";
            this.radioButtonMp4NeroAdvancedABR.UseVisualStyleBackColor = true;
            this.radioButtonMp4NeroAdvancedABR.CheckedChanged += new System.EventHandler(this.radioButtonMp4NeroAdvancedABR_CheckedChanged);
            // 
            // radioButtonMp4NeroAdvancedVBR
            // 
            this.radioButtonMp4NeroAdvancedVBR.AutoSize = true;
            this.radioButtonMp4NeroAdvancedVBR.Location = new System.Drawing.Point(6, 10);
            this.radioButtonMp4NeroAdvancedVBR.Name = "radioButtonMp4NeroAdvancedVBR";
            this.radioButtonMp4NeroAdvancedVBR.Size = new System.Drawing.Size(47, 17);
            this.radioButtonMp4NeroAdvancedVBR.TabIndex = 0;
            this.radioButtonMp4NeroAdvancedVBR.TabStop = true;
            this.radioButtonMp4NeroAdvancedVBR.Text = "VBR";
            this.radioButtonMp4NeroAdvancedVBR.UseVisualStyleBackColor = true;
            this.radioButtonMp4NeroAdvancedVBR.CheckedChanged += new System.EventHandler(this.radioButtonMp4NeroAdvancedVBR_CheckedChanged);
            // 
            // tabControlWavDecoding
            // 
            this.tabControlWavDecoding.Controls.Add(this.tabPageWavAdvanced);
            this.tabControlWavDecoding.Location = new System.Drawing.Point(4, 29);
            this.tabControlWavDecoding.Name = "tabControlWavDecoding";
            this.tabControlWavDecoding.SelectedIndex = 0;
            this.tabControlWavDecoding.Size = new System.Drawing.Size(150, 140);
            this.tabControlWavDecoding.TabIndex = 2;
            // 
            // tabPageWavAdvanced
            // 
            this.tabPageWavAdvanced.Controls.Add(this.labelTxtWavFrequency);
            this.tabPageWavAdvanced.Controls.Add(this.labelTxtWavBit);
            this.tabPageWavAdvanced.Controls.Add(this.comboBoxWavAdvancedFrequency);
            this.tabPageWavAdvanced.Controls.Add(this.comboBoxWavAdvancedBit);
            this.tabPageWavAdvanced.Location = new System.Drawing.Point(4, 22);
            this.tabPageWavAdvanced.Name = "tabPageWavAdvanced";
            this.tabPageWavAdvanced.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWavAdvanced.Size = new System.Drawing.Size(142, 114);
            this.tabPageWavAdvanced.TabIndex = 1;
            this.tabPageWavAdvanced.Text = "Advanced";
            this.tabPageWavAdvanced.UseVisualStyleBackColor = true;
            // 
            // labelTxtWavFrequency
            // 
            this.labelTxtWavFrequency.AutoSize = true;
            this.labelTxtWavFrequency.Location = new System.Drawing.Point(6, 61);
            this.labelTxtWavFrequency.Name = "labelTxtWavFrequency";
            this.labelTxtWavFrequency.Size = new System.Drawing.Size(57, 13);
            this.labelTxtWavFrequency.TabIndex = 6;
            this.labelTxtWavFrequency.Text = "Frequency";
            // 
            // labelTxtWavBit
            // 
            this.labelTxtWavBit.AutoSize = true;
            this.labelTxtWavBit.Location = new System.Drawing.Point(6, 10);
            this.labelTxtWavBit.Name = "labelTxtWavBit";
            this.labelTxtWavBit.Size = new System.Drawing.Size(49, 13);
            this.labelTxtWavBit.TabIndex = 5;
            this.labelTxtWavBit.Text = "Bit depth";
            // 
            // comboBoxWavAdvancedFrequency
            // 
            this.comboBoxWavAdvancedFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWavAdvancedFrequency.FormattingEnabled = true;
            this.comboBoxWavAdvancedFrequency.Location = new System.Drawing.Point(6, 84);
            this.comboBoxWavAdvancedFrequency.Name = "comboBoxWavAdvancedFrequency";
            this.comboBoxWavAdvancedFrequency.Size = new System.Drawing.Size(126, 21);
            this.comboBoxWavAdvancedFrequency.TabIndex = 1;
            // 
            // comboBoxWavAdvancedBit
            // 
            this.comboBoxWavAdvancedBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWavAdvancedBit.FormattingEnabled = true;
            this.comboBoxWavAdvancedBit.Location = new System.Drawing.Point(6, 33);
            this.comboBoxWavAdvancedBit.Name = "comboBoxWavAdvancedBit";
            this.comboBoxWavAdvancedBit.Size = new System.Drawing.Size(126, 21);
            this.comboBoxWavAdvancedBit.TabIndex = 0;
            // 
            // statusStripMain
            // 
            this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelTargetFolder,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabelTextDataGrid,
            this.toolStripStatusLabelTxtFiles,
            this.toolStripStatusLabelFiles,
            this.toolStripStatusLabelFilesSize,
            this.toolStripStatusLabelTxtSelectedFiles,
            this.toolStripStatusLabelSelectedFiles});
            this.statusStripMain.Location = new System.Drawing.Point(0, 660);
            this.statusStripMain.Name = "statusStripMain";
            this.statusStripMain.Size = new System.Drawing.Size(894, 22);
            this.statusStripMain.TabIndex = 0;
            this.statusStripMain.Text = "statusStripMain";
            // 
            // toolStripStatusLabelTargetFolder
            // 
            this.toolStripStatusLabelTargetFolder.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabelTargetFolder.Name = "toolStripStatusLabelTargetFolder";
            this.toolStripStatusLabelTargetFolder.Size = new System.Drawing.Size(112, 17);
            this.toolStripStatusLabelTargetFolder.Text = "Target Folder (0 GB)";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel1.Enabled = false;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(10, 17);
            this.toolStripStatusLabel1.Text = "|";
            // 
            // toolStripStatusLabelTextDataGrid
            // 
            this.toolStripStatusLabelTextDataGrid.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabelTextDataGrid.Name = "toolStripStatusLabelTextDataGrid";
            this.toolStripStatusLabelTextDataGrid.Size = new System.Drawing.Size(56, 17);
            this.toolStripStatusLabelTextDataGrid.Text = "DataGrid:";
            // 
            // toolStripStatusLabelTxtFiles
            // 
            this.toolStripStatusLabelTxtFiles.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabelTxtFiles.Name = "toolStripStatusLabelTxtFiles";
            this.toolStripStatusLabelTxtFiles.Size = new System.Drawing.Size(30, 17);
            this.toolStripStatusLabelTxtFiles.Text = "Files";
            // 
            // toolStripStatusLabelFiles
            // 
            this.toolStripStatusLabelFiles.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabelFiles.Name = "toolStripStatusLabelFiles";
            this.toolStripStatusLabelFiles.Size = new System.Drawing.Size(13, 17);
            this.toolStripStatusLabelFiles.Text = "0";
            // 
            // toolStripStatusLabelFilesSize
            // 
            this.toolStripStatusLabelFilesSize.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabelFilesSize.Name = "toolStripStatusLabelFilesSize";
            this.toolStripStatusLabelFilesSize.Size = new System.Drawing.Size(21, 17);
            this.toolStripStatusLabelFilesSize.Text = "(0)";
            // 
            // toolStripStatusLabelTxtSelectedFiles
            // 
            this.toolStripStatusLabelTxtSelectedFiles.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabelTxtSelectedFiles.Name = "toolStripStatusLabelTxtSelectedFiles";
            this.toolStripStatusLabelTxtSelectedFiles.Size = new System.Drawing.Size(51, 17);
            this.toolStripStatusLabelTxtSelectedFiles.Text = "Selected";
            // 
            // toolStripStatusLabelSelectedFiles
            // 
            this.toolStripStatusLabelSelectedFiles.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabelSelectedFiles.Name = "toolStripStatusLabelSelectedFiles";
            this.toolStripStatusLabelSelectedFiles.Size = new System.Drawing.Size(13, 17);
            this.toolStripStatusLabelSelectedFiles.Text = "0";
            // 
            // groupBoxProgress
            // 
            this.groupBoxProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxProgress.Controls.Add(this.buttonLog);
            this.groupBoxProgress.Controls.Add(this.richTextBoxProcessInfo);
            this.groupBoxProgress.Controls.Add(this.labelAllElapsed);
            this.groupBoxProgress.Controls.Add(this.labelFileElapsed);
            this.groupBoxProgress.Controls.Add(this.labelProgress);
            this.groupBoxProgress.Controls.Add(this.labelTxtProgress);
            this.groupBoxProgress.Controls.Add(this.labelFile);
            this.groupBoxProgress.Controls.Add(this.labelTxtFile);
            this.groupBoxProgress.Controls.Add(this.progressBarProcess);
            this.groupBoxProgress.Controls.Add(this.buttonProcessCancel);
            this.groupBoxProgress.Controls.Add(this.buttonProcessStart);
            this.groupBoxProgress.Controls.Add(this.labelTargetFolder);
            this.groupBoxProgress.Controls.Add(this.labelTxtTarget);
            this.groupBoxProgress.Location = new System.Drawing.Point(190, 469);
            this.groupBoxProgress.Name = "groupBoxProgress";
            this.groupBoxProgress.Size = new System.Drawing.Size(678, 185);
            this.groupBoxProgress.TabIndex = 6;
            this.groupBoxProgress.TabStop = false;
            // 
            // buttonLog
            // 
            this.buttonLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLog.Location = new System.Drawing.Point(625, 130);
            this.buttonLog.Name = "buttonLog";
            this.buttonLog.Size = new System.Drawing.Size(35, 45);
            this.buttonLog.TabIndex = 3;
            this.buttonLog.Text = "Log";
            this.buttonLog.UseVisualStyleBackColor = true;
            this.buttonLog.Click += new System.EventHandler(this.buttonLog_Click);
            // 
            // richTextBoxProcessInfo
            // 
            this.richTextBoxProcessInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxProcessInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.richTextBoxProcessInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.richTextBoxProcessInfo.Location = new System.Drawing.Point(320, 131);
            this.richTextBoxProcessInfo.Name = "richTextBoxProcessInfo";
            this.richTextBoxProcessInfo.ReadOnly = true;
            this.richTextBoxProcessInfo.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBoxProcessInfo.Size = new System.Drawing.Size(290, 46);
            this.richTextBoxProcessInfo.TabIndex = 2;
            this.richTextBoxProcessInfo.TabStop = false;
            this.richTextBoxProcessInfo.Text = "";
            this.richTextBoxProcessInfo.Enter += new System.EventHandler(this.richTextBoxProcessInfo_Enter);
            this.richTextBoxProcessInfo.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.richTextBoxProcessInfo_MouseDoubleClick);
            // 
            // labelAllElapsed
            // 
            this.labelAllElapsed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAllElapsed.AutoSize = true;
            this.labelAllElapsed.Location = new System.Drawing.Point(613, 99);
            this.labelAllElapsed.Name = "labelAllElapsed";
            this.labelAllElapsed.Size = new System.Drawing.Size(49, 13);
            this.labelAllElapsed.TabIndex = 0;
            this.labelAllElapsed.Text = "00:00:00";
            this.labelAllElapsed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelFileElapsed
            // 
            this.labelFileElapsed.AutoSize = true;
            this.labelFileElapsed.Location = new System.Drawing.Point(18, 99);
            this.labelFileElapsed.Name = "labelFileElapsed";
            this.labelFileElapsed.Size = new System.Drawing.Size(49, 13);
            this.labelFileElapsed.TabIndex = 0;
            this.labelFileElapsed.Text = "00:00:00";
            // 
            // labelProgress
            // 
            this.labelProgress.Location = new System.Drawing.Point(78, 54);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(258, 15);
            this.labelProgress.TabIndex = 0;
            this.labelProgress.Text = "Progress";
            // 
            // labelTxtProgress
            // 
            this.labelTxtProgress.AutoSize = true;
            this.labelTxtProgress.Location = new System.Drawing.Point(19, 54);
            this.labelTxtProgress.Name = "labelTxtProgress";
            this.labelTxtProgress.Size = new System.Drawing.Size(51, 13);
            this.labelTxtProgress.TabIndex = 0;
            this.labelTxtProgress.Text = "Progress:";
            // 
            // labelFile
            // 
            this.labelFile.Location = new System.Drawing.Point(78, 35);
            this.labelFile.Name = "labelFile";
            this.labelFile.Size = new System.Drawing.Size(571, 13);
            this.labelFile.TabIndex = 0;
            this.labelFile.Text = "Current File";
            // 
            // labelTxtFile
            // 
            this.labelTxtFile.AutoSize = true;
            this.labelTxtFile.Location = new System.Drawing.Point(19, 35);
            this.labelTxtFile.Name = "labelTxtFile";
            this.labelTxtFile.Size = new System.Drawing.Size(26, 13);
            this.labelTxtFile.TabIndex = 0;
            this.labelTxtFile.Text = "File:";
            // 
            // progressBarProcess
            // 
            this.progressBarProcess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarProcess.Location = new System.Drawing.Point(19, 74);
            this.progressBarProcess.Name = "progressBarProcess";
            this.progressBarProcess.Size = new System.Drawing.Size(641, 23);
            this.progressBarProcess.TabIndex = 0;
            // 
            // buttonProcessCancel
            // 
            this.buttonProcessCancel.BackColor = System.Drawing.Color.Gainsboro;
            this.buttonProcessCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonProcessCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.buttonProcessCancel.Image = global::zalnoTec.Properties.Resources.Stop;
            this.buttonProcessCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonProcessCancel.Location = new System.Drawing.Point(148, 133);
            this.buttonProcessCancel.Name = "buttonProcessCancel";
            this.buttonProcessCancel.Size = new System.Drawing.Size(120, 45);
            this.buttonProcessCancel.TabIndex = 1;
            this.buttonProcessCancel.Text = "Cancel";
            this.buttonProcessCancel.UseVisualStyleBackColor = false;
            this.buttonProcessCancel.Click += new System.EventHandler(this.buttonProcessCancel_Click);
            // 
            // buttonProcessStart
            // 
            this.buttonProcessStart.BackColor = System.Drawing.Color.Gainsboro;
            this.buttonProcessStart.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonProcessStart.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.buttonProcessStart.Image = global::zalnoTec.Properties.Resources.Start;
            this.buttonProcessStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonProcessStart.Location = new System.Drawing.Point(19, 133);
            this.buttonProcessStart.Name = "buttonProcessStart";
            this.buttonProcessStart.Size = new System.Drawing.Size(120, 45);
            this.buttonProcessStart.TabIndex = 0;
            this.buttonProcessStart.Text = "Start";
            this.buttonProcessStart.UseVisualStyleBackColor = false;
            this.buttonProcessStart.Click += new System.EventHandler(this.buttonProcessStart_Click);
            // 
            // labelTargetFolder
            // 
            this.labelTargetFolder.Location = new System.Drawing.Point(78, 16);
            this.labelTargetFolder.Name = "labelTargetFolder";
            this.labelTargetFolder.Size = new System.Drawing.Size(571, 14);
            this.labelTargetFolder.TabIndex = 0;
            this.labelTargetFolder.Text = "Target Folder";
            this.labelTargetFolder.TextChanged += new System.EventHandler(this.labelTargetFolder_TextChanged);
            // 
            // labelTxtTarget
            // 
            this.labelTxtTarget.AutoSize = true;
            this.labelTxtTarget.Location = new System.Drawing.Point(19, 16);
            this.labelTxtTarget.Name = "labelTxtTarget";
            this.labelTxtTarget.Size = new System.Drawing.Size(41, 13);
            this.labelTxtTarget.TabIndex = 0;
            this.labelTxtTarget.Text = "Target:";
            // 
            // contextMenuStripAdd
            // 
            this.contextMenuStripAdd.AutoSize = false;
            this.contextMenuStripAdd.BackColor = System.Drawing.Color.White;
            this.contextMenuStripAdd.DropShadowEnabled = false;
            this.contextMenuStripAdd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filesToolStripMenuItem,
            this.folderToolStripMenuItem});
            this.contextMenuStripAdd.Name = "contextMenuStripAdd";
            this.contextMenuStripAdd.ShowImageMargin = false;
            this.contextMenuStripAdd.Size = new System.Drawing.Size(85, 50);
            // 
            // filesToolStripMenuItem
            // 
            this.filesToolStripMenuItem.Name = "filesToolStripMenuItem";
            this.filesToolStripMenuItem.Size = new System.Drawing.Size(82, 22);
            this.filesToolStripMenuItem.Text = "Files";
            this.filesToolStripMenuItem.Click += new System.EventHandler(this.filesToolStripMenuItem_Click);
            // 
            // folderToolStripMenuItem
            // 
            this.folderToolStripMenuItem.Name = "folderToolStripMenuItem";
            this.folderToolStripMenuItem.Size = new System.Drawing.Size(82, 22);
            this.folderToolStripMenuItem.Text = "Folder";
            this.folderToolStripMenuItem.Click += new System.EventHandler(this.folderToolStripMenuItem_Click);
            // 
            // panelDataGridView
            // 
            this.panelDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDataGridView.BackColor = System.Drawing.Color.Gray;
            this.panelDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDataGridView.Controls.Add(this.panelDataGridViewLoading);
            this.panelDataGridView.Location = new System.Drawing.Point(190, 31);
            this.panelDataGridView.Name = "panelDataGridView";
            this.panelDataGridView.Size = new System.Drawing.Size(678, 435);
            this.panelDataGridView.TabIndex = 14;
            // 
            // panelDataGridViewLoading
            // 
            this.panelDataGridViewLoading.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDataGridViewLoading.BackColor = System.Drawing.Color.Gray;
            this.panelDataGridViewLoading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDataGridViewLoading.Controls.Add(this.labelDataGridViewLoadingElapsedTime);
            this.panelDataGridViewLoading.Controls.Add(this.buttonAddCancel);
            this.panelDataGridViewLoading.Controls.Add(this.labelDataGridViewLoadingCurrentFile);
            this.panelDataGridViewLoading.Controls.Add(this.labelDataGridViewLoading);
            this.panelDataGridViewLoading.Controls.Add(this.progressBarDataGridViewLoading);
            this.panelDataGridViewLoading.Location = new System.Drawing.Point(-1, -1);
            this.panelDataGridViewLoading.Name = "panelDataGridViewLoading";
            this.panelDataGridViewLoading.Size = new System.Drawing.Size(678, 50);
            this.panelDataGridViewLoading.TabIndex = 0;
            // 
            // labelDataGridViewLoadingElapsedTime
            // 
            this.labelDataGridViewLoadingElapsedTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelDataGridViewLoadingElapsedTime.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelDataGridViewLoadingElapsedTime.Location = new System.Drawing.Point(622, 28);
            this.labelDataGridViewLoadingElapsedTime.Name = "labelDataGridViewLoadingElapsedTime";
            this.labelDataGridViewLoadingElapsedTime.Size = new System.Drawing.Size(49, 18);
            this.labelDataGridViewLoadingElapsedTime.TabIndex = 0;
            this.labelDataGridViewLoadingElapsedTime.Text = "00:00:00";
            // 
            // buttonAddCancel
            // 
            this.buttonAddCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddCancel.BackColor = System.Drawing.Color.Gainsboro;
            this.buttonAddCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonAddCancel.Image = global::zalnoTec.Properties.Resources.StopSmall;
            this.buttonAddCancel.Location = new System.Drawing.Point(649, 6);
            this.buttonAddCancel.Name = "buttonAddCancel";
            this.buttonAddCancel.Size = new System.Drawing.Size(20, 20);
            this.buttonAddCancel.TabIndex = 0;
            this.buttonAddCancel.TabStop = false;
            this.buttonAddCancel.UseVisualStyleBackColor = false;
            this.buttonAddCancel.Click += new System.EventHandler(this.buttonAddCancel_Click);
            // 
            // labelDataGridViewLoadingCurrentFile
            // 
            this.labelDataGridViewLoadingCurrentFile.Location = new System.Drawing.Point(15, 25);
            this.labelDataGridViewLoadingCurrentFile.Name = "labelDataGridViewLoadingCurrentFile";
            this.labelDataGridViewLoadingCurrentFile.Size = new System.Drawing.Size(200, 15);
            this.labelDataGridViewLoadingCurrentFile.TabIndex = 0;
            this.labelDataGridViewLoadingCurrentFile.Text = "Current file...";
            // 
            // labelDataGridViewLoading
            // 
            this.labelDataGridViewLoading.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelDataGridViewLoading.Location = new System.Drawing.Point(15, 6);
            this.labelDataGridViewLoading.Name = "labelDataGridViewLoading";
            this.labelDataGridViewLoading.Size = new System.Drawing.Size(140, 18);
            this.labelDataGridViewLoading.TabIndex = 0;
            this.labelDataGridViewLoading.Text = "Loading...";
            // 
            // progressBarDataGridViewLoading
            // 
            this.progressBarDataGridViewLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarDataGridViewLoading.BackColor = System.Drawing.SystemColors.Control;
            this.progressBarDataGridViewLoading.Location = new System.Drawing.Point(448, 6);
            this.progressBarDataGridViewLoading.Name = "progressBarDataGridViewLoading";
            this.progressBarDataGridViewLoading.Size = new System.Drawing.Size(200, 20);
            this.progressBarDataGridViewLoading.TabIndex = 0;
            // 
            // contextMenuStripDataGridViewColumns
            // 
            this.contextMenuStripDataGridViewColumns.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.outputToolStripMenuItem,
            this.fileInfoToolStripMenuItem,
            this.audioInfoToolStripMenuItem,
            this.tagInfoToolStripMenuItem,
            this.inputToolStripMenuItem});
            this.contextMenuStripDataGridViewColumns.Name = "contextMenuStripDataGridViewColumns";
            this.contextMenuStripDataGridViewColumns.Size = new System.Drawing.Size(131, 114);
            // 
            // outputToolStripMenuItem
            // 
            this.outputToolStripMenuItem.CheckOnClick = true;
            this.outputToolStripMenuItem.Name = "outputToolStripMenuItem";
            this.outputToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.outputToolStripMenuItem.Text = "Output";
            this.outputToolStripMenuItem.Click += new System.EventHandler(this.outputToolStripMenuItem_Click);
            // 
            // fileInfoToolStripMenuItem
            // 
            this.fileInfoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filePathToolStripMenuItem,
            this.fileNameToolStripMenuItem,
            this.typeToolStripMenuItem,
            this.sizeToolStripMenuItem});
            this.fileInfoToolStripMenuItem.Name = "fileInfoToolStripMenuItem";
            this.fileInfoToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.fileInfoToolStripMenuItem.Text = "File Info";
            // 
            // filePathToolStripMenuItem
            // 
            this.filePathToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.filePathToolStripMenuItem.CheckOnClick = true;
            this.filePathToolStripMenuItem.Name = "filePathToolStripMenuItem";
            this.filePathToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.filePathToolStripMenuItem.Text = "File path";
            this.filePathToolStripMenuItem.Click += new System.EventHandler(this.filePathToolStripMenuItem_Click);
            // 
            // fileNameToolStripMenuItem
            // 
            this.fileNameToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.fileNameToolStripMenuItem.CheckOnClick = true;
            this.fileNameToolStripMenuItem.Name = "fileNameToolStripMenuItem";
            this.fileNameToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.fileNameToolStripMenuItem.Text = "File name";
            this.fileNameToolStripMenuItem.Click += new System.EventHandler(this.fileNameToolStripMenuItem_Click);
            // 
            // typeToolStripMenuItem
            // 
            this.typeToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.typeToolStripMenuItem.CheckOnClick = true;
            this.typeToolStripMenuItem.Name = "typeToolStripMenuItem";
            this.typeToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.typeToolStripMenuItem.Text = "Type";
            this.typeToolStripMenuItem.Click += new System.EventHandler(this.typeToolStripMenuItem_Click);
            // 
            // sizeToolStripMenuItem
            // 
            this.sizeToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.sizeToolStripMenuItem.CheckOnClick = true;
            this.sizeToolStripMenuItem.Name = "sizeToolStripMenuItem";
            this.sizeToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.sizeToolStripMenuItem.Text = "Size";
            this.sizeToolStripMenuItem.Click += new System.EventHandler(this.sizeToolStripMenuItem_Click);
            // 
            // audioInfoToolStripMenuItem
            // 
            this.audioInfoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bitrateToolStripMenuItem,
            this.channelsToolStripMenuItem,
            this.frequencyToolStripMenuItem,
            this.durationToolStripMenuItem,
            this.descriptionToolStripMenuItem});
            this.audioInfoToolStripMenuItem.Name = "audioInfoToolStripMenuItem";
            this.audioInfoToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.audioInfoToolStripMenuItem.Text = "Audio Info";
            // 
            // bitrateToolStripMenuItem
            // 
            this.bitrateToolStripMenuItem.CheckOnClick = true;
            this.bitrateToolStripMenuItem.Name = "bitrateToolStripMenuItem";
            this.bitrateToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.bitrateToolStripMenuItem.Text = "Bitrate";
            this.bitrateToolStripMenuItem.Click += new System.EventHandler(this.bitrateToolStripMenuItem_Click);
            // 
            // channelsToolStripMenuItem
            // 
            this.channelsToolStripMenuItem.CheckOnClick = true;
            this.channelsToolStripMenuItem.Name = "channelsToolStripMenuItem";
            this.channelsToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.channelsToolStripMenuItem.Text = "Channels";
            this.channelsToolStripMenuItem.Click += new System.EventHandler(this.channelsToolStripMenuItem_Click);
            // 
            // frequencyToolStripMenuItem
            // 
            this.frequencyToolStripMenuItem.CheckOnClick = true;
            this.frequencyToolStripMenuItem.Name = "frequencyToolStripMenuItem";
            this.frequencyToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.frequencyToolStripMenuItem.Text = "Frequency";
            this.frequencyToolStripMenuItem.Click += new System.EventHandler(this.frequencyToolStripMenuItem_Click);
            // 
            // durationToolStripMenuItem
            // 
            this.durationToolStripMenuItem.CheckOnClick = true;
            this.durationToolStripMenuItem.Name = "durationToolStripMenuItem";
            this.durationToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.durationToolStripMenuItem.Text = "Duration";
            this.durationToolStripMenuItem.Click += new System.EventHandler(this.durationToolStripMenuItem_Click);
            // 
            // descriptionToolStripMenuItem
            // 
            this.descriptionToolStripMenuItem.CheckOnClick = true;
            this.descriptionToolStripMenuItem.Name = "descriptionToolStripMenuItem";
            this.descriptionToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.descriptionToolStripMenuItem.Text = "Description";
            this.descriptionToolStripMenuItem.Click += new System.EventHandler(this.descriptionToolStripMenuItem_Click);
            // 
            // tagInfoToolStripMenuItem
            // 
            this.tagInfoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tagsToolStripMenuItem,
            this.artistToolStripMenuItem,
            this.titleToolStripMenuItem,
            this.albumToolStripMenuItem,
            this.genreToolStripMenuItem,
            this.yearToolStripMenuItem,
            this.ratingToolStripMenuItem,
            this.trackToolStripMenuItem,
            this.discToolStripMenuItem,
            this.artworkToolStripMenuItem,
            this.bPMToolStripMenuItem,
            this.albumArtistToolStripMenuItem,
            this.originalArtistToolStripMenuItem,
            this.composerToolStripMenuItem,
            this.publisherToolStripMenuItem,
            this.uRLToolStripMenuItem,
            this.copyrightToolStripMenuItem,
            this.encodedToolStripMenuItem,
            this.commentsToolStripMenuItem});
            this.tagInfoToolStripMenuItem.Name = "tagInfoToolStripMenuItem";
            this.tagInfoToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.tagInfoToolStripMenuItem.Text = "Tag Info";
            // 
            // tagsToolStripMenuItem
            // 
            this.tagsToolStripMenuItem.CheckOnClick = true;
            this.tagsToolStripMenuItem.Name = "tagsToolStripMenuItem";
            this.tagsToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.tagsToolStripMenuItem.Text = "Tags";
            this.tagsToolStripMenuItem.Click += new System.EventHandler(this.tagsToolStripMenuItem_Click);
            // 
            // artistToolStripMenuItem
            // 
            this.artistToolStripMenuItem.CheckOnClick = true;
            this.artistToolStripMenuItem.Name = "artistToolStripMenuItem";
            this.artistToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.artistToolStripMenuItem.Text = "Artist";
            this.artistToolStripMenuItem.Click += new System.EventHandler(this.artistToolStripMenuItem_Click);
            // 
            // titleToolStripMenuItem
            // 
            this.titleToolStripMenuItem.CheckOnClick = true;
            this.titleToolStripMenuItem.Name = "titleToolStripMenuItem";
            this.titleToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.titleToolStripMenuItem.Text = "Title";
            this.titleToolStripMenuItem.Click += new System.EventHandler(this.titleToolStripMenuItem_Click);
            // 
            // albumToolStripMenuItem
            // 
            this.albumToolStripMenuItem.CheckOnClick = true;
            this.albumToolStripMenuItem.Name = "albumToolStripMenuItem";
            this.albumToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.albumToolStripMenuItem.Text = "Album";
            this.albumToolStripMenuItem.Click += new System.EventHandler(this.albumToolStripMenuItem_Click);
            // 
            // genreToolStripMenuItem
            // 
            this.genreToolStripMenuItem.CheckOnClick = true;
            this.genreToolStripMenuItem.Name = "genreToolStripMenuItem";
            this.genreToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.genreToolStripMenuItem.Text = "Genre";
            this.genreToolStripMenuItem.Click += new System.EventHandler(this.genreToolStripMenuItem_Click);
            // 
            // yearToolStripMenuItem
            // 
            this.yearToolStripMenuItem.CheckOnClick = true;
            this.yearToolStripMenuItem.Name = "yearToolStripMenuItem";
            this.yearToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.yearToolStripMenuItem.Text = "Year";
            this.yearToolStripMenuItem.Click += new System.EventHandler(this.yearToolStripMenuItem_Click);
            // 
            // ratingToolStripMenuItem
            // 
            this.ratingToolStripMenuItem.CheckOnClick = true;
            this.ratingToolStripMenuItem.Name = "ratingToolStripMenuItem";
            this.ratingToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.ratingToolStripMenuItem.Text = "Rating";
            this.ratingToolStripMenuItem.Click += new System.EventHandler(this.ratingToolStripMenuItem_Click);
            // 
            // trackToolStripMenuItem
            // 
            this.trackToolStripMenuItem.CheckOnClick = true;
            this.trackToolStripMenuItem.Name = "trackToolStripMenuItem";
            this.trackToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.trackToolStripMenuItem.Text = "Track";
            this.trackToolStripMenuItem.Click += new System.EventHandler(this.trackToolStripMenuItem_Click);
            // 
            // discToolStripMenuItem
            // 
            this.discToolStripMenuItem.CheckOnClick = true;
            this.discToolStripMenuItem.Name = "discToolStripMenuItem";
            this.discToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.discToolStripMenuItem.Text = "Disc";
            this.discToolStripMenuItem.Click += new System.EventHandler(this.discToolStripMenuItem_Click);
            // 
            // artworkToolStripMenuItem
            // 
            this.artworkToolStripMenuItem.CheckOnClick = true;
            this.artworkToolStripMenuItem.Name = "artworkToolStripMenuItem";
            this.artworkToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.artworkToolStripMenuItem.Text = "Artwork";
            this.artworkToolStripMenuItem.Click += new System.EventHandler(this.artworkToolStripMenuItem_Click);
            // 
            // bPMToolStripMenuItem
            // 
            this.bPMToolStripMenuItem.CheckOnClick = true;
            this.bPMToolStripMenuItem.Name = "bPMToolStripMenuItem";
            this.bPMToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.bPMToolStripMenuItem.Text = "BPM";
            this.bPMToolStripMenuItem.Click += new System.EventHandler(this.bPMToolStripMenuItem_Click);
            // 
            // albumArtistToolStripMenuItem
            // 
            this.albumArtistToolStripMenuItem.CheckOnClick = true;
            this.albumArtistToolStripMenuItem.Name = "albumArtistToolStripMenuItem";
            this.albumArtistToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.albumArtistToolStripMenuItem.Text = "Album Artist";
            this.albumArtistToolStripMenuItem.Click += new System.EventHandler(this.albumArtistToolStripMenuItem_Click);
            // 
            // originalArtistToolStripMenuItem
            // 
            this.originalArtistToolStripMenuItem.CheckOnClick = true;
            this.originalArtistToolStripMenuItem.Name = "originalArtistToolStripMenuItem";
            this.originalArtistToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.originalArtistToolStripMenuItem.Text = "Original Artist";
            this.originalArtistToolStripMenuItem.Click += new System.EventHandler(this.originalArtistToolStripMenuItem_Click);
            // 
            // composerToolStripMenuItem
            // 
            this.composerToolStripMenuItem.CheckOnClick = true;
            this.composerToolStripMenuItem.Name = "composerToolStripMenuItem";
            this.composerToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.composerToolStripMenuItem.Text = "Composer";
            this.composerToolStripMenuItem.Click += new System.EventHandler(this.composerToolStripMenuItem_Click);
            // 
            // publisherToolStripMenuItem
            // 
            this.publisherToolStripMenuItem.CheckOnClick = true;
            this.publisherToolStripMenuItem.Name = "publisherToolStripMenuItem";
            this.publisherToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.publisherToolStripMenuItem.Text = "Publisher";
            this.publisherToolStripMenuItem.Click += new System.EventHandler(this.publisherToolStripMenuItem_Click);
            // 
            // uRLToolStripMenuItem
            // 
            this.uRLToolStripMenuItem.CheckOnClick = true;
            this.uRLToolStripMenuItem.Name = "uRLToolStripMenuItem";
            this.uRLToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.uRLToolStripMenuItem.Text = "URL";
            this.uRLToolStripMenuItem.Click += new System.EventHandler(this.uRLToolStripMenuItem_Click);
            // 
            // copyrightToolStripMenuItem
            // 
            this.copyrightToolStripMenuItem.CheckOnClick = true;
            this.copyrightToolStripMenuItem.Name = "copyrightToolStripMenuItem";
            this.copyrightToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.copyrightToolStripMenuItem.Text = "Copyright";
            this.copyrightToolStripMenuItem.Click += new System.EventHandler(this.copyrightToolStripMenuItem_Click);
            // 
            // encodedToolStripMenuItem
            // 
            this.encodedToolStripMenuItem.CheckOnClick = true;
            this.encodedToolStripMenuItem.Name = "encodedToolStripMenuItem";
            this.encodedToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.encodedToolStripMenuItem.Text = "Encoded";
            this.encodedToolStripMenuItem.Click += new System.EventHandler(this.encodedToolStripMenuItem_Click);
            // 
            // commentsToolStripMenuItem
            // 
            this.commentsToolStripMenuItem.CheckOnClick = true;
            this.commentsToolStripMenuItem.Name = "commentsToolStripMenuItem";
            this.commentsToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.commentsToolStripMenuItem.Text = "Comments";
            this.commentsToolStripMenuItem.Click += new System.EventHandler(this.commentsToolStripMenuItem_Click);
            // 
            // inputToolStripMenuItem
            // 
            this.inputToolStripMenuItem.CheckOnClick = true;
            this.inputToolStripMenuItem.Name = "inputToolStripMenuItem";
            this.inputToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.inputToolStripMenuItem.Text = "Input";
            this.inputToolStripMenuItem.Click += new System.EventHandler(this.inputToolStripMenuItem_Click);
            // 
            // contextMenuStripClear
            // 
            this.contextMenuStripClear.AutoSize = false;
            this.contextMenuStripClear.BackColor = System.Drawing.Color.White;
            this.contextMenuStripClear.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectedToolStripMenuItem,
            this.allToolStripMenuItem});
            this.contextMenuStripClear.Name = "contextMenuStripClear";
            this.contextMenuStripClear.ShowImageMargin = false;
            this.contextMenuStripClear.Size = new System.Drawing.Size(95, 50);
            // 
            // selectedToolStripMenuItem
            // 
            this.selectedToolStripMenuItem.Name = "selectedToolStripMenuItem";
            this.selectedToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
            this.selectedToolStripMenuItem.Text = "Selected";
            this.selectedToolStripMenuItem.Click += new System.EventHandler(this.selectedToolStripMenuItem_Click);
            // 
            // allToolStripMenuItem
            // 
            this.allToolStripMenuItem.Name = "allToolStripMenuItem";
            this.allToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
            this.allToolStripMenuItem.Text = "All";
            this.allToolStripMenuItem.Click += new System.EventHandler(this.allToolStripMenuItem_Click);
            // 
            // backgroundWorkerCheckForUpdate
            // 
            this.backgroundWorkerCheckForUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerCheckForUpdate_DoWork);
            this.backgroundWorkerCheckForUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerCheckForUpdate_RunWorkerCompleted);
            // 
            // contextMenuStripDataGridViewSelected
            // 
            this.contextMenuStripDataGridViewSelected.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openContainingFolderToolStripMenuItem,
            this.ratingToolStripMenuItem1,
            this.genresToolStripMenuItem});
            this.contextMenuStripDataGridViewSelected.Name = "contextMenuStripDataGridViewSelected";
            this.contextMenuStripDataGridViewSelected.Size = new System.Drawing.Size(202, 70);
            // 
            // openContainingFolderToolStripMenuItem
            // 
            this.openContainingFolderToolStripMenuItem.Name = "openContainingFolderToolStripMenuItem";
            this.openContainingFolderToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.openContainingFolderToolStripMenuItem.Text = "Open Containing Folder";
            this.openContainingFolderToolStripMenuItem.Click += new System.EventHandler(this.openContainingFolderToolStripMenuItem_Click);
            // 
            // ratingToolStripMenuItem1
            // 
            this.ratingToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemStar5,
            this.toolStripMenuItemStar4,
            this.toolStripMenuItemStar3,
            this.toolStripMenuItemStar2,
            this.toolStripMenuItemStar1,
            this.noneToolStripMenuItem});
            this.ratingToolStripMenuItem1.Name = "ratingToolStripMenuItem1";
            this.ratingToolStripMenuItem1.Size = new System.Drawing.Size(201, 22);
            this.ratingToolStripMenuItem1.Text = "Rating";
            // 
            // toolStripMenuItemStar5
            // 
            this.toolStripMenuItemStar5.Name = "toolStripMenuItemStar5";
            this.toolStripMenuItemStar5.Size = new System.Drawing.Size(111, 22);
            this.toolStripMenuItemStar5.Text = "* * * * *";
            this.toolStripMenuItemStar5.Click += new System.EventHandler(this.toolStripMenuItemStar5_Click);
            // 
            // toolStripMenuItemStar4
            // 
            this.toolStripMenuItemStar4.Name = "toolStripMenuItemStar4";
            this.toolStripMenuItemStar4.Size = new System.Drawing.Size(111, 22);
            this.toolStripMenuItemStar4.Text = "* * * *";
            this.toolStripMenuItemStar4.Click += new System.EventHandler(this.toolStripMenuItemStar4_Click);
            // 
            // toolStripMenuItemStar3
            // 
            this.toolStripMenuItemStar3.Name = "toolStripMenuItemStar3";
            this.toolStripMenuItemStar3.Size = new System.Drawing.Size(111, 22);
            this.toolStripMenuItemStar3.Text = "* * *";
            this.toolStripMenuItemStar3.Click += new System.EventHandler(this.toolStripMenuItemStar3_Click);
            // 
            // toolStripMenuItemStar2
            // 
            this.toolStripMenuItemStar2.Name = "toolStripMenuItemStar2";
            this.toolStripMenuItemStar2.Size = new System.Drawing.Size(111, 22);
            this.toolStripMenuItemStar2.Text = "* *";
            this.toolStripMenuItemStar2.Click += new System.EventHandler(this.toolStripMenuItemStar2_Click);
            // 
            // toolStripMenuItemStar1
            // 
            this.toolStripMenuItemStar1.Name = "toolStripMenuItemStar1";
            this.toolStripMenuItemStar1.Size = new System.Drawing.Size(111, 22);
            this.toolStripMenuItemStar1.Text = "*";
            this.toolStripMenuItemStar1.Click += new System.EventHandler(this.toolStripMenuItemStar1_Click);
            // 
            // noneToolStripMenuItem
            // 
            this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
            this.noneToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.noneToolStripMenuItem.Text = "None";
            this.noneToolStripMenuItem.Click += new System.EventHandler(this.noneToolStripMenuItem_Click);
            // 
            // genresToolStripMenuItem
            // 
            this.genresToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.genresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.listToolStripMenuItem,
            this.noneToolStripMenuItem1});
            this.genresToolStripMenuItem.Name = "genresToolStripMenuItem";
            this.genresToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.genresToolStripMenuItem.Text = "Genre";
            this.genresToolStripMenuItem.MouseEnter += new System.EventHandler(this.genresToolStripMenuItem_MouseEnter);
            // 
            // listToolStripMenuItem
            // 
            this.listToolStripMenuItem.DropDown = this.contextMenuStripGenres;
            this.listToolStripMenuItem.Name = "listToolStripMenuItem";
            this.listToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.listToolStripMenuItem.Text = "List";
            // 
            // contextMenuStripGenres
            // 
            this.contextMenuStripGenres.AutoSize = false;
            this.contextMenuStripGenres.DropShadowEnabled = false;
            this.contextMenuStripGenres.Name = "contextMenuStripGenres";
            this.contextMenuStripGenres.OwnerItem = this.listToolStripMenuItem;
            this.contextMenuStripGenres.Size = new System.Drawing.Size(153, 500);
            // 
            // noneToolStripMenuItem1
            // 
            this.noneToolStripMenuItem1.Name = "noneToolStripMenuItem1";
            this.noneToolStripMenuItem1.Size = new System.Drawing.Size(103, 22);
            this.noneToolStripMenuItem1.Text = "None";
            this.noneToolStripMenuItem1.Click += new System.EventHandler(this.objToolStripMenuItem_OnClick);
            // 
            // menuStripMain
            // 
            this.menuStripMain.BackColor = System.Drawing.SystemColors.Control;
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.programToolStripMenuItem,
            this.editToolStripMenuItem,
            this.allOptionsToolStripMenuItem,
            this.commandsToolStripMenuItem,
            this.utilitiesToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(894, 24);
            this.menuStripMain.TabIndex = 0;
            this.menuStripMain.Text = "menuStripMain";
            // 
            // programToolStripMenuItem
            // 
            this.programToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.programToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addFilesToolStripMenuItem,
            this.addFolderToolStripMenuItem,
            this.toolStripSeparator2,
            this.clearSelectedToolStripMenuItem,
            this.clearAllToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.programToolStripMenuItem.Name = "programToolStripMenuItem";
            this.programToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.programToolStripMenuItem.Text = "File";
            // 
            // addFilesToolStripMenuItem
            // 
            this.addFilesToolStripMenuItem.Name = "addFilesToolStripMenuItem";
            this.addFilesToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Insert;
            this.addFilesToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.addFilesToolStripMenuItem.Text = "Add Files";
            this.addFilesToolStripMenuItem.Click += new System.EventHandler(this.addFilesToolStripMenuItem_Click);
            // 
            // addFolderToolStripMenuItem
            // 
            this.addFolderToolStripMenuItem.Name = "addFolderToolStripMenuItem";
            this.addFolderToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control));
            this.addFolderToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.addFolderToolStripMenuItem.Text = "Add Folder";
            this.addFolderToolStripMenuItem.Click += new System.EventHandler(this.addFolderToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(178, 6);
            // 
            // clearSelectedToolStripMenuItem
            // 
            this.clearSelectedToolStripMenuItem.Name = "clearSelectedToolStripMenuItem";
            this.clearSelectedToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.clearSelectedToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.clearSelectedToolStripMenuItem.Text = "Clear Selected";
            this.clearSelectedToolStripMenuItem.Click += new System.EventHandler(this.clearSelectedToolStripMenuItem_Click);
            // 
            // clearAllToolStripMenuItem
            // 
            this.clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
            this.clearAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control));
            this.clearAllToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.clearAllToolStripMenuItem.Text = "Clear All";
            this.clearAllToolStripMenuItem.Click += new System.EventHandler(this.clearAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(178, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Alt)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.clearSelectionToolStripMenuItem,
            this.invertSelectionToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // clearSelectionToolStripMenuItem
            // 
            this.clearSelectionToolStripMenuItem.Name = "clearSelectionToolStripMenuItem";
            this.clearSelectionToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.clearSelectionToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.clearSelectionToolStripMenuItem.Text = "Clear Selection";
            this.clearSelectionToolStripMenuItem.Click += new System.EventHandler(this.clearSelectionToolStripMenuItem_Click);
            // 
            // invertSelectionToolStripMenuItem
            // 
            this.invertSelectionToolStripMenuItem.Name = "invertSelectionToolStripMenuItem";
            this.invertSelectionToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.invertSelectionToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.invertSelectionToolStripMenuItem.Text = "Invert Selection";
            this.invertSelectionToolStripMenuItem.Click += new System.EventHandler(this.invertSelectionToolStripMenuItem_Click);
            // 
            // allOptionsToolStripMenuItem
            // 
            this.allOptionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.targetFolderToolStripMenuItem,
            this.openTargetFolderToolStripMenuItem,
            this.toolStripSeparator3,
            this.defaultEncodingSettingsToolStripMenuItem,
            this.optionsToolStripMenuItem});
            this.allOptionsToolStripMenuItem.Name = "allOptionsToolStripMenuItem";
            this.allOptionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.allOptionsToolStripMenuItem.Text = "Options";
            // 
            // targetFolderToolStripMenuItem
            // 
            this.targetFolderToolStripMenuItem.Name = "targetFolderToolStripMenuItem";
            this.targetFolderToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.targetFolderToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.targetFolderToolStripMenuItem.Text = "Target Folder";
            this.targetFolderToolStripMenuItem.Click += new System.EventHandler(this.targetFolderToolStripMenuItem_Click);
            // 
            // openTargetFolderToolStripMenuItem
            // 
            this.openTargetFolderToolStripMenuItem.Name = "openTargetFolderToolStripMenuItem";
            this.openTargetFolderToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.T)));
            this.openTargetFolderToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.openTargetFolderToolStripMenuItem.Text = "Open Target Folder";
            this.openTargetFolderToolStripMenuItem.Click += new System.EventHandler(this.openTargetFolderToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(248, 6);
            // 
            // defaultEncodingSettingsToolStripMenuItem
            // 
            this.defaultEncodingSettingsToolStripMenuItem.Name = "defaultEncodingSettingsToolStripMenuItem";
            this.defaultEncodingSettingsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.defaultEncodingSettingsToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.defaultEncodingSettingsToolStripMenuItem.Text = "Default encoding settings";
            this.defaultEncodingSettingsToolStripMenuItem.Click += new System.EventHandler(this.defaultEncodingSettingsToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // commandsToolStripMenuItem
            // 
            this.commandsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startToolStripMenuItem,
            this.cancelToolStripMenuItem,
            this.logToolStripMenuItem});
            this.commandsToolStripMenuItem.Name = "commandsToolStripMenuItem";
            this.commandsToolStripMenuItem.Size = new System.Drawing.Size(81, 20);
            this.commandsToolStripMenuItem.Text = "Commands";
            // 
            // startToolStripMenuItem
            // 
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            this.startToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.startToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.startToolStripMenuItem.Text = "Start";
            this.startToolStripMenuItem.Click += new System.EventHandler(this.startToolStripMenuItem_Click);
            // 
            // cancelToolStripMenuItem
            // 
            this.cancelToolStripMenuItem.Name = "cancelToolStripMenuItem";
            this.cancelToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.cancelToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.cancelToolStripMenuItem.Text = "Cancel";
            this.cancelToolStripMenuItem.Click += new System.EventHandler(this.cancelToolStripMenuItem_Click);
            // 
            // logToolStripMenuItem
            // 
            this.logToolStripMenuItem.Name = "logToolStripMenuItem";
            this.logToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.logToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.logToolStripMenuItem.Text = "Log";
            this.logToolStripMenuItem.Click += new System.EventHandler(this.logToolStripMenuItem_Click);
            // 
            // utilitiesToolStripMenuItem
            // 
            this.utilitiesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fLmp4VDetectorToolStripMenuItem});
            this.utilitiesToolStripMenuItem.Name = "utilitiesToolStripMenuItem";
            this.utilitiesToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.utilitiesToolStripMenuItem.Text = "Utilities";
            // 
            // fLmp4VDetectorToolStripMenuItem
            // 
            this.fLmp4VDetectorToolStripMenuItem.Name = "fLmp4VDetectorToolStripMenuItem";
            this.fLmp4VDetectorToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.fLmp4VDetectorToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.fLmp4VDetectorToolStripMenuItem.Text = "weldania FLV MP4 Detector";
            this.fLmp4VDetectorToolStripMenuItem.Click += new System.EventHandler(this.fLVmp4DetectorToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.webpageToolStripMenuItem,
            this.howToToolStripMenuItem,
            this.updateToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // webpageToolStripMenuItem
            // 
            this.webpageToolStripMenuItem.Name = "webpageToolStripMenuItem";
            this.webpageToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.webpageToolStripMenuItem.Text = "Webpage (www.audio-tools.example)";
            this.webpageToolStripMenuItem.Click += new System.EventHandler(this.webpageToolStripMenuItem_Click);
            // 
            // howToToolStripMenuItem
            // 
            this.howToToolStripMenuItem.Name = "howToToolStripMenuItem";
            this.howToToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.howToToolStripMenuItem.Text = "How to";
            this.howToToolStripMenuItem.Click += new System.EventHandler(this.howToToolStripMenuItem_Click);
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.updateToolStripMenuItem.Text = "Update";
            this.updateToolStripMenuItem.Click += new System.EventHandler(this.updateToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // timerFileElapsed
            // 
            this.timerFileElapsed.Interval = 1000;
            this.timerFileElapsed.Tick += new System.EventHandler(this.timerFileElapsed_Tick);
            // 
            // timerAllElapsed
            // 
            this.timerAllElapsed.Interval = 1000;
            this.timerAllElapsed.Tick += new System.EventHandler(this.timerAllElapsed_Tick);
            // 
            // pictureBoxArtwork
            // 
            this.pictureBoxArtwork.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxArtwork.Location = new System.Drawing.Point(86, 15);
            this.pictureBoxArtwork.Name = "pictureBoxArtwork";
            this.pictureBoxArtwork.Size = new System.Drawing.Size(50, 45);
            this.pictureBoxArtwork.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxArtwork.TabIndex = 11;
            this.pictureBoxArtwork.TabStop = false;
            this.pictureBoxArtwork.DoubleClick += new System.EventHandler(this.pictureBoxArtwork_DoubleClick);
            // 
            // contextMenuStripOutputSetupMp3
            // 
            this.contextMenuStripOutputSetupMp3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.encoderMp3ToolStripMenuItem,
            this.vBRModeMp3ToolStripMenuItem});
            this.contextMenuStripOutputSetupMp3.Name = "contextMenuStripOutputSetupMp3";
            this.contextMenuStripOutputSetupMp3.ShowImageMargin = false;
            this.contextMenuStripOutputSetupMp3.Size = new System.Drawing.Size(105, 48);
            // 
            // encoderMp3ToolStripMenuItem
            // 
            this.encoderMp3ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lameToolStripMenuItem});
            this.encoderMp3ToolStripMenuItem.Name = "encoderMp3ToolStripMenuItem";
            this.encoderMp3ToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
            this.encoderMp3ToolStripMenuItem.Text = "Encoder";
            // 
            // lameToolStripMenuItem
            // 
            this.lameToolStripMenuItem.Checked = true;
            this.lameToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lameToolStripMenuItem.Name = "lameToolStripMenuItem";
            this.lameToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.lameToolStripMenuItem.Text = "Lame";
            // 
            // vBRModeMp3ToolStripMenuItem
            // 
            this.vBRModeMp3ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vbrnewToolStripMenuItem,
            this.vbroldToolStripMenuItem});
            this.vBRModeMp3ToolStripMenuItem.Name = "vBRModeMp3ToolStripMenuItem";
            this.vBRModeMp3ToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
            this.vBRModeMp3ToolStripMenuItem.Text = "VBR Mode";
            // 
            // vbrnewToolStripMenuItem
            // 
            this.vbrnewToolStripMenuItem.Name = "vbrnewToolStripMenuItem";
            this.vbrnewToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.vbrnewToolStripMenuItem.Text = "--vbr-new";
            this.vbrnewToolStripMenuItem.Click += new System.EventHandler(this.vbrnewToolStripMenuItem_Click);
            // 
            // vbroldToolStripMenuItem
            // 
            this.vbroldToolStripMenuItem.Name = "vbroldToolStripMenuItem";
            this.vbroldToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.vbroldToolStripMenuItem.Text = "--vbr-old";
            this.vbroldToolStripMenuItem.Click += new System.EventHandler(this.vbroldToolStripMenuItem_Click);
            // 
            // contextMenuStripOutputSetupMp4
            // 
            this.contextMenuStripOutputSetupMp4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.encoderToolStripMenuItem});
            this.contextMenuStripOutputSetupMp4.Name = "contextMenuStripOutputSetupMp4";
            this.contextMenuStripOutputSetupMp4.ShowImageMargin = false;
            this.contextMenuStripOutputSetupMp4.Size = new System.Drawing.Size(93, 26);
            // 
            // encoderToolStripMenuItem
            // 
            this.encoderToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.faacToolStripMenuItem,
            this.neroAacEncToolStripMenuItem});
            this.encoderToolStripMenuItem.Name = "encoderToolStripMenuItem";
            this.encoderToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.encoderToolStripMenuItem.Text = "Encoder";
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
            // groupBoxArtwork
            // 
            this.groupBoxArtwork.Controls.Add(this.panelArtwork);
            this.groupBoxArtwork.Controls.Add(this.pictureBoxArtwork);
            this.groupBoxArtwork.Location = new System.Drawing.Point(18, 586);
            this.groupBoxArtwork.Name = "groupBoxArtwork";
            this.groupBoxArtwork.Size = new System.Drawing.Size(147, 68);
            this.groupBoxArtwork.TabIndex = 4;
            this.groupBoxArtwork.TabStop = false;
            this.groupBoxArtwork.Text = "Artwork";
            // 
            // panelArtwork
            // 
            this.panelArtwork.Controls.Add(this.checkBoxArtwork);
            this.panelArtwork.Location = new System.Drawing.Point(4, 16);
            this.panelArtwork.Name = "panelArtwork";
            this.panelArtwork.Size = new System.Drawing.Size(69, 22);
            this.panelArtwork.TabIndex = 12;
            // 
            // groupBoxMp4Metadata
            // 
            this.groupBoxMp4Metadata.Controls.Add(this.checkBoxiTunes);
            this.groupBoxMp4Metadata.Location = new System.Drawing.Point(18, 519);
            this.groupBoxMp4Metadata.Name = "groupBoxMp4Metadata";
            this.groupBoxMp4Metadata.Size = new System.Drawing.Size(147, 59);
            this.groupBoxMp4Metadata.TabIndex = 3;
            this.groupBoxMp4Metadata.TabStop = false;
            this.groupBoxMp4Metadata.Text = "Metadata";
            // 
            // checkBoxiTunes
            // 
            this.checkBoxiTunes.AutoSize = true;
            this.checkBoxiTunes.Location = new System.Drawing.Point(10, 18);
            this.checkBoxiTunes.Name = "checkBoxiTunes";
            this.checkBoxiTunes.Size = new System.Drawing.Size(58, 17);
            this.checkBoxiTunes.TabIndex = 0;
            this.checkBoxiTunes.Text = "iTunes";
            this.checkBoxiTunes.UseVisualStyleBackColor = true;
            this.checkBoxiTunes.CheckedChanged += new System.EventHandler(this.checkBoxiTunes_CheckedChanged);
            // 
            // timerDataGridElapsed
            // 
            this.timerDataGridElapsed.Interval = 1000;
            this.timerDataGridElapsed.Tick += new System.EventHandler(this.timerDataGridElapsed_Tick);
            // 
            // Default
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(894, 682);
            this.Controls.Add(this.statusStripMain);
            this.Controls.Add(this.groupBoxProgress);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panelLogo);
            this.Controls.Add(this.labelTxtOutput);
            this.Controls.Add(this.menuStripMain);
            this.Controls.Add(this.panelEncodingOptions);
            this.Controls.Add(this.dataGridViewFiles);
            this.Controls.Add(this.panelDataGridView);
            this.Controls.Add(this.groupBoxOptionsChannels);
            this.Controls.Add(this.groupBoxMp3Metadata);
            this.Controls.Add(this.groupBoxArtwork);
            this.Controls.Add(this.groupBoxMp4Metadata);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripMain;
            this.MinimumSize = new System.Drawing.Size(910, 720);
            this.Name = "Default";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "weldania SeldaTix";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Default_FormClosing);
            this.Load += new System.EventHandler(this.Default_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFiles)).EndInit();
            this.panelLogo.ResumeLayout(false);
            this.panelLogo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxYPM3Logo)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.tabControlMp3EncodingOptions.ResumeLayout(false);
            this.tabPageMp3Portable.ResumeLayout(false);
            this.tabPageMp3Portable.PerformLayout();
            this.tabPageMp3Advanced.ResumeLayout(false);
            this.tabPageMp3Advanced.PerformLayout();
            this.groupBoxOptionsChannels.ResumeLayout(false);
            this.groupBoxMp3Metadata.ResumeLayout(false);
            this.groupBoxMp3Metadata.PerformLayout();
            this.panelEncodingOptions.ResumeLayout(false);
            this.tabControlMp4FaacEncodingOptions.ResumeLayout(false);
            this.tabPageMp4FaacPortable.ResumeLayout(false);
            this.tabPageMp4FaacPortable.PerformLayout();
            this.tabPageMp4FaacAdvanced.ResumeLayout(false);
            this.tabPageMp4FaacAdvanced.PerformLayout();
            this.tabControlMp4NeroEncodingOptions.ResumeLayout(false);
            this.tabPageMp4NeroPortable.ResumeLayout(false);
            this.tabPageMp4NeroPortable.PerformLayout();
            this.tabPageMp4NeroAdvanced.ResumeLayout(false);
            this.tabPageMp4NeroAdvanced.PerformLayout();
            this.tabControlWavDecoding.ResumeLayout(false);
            this.tabPageWavAdvanced.ResumeLayout(false);
            this.tabPageWavAdvanced.PerformLayout();
            this.statusStripMain.ResumeLayout(false);
            this.statusStripMain.PerformLayout();
            this.groupBoxProgress.ResumeLayout(false);
            this.groupBoxProgress.PerformLayout();
            this.contextMenuStripAdd.ResumeLayout(false);
            this.panelDataGridView.ResumeLayout(false);
            this.panelDataGridViewLoading.ResumeLayout(false);
            this.contextMenuStripDataGridViewColumns.ResumeLayout(false);
            this.contextMenuStripClear.ResumeLayout(false);
            this.contextMenuStripDataGridViewSelected.ResumeLayout(false);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxArtwork)).EndInit();
            this.contextMenuStripOutputSetupMp3.ResumeLayout(false);
            this.contextMenuStripOutputSetupMp4.ResumeLayout(false);
            this.groupBoxArtwork.ResumeLayout(false);
            this.panelArtwork.ResumeLayout(false);
            this.panelArtwork.PerformLayout();
            this.groupBoxMp4Metadata.ResumeLayout(false);
            this.groupBoxMp4Metadata.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

       }
    }
}
