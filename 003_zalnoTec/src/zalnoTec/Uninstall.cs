using System;
using System.IO;
using System.Windows.Forms;

namespace zalnoTec
{
    /// <summary>
    /// Started with "/uninstall". Yes removes what the program leaves behind: its temporary
    /// conversion files and log beside the executable and the exported artwork in the temp
    /// folder. Both answers close the window.
    /// </summary>
    public partial class Uninstall : Form
    {
        public Uninstall()
        {
            InitializeComponent();

            this.Text = string.Format("Uninstall {0}", SoftwareProperties.SoftwareName);
            labelQuestion.Text = string.Format("Do you want to uninstall {0}?", SoftwareProperties.SoftwareName);
        }

        private void buttonYes_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (string tmpFile in Directory.GetFiles(Application.StartupPath, "weldaniaTemp*.*"))
                {
                    File.Delete(tmpFile);
                }
                File.Delete(string.Format("{0}\\zalnoTec.log", Application.StartupPath));
                File.Delete(Path.Combine(Path.GetTempPath(), "zalnoTecArtworkTemp.jpg"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Unable to remove all files! \n{0}", ex.Message), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            this.Close();
        }

        private void buttonNo_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
