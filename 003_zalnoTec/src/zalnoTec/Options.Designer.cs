namespace zalnoTec
{
    partial class Options
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlOptions = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.comboBoxWindowState = new System.Windows.Forms.ComboBox();
            this.labelTxtWindowState = new System.Windows.Forms.Label();
            this.textBoxTargetFolder = new System.Windows.Forms.TextBox();
            this.buttonTargetFolder = new System.Windows.Forms.Button();
            this.checkBoxCheckForUpdates = new System.Windows.Forms.CheckBox();
            this.tabPageMetadata = new System.Windows.Forms.TabPage();
            this.buttonMetadataAll = new System.Windows.Forms.Button();
            this.buttonMetadataNone = new System.Windows.Forms.Button();
            this.checkedListBoxMetadata = new System.Windows.Forms.CheckedListBox();
            this.groupBoxArtwork = new System.Windows.Forms.GroupBox();
            this.checkBoxArtwork = new System.Windows.Forms.CheckBox();
            this.labelTxtArtworkPixels2 = new System.Windows.Forms.Label();
            this.labelTxtArtworkHeight = new System.Windows.Forms.Label();
            this.labelTxtArtworkWidth = new System.Windows.Forms.Label();
            this.maskedTextBoxArtworkSizeHeight = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxArtworkSizeWidth = new System.Windows.Forms.MaskedTextBox();
            this.checkBoxArtworkSize = new System.Windows.Forms.CheckBox();
            this.tabPageColumns = new System.Windows.Forms.TabPage();
            this.buttonColumnsDefault = new System.Windows.Forms.Button();
            this.checkedListBoxColumns = new System.Windows.Forms.CheckedListBox();
            this.buttonColumnsAll = new System.Windows.Forms.Button();
            this.buttonColumnsNone = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonDefault = new System.Windows.Forms.Button();
            this.toolTipID3v2MainTag = new System.Windows.Forms.ToolTip(this.components);
            this.panelArtworkSize = new System.Windows.Forms.Panel();
            this.groupBoxID3v2Options = new System.Windows.Forms.GroupBox();
            this.labelTxtID3v2Version = new System.Windows.Forms.Label();
            this.comboBoxID3v2Version = new System.Windows.Forms.ComboBox();
            this.comboBoxID3v2TextEncoding = new System.Windows.Forms.ComboBox();
            this.labelTxtID3v2TextEncoding = new System.Windows.Forms.Label();
            this.tabControlOptions.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.tabPageMetadata.SuspendLayout();
            this.groupBoxArtwork.SuspendLayout();
            this.tabPageColumns.SuspendLayout();
            this.panelArtworkSize.SuspendLayout();
            this.groupBoxID3v2Options.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlOptions
            // 
            this.tabControlOptions.Controls.Add(this.tabPageGeneral);
            this.tabControlOptions.Controls.Add(this.tabPageMetadata);
            this.tabControlOptions.Controls.Add(this.tabPageColumns);
            this.tabControlOptions.Location = new System.Drawing.Point(12, 12);
            this.tabControlOptions.Multiline = true;
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            this.tabControlOptions.Size = new System.Drawing.Size(366, 350);
            this.tabControlOptions.TabIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.comboBoxWindowState);
            this.tabPageGeneral.Controls.Add(this.labelTxtWindowState);
            this.tabPageGeneral.Controls.Add(this.textBoxTargetFolder);
            this.tabPageGeneral.Controls.Add(this.buttonTargetFolder);
            this.tabPageGeneral.Controls.Add(this.checkBoxCheckForUpdates);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(358, 324);
            this.tabPageGeneral.TabIndex = 2;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // comboBoxWindowState
            // 
            this.comboBoxWindowState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWindowState.FormattingEnabled = true;
            this.comboBoxWindowState.Location = new System.Drawing.Point(97, 93);
            this.comboBoxWindowState.Name = "comboBoxWindowState";
            this.comboBoxWindowState.Size = new System.Drawing.Size(121, 21);
            this.comboBoxWindowState.TabIndex = 4;
            // 
            // labelTxtWindowState
            // 
            this.labelTxtWindowState.AutoSize = true;
            this.labelTxtWindowState.Location = new System.Drawing.Point(17, 96);
            this.labelTxtWindowState.Name = "labelTxtWindowState";
            this.labelTxtWindowState.Size = new System.Drawing.Size(74, 13);
            this.labelTxtWindowState.TabIndex = 3;
            this.labelTxtWindowState.Text = "Window State";
            // 
            // textBoxTargetFolder
            // 
            this.textBoxTargetFolder.Location = new System.Drawing.Point(20, 55);
            this.textBoxTargetFolder.Name = "textBoxTargetFolder";
            this.textBoxTargetFolder.ReadOnly = true;
            this.textBoxTargetFolder.Size = new System.Drawing.Size(198, 20);
            this.textBoxTargetFolder.TabIndex = 1;
            // 
            // buttonTargetFolder
            // 
            this.buttonTargetFolder.Location = new System.Drawing.Point(243, 53);
            this.buttonTargetFolder.Name = "buttonTargetFolder";
            this.buttonTargetFolder.Size = new System.Drawing.Size(89, 23);
            this.buttonTargetFolder.TabIndex = 2;
            this.buttonTargetFolder.Text = "Target Folder";
            this.buttonTargetFolder.UseVisualStyleBackColor = true;
            this.buttonTargetFolder.Click += new System.EventHandler(this.buttonTargetFolder_Click);
            // 
            // checkBoxCheckForUpdates
            // 
            this.checkBoxCheckForUpdates.AutoSize = true;
            this.checkBoxCheckForUpdates.Location = new System.Drawing.Point(20, 20);
            this.checkBoxCheckForUpdates.Name = "checkBoxCheckForUpdates";
            this.checkBoxCheckForUpdates.Size = new System.Drawing.Size(180, 17);
            this.checkBoxCheckForUpdates.TabIndex = 0;
            this.checkBoxCheckForUpdates.Text = "Check for updates automatically.";
            this.checkBoxCheckForUpdates.UseVisualStyleBackColor = true;
            // 
            // tabPageMetadata
            // 
            this.tabPageMetadata.Controls.Add(this.groupBoxID3v2Options);
            this.tabPageMetadata.Controls.Add(this.buttonMetadataAll);
            this.tabPageMetadata.Controls.Add(this.buttonMetadataNone);
            this.tabPageMetadata.Controls.Add(this.checkedListBoxMetadata);
            this.tabPageMetadata.Controls.Add(this.groupBoxArtwork);
            this.tabPageMetadata.Location = new System.Drawing.Point(4, 22);
            this.tabPageMetadata.Name = "tabPageMetadata";
            this.tabPageMetadata.Size = new System.Drawing.Size(358, 324);
            this.tabPageMetadata.TabIndex = 6;
            this.tabPageMetadata.Text = "Metadata";
            this.tabPageMetadata.UseVisualStyleBackColor = true;
            // 
            // buttonMetadataAll
            // 
            this.buttonMetadataAll.Location = new System.Drawing.Point(295, 20);
            this.buttonMetadataAll.Name = "buttonMetadataAll";
            this.buttonMetadataAll.Size = new System.Drawing.Size(50, 20);
            this.buttonMetadataAll.TabIndex = 18;
            this.buttonMetadataAll.Text = "All";
            this.buttonMetadataAll.UseVisualStyleBackColor = true;
            this.buttonMetadataAll.Click += new System.EventHandler(this.buttonMetadataAll_Click);
            // 
            // buttonMetadataNone
            // 
            this.buttonMetadataNone.Location = new System.Drawing.Point(295, 46);
            this.buttonMetadataNone.Name = "buttonMetadataNone";
            this.buttonMetadataNone.Size = new System.Drawing.Size(50, 20);
            this.buttonMetadataNone.TabIndex = 19;
            this.buttonMetadataNone.Text = "None";
            this.buttonMetadataNone.UseVisualStyleBackColor = true;
            this.buttonMetadataNone.Click += new System.EventHandler(this.buttonMetadataNone_Click);
            // 
            // checkedListBoxMetadata
            // 
            this.checkedListBoxMetadata.CheckOnClick = true;
            this.checkedListBoxMetadata.FormattingEnabled = true;
            this.checkedListBoxMetadata.Location = new System.Drawing.Point(20, 20);
            this.checkedListBoxMetadata.MultiColumn = true;
            this.checkedListBoxMetadata.Name = "checkedListBoxMetadata";
            this.checkedListBoxMetadata.Size = new System.Drawing.Size(263, 139);
            this.checkedListBoxMetadata.TabIndex = 16;
            // 
            // groupBoxArtwork
            // 
            this.groupBoxArtwork.Controls.Add(this.checkBoxArtwork);
            this.groupBoxArtwork.Controls.Add(this.panelArtworkSize);
            this.groupBoxArtwork.Location = new System.Drawing.Point(20, 170);
            this.groupBoxArtwork.Name = "groupBoxArtwork";
            this.groupBoxArtwork.Size = new System.Drawing.Size(325, 56);
            this.groupBoxArtwork.TabIndex = 20;
            this.groupBoxArtwork.TabStop = false;
            // 
            // checkBoxArtwork
            // 
            this.checkBoxArtwork.AutoSize = true;
            this.checkBoxArtwork.Location = new System.Drawing.Point(3, 11);
            this.checkBoxArtwork.Name = "checkBoxArtwork";
            this.checkBoxArtwork.Size = new System.Drawing.Size(62, 17);
            this.checkBoxArtwork.TabIndex = 0;
            this.checkBoxArtwork.Text = "Artwork";
            this.checkBoxArtwork.UseVisualStyleBackColor = true;
            this.checkBoxArtwork.CheckedChanged += new System.EventHandler(this.checkBoxArtwork_CheckedChanged);
            // 
            // labelTxtArtworkPixels2
            // 
            this.labelTxtArtworkPixels2.AutoSize = true;
            this.labelTxtArtworkPixels2.Location = new System.Drawing.Point(234, 6);
            this.labelTxtArtworkPixels2.Name = "labelTxtArtworkPixels2";
            this.labelTxtArtworkPixels2.Size = new System.Drawing.Size(18, 13);
            this.labelTxtArtworkPixels2.TabIndex = 7;
            this.labelTxtArtworkPixels2.Text = "px";
            // 
            // labelTxtArtworkHeight
            // 
            this.labelTxtArtworkHeight.AutoSize = true;
            this.labelTxtArtworkHeight.Location = new System.Drawing.Point(143, 6);
            this.labelTxtArtworkHeight.Name = "labelTxtArtworkHeight";
            this.labelTxtArtworkHeight.Size = new System.Drawing.Size(36, 13);
            this.labelTxtArtworkHeight.TabIndex = 5;
            this.labelTxtArtworkHeight.Text = "height";
            // 
            // labelTxtArtworkWidth
            // 
            this.labelTxtArtworkWidth.AutoSize = true;
            this.labelTxtArtworkWidth.Location = new System.Drawing.Point(52, 6);
            this.labelTxtArtworkWidth.Name = "labelTxtArtworkWidth";
            this.labelTxtArtworkWidth.Size = new System.Drawing.Size(32, 13);
            this.labelTxtArtworkWidth.TabIndex = 4;
            this.labelTxtArtworkWidth.Text = "width";
            // 
            // maskedTextBoxArtworkSizeHeight
            // 
            this.maskedTextBoxArtworkSizeHeight.Location = new System.Drawing.Point(182, 3);
            this.maskedTextBoxArtworkSizeHeight.Mask = "0000";
            this.maskedTextBoxArtworkSizeHeight.Name = "maskedTextBoxArtworkSizeHeight";
            this.maskedTextBoxArtworkSizeHeight.Size = new System.Drawing.Size(49, 20);
            this.maskedTextBoxArtworkSizeHeight.TabIndex = 3;
            // 
            // maskedTextBoxArtworkSizeWidth
            // 
            this.maskedTextBoxArtworkSizeWidth.Location = new System.Drawing.Point(87, 3);
            this.maskedTextBoxArtworkSizeWidth.Mask = "0000";
            this.maskedTextBoxArtworkSizeWidth.Name = "maskedTextBoxArtworkSizeWidth";
            this.maskedTextBoxArtworkSizeWidth.Size = new System.Drawing.Size(49, 20);
            this.maskedTextBoxArtworkSizeWidth.TabIndex = 2;
            // 
            // checkBoxArtworkSize
            // 
            this.checkBoxArtworkSize.AutoSize = true;
            this.checkBoxArtworkSize.Location = new System.Drawing.Point(3, 5);
            this.checkBoxArtworkSize.Name = "checkBoxArtworkSize";
            this.checkBoxArtworkSize.Size = new System.Drawing.Size(49, 17);
            this.checkBoxArtworkSize.TabIndex = 1;
            this.checkBoxArtworkSize.Text = "Size:";
            this.checkBoxArtworkSize.UseVisualStyleBackColor = true;
            this.checkBoxArtworkSize.CheckedChanged += new System.EventHandler(this.checkBoxArtworkSize_CheckedChanged);
            // 
            // tabPageColumns
            // 
            this.tabPageColumns.Controls.Add(this.buttonColumnsDefault);
            this.tabPageColumns.Controls.Add(this.checkedListBoxColumns);
            this.tabPageColumns.Controls.Add(this.buttonColumnsAll);
            this.tabPageColumns.Controls.Add(this.buttonColumnsNone);
            this.tabPageColumns.Location = new System.Drawing.Point(4, 22);
            this.tabPageColumns.Name = "tabPageColumns";
            this.tabPageColumns.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageColumns.Size = new System.Drawing.Size(358, 324);
            this.tabPageColumns.TabIndex = 5;
            this.tabPageColumns.Text = "Columns";
            this.tabPageColumns.UseVisualStyleBackColor = true;
            // 
            // buttonColumnsDefault
            // 
            this.buttonColumnsDefault.Location = new System.Drawing.Point(295, 72);
            this.buttonColumnsDefault.Name = "buttonColumnsDefault";
            this.buttonColumnsDefault.Size = new System.Drawing.Size(50, 20);
            this.buttonColumnsDefault.TabIndex = 18;
            this.buttonColumnsDefault.Text = "Default";
            this.buttonColumnsDefault.UseVisualStyleBackColor = true;
            this.buttonColumnsDefault.Click += new System.EventHandler(this.buttonColumnsDefault_Click);
            // 
            // checkedListBoxColumns
            // 
            this.checkedListBoxColumns.CheckOnClick = true;
            this.checkedListBoxColumns.FormattingEnabled = true;
            this.checkedListBoxColumns.Location = new System.Drawing.Point(20, 20);
            this.checkedListBoxColumns.MultiColumn = true;
            this.checkedListBoxColumns.Name = "checkedListBoxColumns";
            this.checkedListBoxColumns.Size = new System.Drawing.Size(263, 289);
            this.checkedListBoxColumns.TabIndex = 15;
            // 
            // buttonColumnsAll
            // 
            this.buttonColumnsAll.Location = new System.Drawing.Point(295, 20);
            this.buttonColumnsAll.Name = "buttonColumnsAll";
            this.buttonColumnsAll.Size = new System.Drawing.Size(50, 20);
            this.buttonColumnsAll.TabIndex = 16;
            this.buttonColumnsAll.Text = "All";
            this.buttonColumnsAll.UseVisualStyleBackColor = true;
            this.buttonColumnsAll.Click += new System.EventHandler(this.buttonColumnsAll_Click);
            // 
            // buttonColumnsNone
            // 
            this.buttonColumnsNone.Location = new System.Drawing.Point(295, 46);
            this.buttonColumnsNone.Name = "buttonColumnsNone";
            this.buttonColumnsNone.Size = new System.Drawing.Size(50, 20);
            this.buttonColumnsNone.TabIndex = 17;
            this.buttonColumnsNone.Text = "None";
            this.buttonColumnsNone.UseVisualStyleBackColor = true;
            this.buttonColumnsNone.Click += new System.EventHandler(this.buttonColumnsNone_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(97, 368);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 13;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(12, 368);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 12;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonDefault
            // 
            this.buttonDefault.Location = new System.Drawing.Point(303, 368);
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.Size = new System.Drawing.Size(75, 23);
            this.buttonDefault.TabIndex = 14;
            this.buttonDefault.Text = "Default";
            this.buttonDefault.UseVisualStyleBackColor = true;
            this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
            // 
            // toolTipID3v2MainTag
            // 
            this.toolTipID3v2MainTag.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // panelArtworkSize
            // 
            this.panelArtworkSize.Controls.Add(this.maskedTextBoxArtworkSizeHeight);
            this.panelArtworkSize.Controls.Add(this.labelTxtArtworkPixels2);
            this.panelArtworkSize.Controls.Add(this.checkBoxArtworkSize);
            this.panelArtworkSize.Controls.Add(this.labelTxtArtworkHeight);
            this.panelArtworkSize.Controls.Add(this.maskedTextBoxArtworkSizeWidth);
            this.panelArtworkSize.Controls.Add(this.labelTxtArtworkWidth);
            this.panelArtworkSize.Location = new System.Drawing.Point(0, 27);
            this.panelArtworkSize.Name = "panelArtworkSize";
            this.panelArtworkSize.Size = new System.Drawing.Size(259, 25);
            this.panelArtworkSize.TabIndex = 21;
            // 
            // groupBoxID3v2Options
            // 
            this.groupBoxID3v2Options.Controls.Add(this.labelTxtID3v2TextEncoding);
            this.groupBoxID3v2Options.Controls.Add(this.comboBoxID3v2TextEncoding);
            this.groupBoxID3v2Options.Controls.Add(this.comboBoxID3v2Version);
            this.groupBoxID3v2Options.Controls.Add(this.labelTxtID3v2Version);
            this.groupBoxID3v2Options.Location = new System.Drawing.Point(20, 241);
            this.groupBoxID3v2Options.Name = "groupBoxID3v2Options";
            this.groupBoxID3v2Options.Size = new System.Drawing.Size(325, 48);
            this.groupBoxID3v2Options.TabIndex = 21;
            this.groupBoxID3v2Options.TabStop = false;
            this.groupBoxID3v2Options.Text = "ID3v2";
            // 
            // labelTxtID3v2Version
            // 
            this.labelTxtID3v2Version.AutoSize = true;
            this.labelTxtID3v2Version.Location = new System.Drawing.Point(7, 22);
            this.labelTxtID3v2Version.Name = "labelTxtID3v2Version";
            this.labelTxtID3v2Version.Size = new System.Drawing.Size(42, 13);
            this.labelTxtID3v2Version.TabIndex = 0;
            this.labelTxtID3v2Version.Text = "Version";
            // 
            // comboBoxID3v2Version
            // 
            this.comboBoxID3v2Version.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxID3v2Version.FormattingEnabled = true;
            this.comboBoxID3v2Version.Location = new System.Drawing.Point(55, 18);
            this.comboBoxID3v2Version.Name = "comboBoxID3v2Version";
            this.comboBoxID3v2Version.Size = new System.Drawing.Size(56, 21);
            this.comboBoxID3v2Version.TabIndex = 1;
            // 
            // comboBoxID3v2TextEncoding
            // 
            this.comboBoxID3v2TextEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxID3v2TextEncoding.FormattingEnabled = true;
            this.comboBoxID3v2TextEncoding.Location = new System.Drawing.Point(202, 18);
            this.comboBoxID3v2TextEncoding.Name = "comboBoxID3v2TextEncoding";
            this.comboBoxID3v2TextEncoding.Size = new System.Drawing.Size(82, 21);
            this.comboBoxID3v2TextEncoding.TabIndex = 2;
            // 
            // labelTxtID3v2TextEncoding
            // 
            this.labelTxtID3v2TextEncoding.AutoSize = true;
            this.labelTxtID3v2TextEncoding.Location = new System.Drawing.Point(123, 22);
            this.labelTxtID3v2TextEncoding.Name = "labelTxtID3v2TextEncoding";
            this.labelTxtID3v2TextEncoding.Size = new System.Drawing.Size(75, 13);
            this.labelTxtID3v2TextEncoding.TabIndex = 3;
            this.labelTxtID3v2TextEncoding.Text = "Text encoding";
            // 
            // Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(390, 398);
            this.Controls.Add(this.buttonDefault);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.tabControlOptions);
            this.Controls.Add(this.buttonSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "Options";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.Options_Load);
            this.tabControlOptions.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.tabPageMetadata.ResumeLayout(false);
            this.groupBoxArtwork.ResumeLayout(false);
            this.groupBoxArtwork.PerformLayout();
            this.tabPageColumns.ResumeLayout(false);
            this.panelArtworkSize.ResumeLayout(false);
            this.panelArtworkSize.PerformLayout();
            this.groupBoxID3v2Options.ResumeLayout(false);
            this.groupBoxID3v2Options.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControlOptions;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TextBox textBoxTargetFolder;
        private System.Windows.Forms.Button buttonTargetFolder;
        private System.Windows.Forms.CheckBox checkBoxCheckForUpdates;
        private System.Windows.Forms.TabPage tabPageColumns;
        private System.Windows.Forms.CheckedListBox checkedListBoxColumns;
        private System.Windows.Forms.Button buttonColumnsDefault;
        private System.Windows.Forms.Button buttonColumnsNone;
        private System.Windows.Forms.Button buttonColumnsAll;
        private System.Windows.Forms.Button buttonDefault;
        private System.Windows.Forms.Label labelTxtWindowState;
        private System.Windows.Forms.ComboBox comboBoxWindowState;
        private System.Windows.Forms.ToolTip toolTipID3v2MainTag;
        private System.Windows.Forms.TabPage tabPageMetadata;
        private System.Windows.Forms.CheckedListBox checkedListBoxMetadata;
        private System.Windows.Forms.Button buttonMetadataAll;
        private System.Windows.Forms.Button buttonMetadataNone;
        private System.Windows.Forms.GroupBox groupBoxArtwork;
        private System.Windows.Forms.CheckBox checkBoxArtwork;
        private System.Windows.Forms.CheckBox checkBoxArtworkSize;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxArtworkSizeHeight;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxArtworkSizeWidth;
        private System.Windows.Forms.Label labelTxtArtworkHeight;
        private System.Windows.Forms.Label labelTxtArtworkWidth;
        private System.Windows.Forms.Label labelTxtArtworkPixels2;
        private System.Windows.Forms.Panel panelArtworkSize;
        private System.Windows.Forms.GroupBox groupBoxID3v2Options;
        private System.Windows.Forms.Label labelTxtID3v2Version;
        private System.Windows.Forms.ComboBox comboBoxID3v2Version;
        private System.Windows.Forms.Label labelTxtID3v2TextEncoding;
        private System.Windows.Forms.ComboBox comboBoxID3v2TextEncoding;
    }
}
