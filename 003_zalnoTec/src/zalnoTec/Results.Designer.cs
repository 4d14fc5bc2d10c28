using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace zalnoTec
{
    public partial class Results
    {
        private Panel panelFiles;
        private Label labelTxtFiles;
        private Panel panelJobs;
        private Label labelTxtJobs;
        private Label labelFailed;
        private Label labelSuccessfully;
        private Label labelTxtFailed;
        private Label labelTxtSuccessfully;
        private Panel panelSize;
        private Label labelTxtSize;
        private Label labelOutput;
        private Label labelInput;
        private Label labelTxtOutput;
        private Label labelTxtInput;
        private Button buttonOK;
        private Label labelTxtRatio;
        private Label labelRatio;
        private ListView listViewFileTypes;
        private ColumnHeader columnHeaderFileType;
        private ColumnHeader columnHeaderTotal;
        private IContainer components = null;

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
            this.panelFiles = new System.Windows.Forms.Panel();
            this.labelTxtFiles = new System.Windows.Forms.Label();
            this.panelJobs = new System.Windows.Forms.Panel();
            this.labelTxtJobs = new System.Windows.Forms.Label();
            this.labelFailed = new System.Windows.Forms.Label();
            this.labelSuccessfully = new System.Windows.Forms.Label();
            this.labelTxtFailed = new System.Windows.Forms.Label();
            this.labelTxtSuccessfully = new System.Windows.Forms.Label();
            this.panelSize = new System.Windows.Forms.Panel();
            this.labelTxtSize = new System.Windows.Forms.Label();
            this.labelOutput = new System.Windows.Forms.Label();
            this.labelInput = new System.Windows.Forms.Label();
            this.labelTxtOutput = new System.Windows.Forms.Label();
            this.labelTxtInput = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelTxtRatio = new System.Windows.Forms.Label();
            this.labelRatio = new System.Windows.Forms.Label();
            this.listViewFileTypes = new System.Windows.Forms.ListView();
            this.columnHeaderFileType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTotal = new System.Windows.Forms.ColumnHeader();
            this.panelFiles.SuspendLayout();
            this.panelJobs.SuspendLayout();
            this.panelSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFiles
            // 
            this.panelFiles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFiles.Controls.Add(this.labelTxtFiles);
            this.panelFiles.Location = new System.Drawing.Point(12, 26);
            this.panelFiles.Name = "panelFiles";
            this.panelFiles.Size = new System.Drawing.Size(200, 20);
            this.panelFiles.TabIndex = 0;
            // 
            // labelTxtFiles
            // 
            this.labelTxtFiles.AutoSize = true;
            this.labelTxtFiles.Location = new System.Drawing.Point(85, 2);
            this.labelTxtFiles.Name = "labelTxtFiles";
            this.labelTxtFiles.Size = new System.Drawing.Size(28, 13);
            this.labelTxtFiles.TabIndex = 1;
            this.labelTxtFiles.Text = "Files";
            // 
            // panelJobs
            // 
            this.panelJobs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelJobs.Controls.Add(this.labelTxtJobs);
            this.panelJobs.Location = new System.Drawing.Point(12, 174);
            this.panelJobs.Name = "panelJobs";
            this.panelJobs.Size = new System.Drawing.Size(200, 18);
            this.panelJobs.TabIndex = 11;
            // 
            // labelTxtJobs
            // 
            this.labelTxtJobs.AutoSize = true;
            this.labelTxtJobs.Location = new System.Drawing.Point(85, 2);
            this.labelTxtJobs.Name = "labelTxtJobs";
            this.labelTxtJobs.Size = new System.Drawing.Size(29, 13);
            this.labelTxtJobs.TabIndex = 1;
            this.labelTxtJobs.Text = "Jobs";
            // 
            // labelFailed
            // 
            this.labelFailed.AutoSize = true;
            this.labelFailed.Location = new System.Drawing.Point(98, 216);
            this.labelFailed.Name = "labelFailed";
            this.labelFailed.Size = new System.Drawing.Size(43, 13);
            this.labelFailed.TabIndex = 15;
            this.labelFailed.Text = "000000";
            // 
            // labelSuccessfully
            // 
            this.labelSuccessfully.AutoSize = true;
            this.labelSuccessfully.Location = new System.Drawing.Point(98, 198);
            this.labelSuccessfully.Name = "labelSuccessfully";
            this.labelSuccessfully.Size = new System.Drawing.Size(43, 13);
            this.labelSuccessfully.TabIndex = 14;
            this.labelSuccessfully.Text = "000000";
            // 
            // labelTxtFailed
            // 
            this.labelTxtFailed.AutoSize = true;
            this.labelTxtFailed.Location = new System.Drawing.Point(14, 216);
            this.labelTxtFailed.Name = "labelTxtFailed";
            this.labelTxtFailed.Size = new System.Drawing.Size(35, 13);
            this.labelTxtFailed.TabIndex = 13;
            this.labelTxtFailed.Text = "Failed";
            // 
            // labelTxtSuccessfully
            // 
            this.labelTxtSuccessfully.AutoSize = true;
            this.labelTxtSuccessfully.Location = new System.Drawing.Point(14, 198);
            this.labelTxtSuccessfully.Name = "labelTxtSuccessfully";
            this.labelTxtSuccessfully.Size = new System.Drawing.Size(66, 13);
            this.labelTxtSuccessfully.TabIndex = 12;
            this.labelTxtSuccessfully.Text = "Successfully";
            // 
            // panelSize
            // 
            this.panelSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSize.Controls.Add(this.labelTxtSize);
            this.panelSize.Location = new System.Drawing.Point(12, 236);
            this.panelSize.Name = "panelSize";
            this.panelSize.Size = new System.Drawing.Size(200, 18);
            this.panelSize.TabIndex = 16;
            // 
            // labelTxtSize
            // 
            this.labelTxtSize.AutoSize = true;
            this.labelTxtSize.Location = new System.Drawing.Point(85, 2);
            this.labelTxtSize.Name = "labelTxtSize";
            this.labelTxtSize.Size = new System.Drawing.Size(27, 13);
            this.labelTxtSize.TabIndex = 1;
            this.labelTxtSize.Text = "Size";
            // 
            // labelOutput
            // 
            this.labelOutput.AutoSize = true;
            this.labelOutput.Location = new System.Drawing.Point(98, 278);
            this.labelOutput.Name = "labelOutput";
            this.labelOutput.Size = new System.Drawing.Size(43, 13);
            this.labelOutput.TabIndex = 20;
            this.labelOutput.Text = "000000";
            // 
            // labelInput
            // 
            this.labelInput.AutoSize = true;
            this.labelInput.Location = new System.Drawing.Point(98, 260);
            this.labelInput.Name = "labelInput";
            this.labelInput.Size = new System.Drawing.Size(43, 13);
            this.labelInput.TabIndex = 19;
            this.labelInput.Text = "000000";
            // 
            // labelTxtOutput
            // 
            this.labelTxtOutput.AutoSize = true;
            this.labelTxtOutput.Location = new System.Drawing.Point(14, 278);
            this.labelTxtOutput.Name = "labelTxtOutput";
            this.labelTxtOutput.Size = new System.Drawing.Size(39, 13);
            this.labelTxtOutput.TabIndex = 18;
            this.labelTxtOutput.Text = "Output";
            // 
            // labelTxtInput
            // 
            this.labelTxtInput.AutoSize = true;
            this.labelTxtInput.Location = new System.Drawing.Point(14, 260);
            this.labelTxtInput.Name = "labelTxtInput";
            this.labelTxtInput.Size = new System.Drawing.Size(31, 13);
            this.labelTxtInput.TabIndex = 17;
            this.labelTxtInput.Text = "Input";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonOK.Location = new System.Drawing.Point(76, 300);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 23;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelTxtRatio
            // 
            this.labelTxtRatio.AutoSize = true;
            this.labelTxtRatio.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTxtRatio.Location = new System.Drawing.Point(78, 6);
            this.labelTxtRatio.Name = "labelTxtRatio";
            this.labelTxtRatio.Size = new System.Drawing.Size(36, 15);
            this.labelTxtRatio.TabIndex = 24;
            this.labelTxtRatio.Text = "Ratio";
            // 
            // labelRatio
            // 
            this.labelRatio.AutoSize = true;
            this.labelRatio.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRatio.Location = new System.Drawing.Point(111, 6);
            this.labelRatio.Name = "labelRatio";
            this.labelRatio.Size = new System.Drawing.Size(37, 15);
            this.labelRatio.TabIndex = 25;
            this.labelRatio.Text = "100%";
            // 
            // listViewFileTypes
            // 
            this.listViewFileTypes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderFileType,
            this.columnHeaderTotal});
            this.listViewFileTypes.FullRowSelect = true;
            this.listViewFileTypes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewFileTypes.Location = new System.Drawing.Point(12, 52);
            this.listViewFileTypes.MultiSelect = false;
            this.listViewFileTypes.Name = "listViewFileTypes";
            this.listViewFileTypes.Size = new System.Drawing.Size(200, 116);
            this.listViewFileTypes.TabIndex = 38;
            this.listViewFileTypes.UseCompatibleStateImageBehavior = false;
            this.listViewFileTypes.View = System.Windows.Forms.View.Details;
            this.listViewFileTypes.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewFileTypes_ItemSelectionChanged);
            // 
            // columnHeaderFileType
            // 
            this.columnHeaderFileType.Text = "File Type";
            this.columnHeaderFileType.Width = 80;
            // 
            // columnHeaderTotal
            // 
            this.columnHeaderTotal.Text = "Total";
            this.columnHeaderTotal.Width = 70;
            // 
            // Results
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(226, 330);
            this.Controls.Add(this.listViewFileTypes);
            this.Controls.Add(this.labelTxtRatio);
            this.Controls.Add(this.labelRatio);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelOutput);
            this.Controls.Add(this.labelInput);
            this.Controls.Add(this.labelTxtOutput);
            this.Controls.Add(this.labelTxtInput);
            this.Controls.Add(this.panelSize);
            this.Controls.Add(this.labelFailed);
            this.Controls.Add(this.labelSuccessfully);
            this.Controls.Add(this.labelTxtFailed);
            this.Controls.Add(this.labelTxtSuccessfully);
            this.Controls.Add(this.panelJobs);
            this.Controls.Add(this.panelFiles);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Results";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Results";
            this.Load += new System.EventHandler(this.Results_Load);
            this.panelFiles.ResumeLayout(false);
            this.panelFiles.PerformLayout();
            this.panelJobs.ResumeLayout(false);
            this.panelJobs.PerformLayout();
            this.panelSize.ResumeLayout(false);
            this.panelSize.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
