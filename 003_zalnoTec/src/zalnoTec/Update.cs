using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace zalnoTec
{
    /// <summary>
    /// Tells of a newer version on the server. Web page answers OK and opens the website; Close
    /// answers Cancel.
    /// </summary>
    public partial class Update : Form
    {
        public Update(Version prmNewVersion)
        {
            InitializeComponent();

            labelNewVersion.Text = string.Format("{0} {1} is available.\nYou are using {2}.",
                SoftwareProperties.SoftwareName, prmNewVersion, SoftwareProperties.SoftwareVersion);
        }

        private void buttonWebpage_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(SoftwareProperties.WeldaniaWebsite);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Unable to open website! \n{0}", ex.Message),
                    "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
