using System.ComponentModel;
using System.Windows.Forms;

namespace zalnoTec
{
    public partial class Update
    {
        private Label labelNewVersion;
        private Button buttonWebpage;
        private Button buttonClose;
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
            this.labelNewVersion = new System.Windows.Forms.Label();
            this.buttonWebpage = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelNewVersion
            // 
            this.labelNewVersion.Location = new System.Drawing.Point(12, 15);
            this.labelNewVersion.Name = "labelNewVersion";
            this.labelNewVersion.Size = new System.Drawing.Size(256, 40);
            this.labelNewVersion.TabIndex = 0;
            // 
            // buttonWebpage
            // 
            this.buttonWebpage.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonWebpage.Location = new System.Drawing.Point(62, 65);
            this.buttonWebpage.Name = "buttonWebpage";
            this.buttonWebpage.Size = new System.Drawing.Size(75, 23);
            this.buttonWebpage.TabIndex = 1;
            this.buttonWebpage.Text = "Web page";
            this.buttonWebpage.UseVisualStyleBackColor = true;
            this.buttonWebpage.Click += new System.EventHandler(this.buttonWebpage_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(143, 65);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // Update
            // 
            this.AcceptButton = this.buttonWebpage;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(280, 100);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonWebpage);
            this.Controls.Add(this.labelNewVersion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Update";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update";
            this.ResumeLayout(false);

        }
    }
}
