using System;
using System.Windows.Forms;

namespace zalnoTec
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The title and labels are filled at load from SoftwareProperties, not in the designer.
        /// </summary>
        private void About_Load(object sender, EventArgs e)
        {
            this.Text = string.Format("About {0}", SoftwareProperties.SoftwareName);
            labelName.Text = SoftwareProperties.SoftwareName;
            labelVersion.Text = string.Format("Version {0}", SoftwareProperties.SoftwareVersion);
        }
    }
}
