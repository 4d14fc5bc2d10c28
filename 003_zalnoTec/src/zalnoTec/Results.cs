/*
 * Shows a summary of a finished run: one list row for each file type whose count is above zero,
 * the success and failure counts, the total input and output sizes, and the output-to-input ratio.
 * Every value comes in through the constructor and is written once, after the controls exist. Rows
 * in the list cannot stay selected, and loading the form plays the finish sound.
 */
using System;
using System.Windows.Forms;

namespace zalnoTec
{
    public partial class Results : Form
    {
        public Results(int prmMp1, int prmMp2, int prmMp3,
            int prmWma, int prmOgg, int prmAac, int prmM4a,
            int prmM4v, int prmMp4, int prm3gp, int prm3g2,
            int prmFlv, int prmSwf, int prmMpc, int prmMpPlus,
            int prmMpp, int prmFlac, int prmWv, int prmApe,
            int prmAiff, int prmAif, int prmAifc, int prmAfc,
            int prmWav, int prmSuccessfully, int prmFailed,
            long prmAllInputSize, long prmAllOutputSize)
        {
            // Must come first, because the list and labels written below are created here and are
            // null before it.
            InitializeComponent();

            // Zero counts add no row, so the rows follow this fixed order of checks. For example,
            // three mp3 files and no wav files give the single row "*.mp3 | 3".
            if (prmMp1 > 0) NewListViewItem("*.mp1", prmMp1);
            if (prmMp2 > 0) NewListViewItem("*.mp2", prmMp2);
            if (prmMp3 > 0) NewListViewItem("*.mp3", prmMp3);
            if (prmWma > 0) NewListViewItem("*.wma", prmWma);
            if (prmOgg > 0) NewListViewItem("*.ogg", prmOgg);
            if (prmAac > 0) NewListViewItem("*.aac", prmAac);
            if (prmM4a > 0) NewListViewItem("*.m4a", prmM4a);
            if (prmM4v > 0) NewListViewItem("*.m4v", prmM4v);
            if (prmMp4 > 0) NewListViewItem("*.mp4", prmMp4);
            if (prm3gp > 0) NewListViewItem("*.3gp", prm3gp);
            if (prm3g2 > 0) NewListViewItem("*.3g2", prm3g2);
            if (prmFlv > 0) NewListViewItem("*.flv", prmFlv);
            if (prmSwf > 0) NewListViewItem("*.swf", prmSwf);
            if (prmMpc > 0) NewListViewItem("*.mpc", prmMpc);
            if (prmMpPlus > 0) NewListViewItem("*.mp+", prmMpPlus);
            if (prmMpp > 0) NewListViewItem("*.mpp", prmMpp);
            if (prmFlac > 0) NewListViewItem("*.flac", prmFlac);
            if (prmWv > 0) NewListViewItem("*.wv", prmWv);
            if (prmApe > 0) NewListViewItem("*.ape", prmApe);
            if (prmAiff > 0) NewListViewItem("*.aiff", prmAiff);
            if (prmAif > 0) NewListViewItem("*.aif", prmAif);
            if (prmAifc > 0) NewListViewItem("*.aifc", prmAifc);
            if (prmAfc > 0) NewListViewItem("*.afc", prmAfc);
            if (prmWav > 0) NewListViewItem("*.wav", prmWav);

            labelSuccessfully.Text = prmSuccessfully.ToString();
            labelFailed.Text = prmFailed.ToString();
            // Byte counts are the default text and stay shown unless both sizes pass the threshold
            // below.
            labelInput.Text = string.Format("{0} bytes", prmAllInputSize);
            labelOutput.Text = string.Format("{0} bytes", prmAllOutputSize);

            // Both sizes switch to MB together, from about 0.1 MB each (104,858 bytes, as
            // FileLengthToString does), so the two labels always share one unit and a total of a few
            // KB never shows as 0 MB; 5,242,880 bytes shows as 5 MB.
            if (prmAllInputSize >= 104858 &&
                prmAllOutputSize >= 104858)
            {
                labelInput.Text = string.Format(
                    "{0} MB",
                    Math.Round(prmAllInputSize / 1024.0 / 1024, 2)
                    );
                labelOutput.Text = string.Format(
                    "{0} MB",
                    Math.Round(prmAllOutputSize / 1024.0 / 1024, 2)
                    );
            }

            if (prmAllInputSize > 0 && prmAllOutputSize > 0)
            {
                // Integer division truncates the ratio: 5,000 bytes in and 3,999 out gives 399,900
                // / 5,000 = 79%.
                labelRatio.Text = string.Format(
                    "{0}%",
                    (int)(prmAllOutputSize * 100 / prmAllInputSize)
                    );
            }
            else
            {
                // If either total is zero, no ratio is shown, so a zero input never reaches the
                // division.
                labelRatio.Text = "N/A";
            }
        }

        private void NewListViewItem(string prmName, int prmValue)
        {
            var item = new ListViewItem();
            item.Text = prmName;
            // The count goes into the second column, headed Total.
            item.SubItems.Add(prmValue.ToString());
            listViewFileTypes.Items.Add(item);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The button is also the form's CancelButton, so pressing Escape closes the dialog the
            // same way.
            Close();
        }

        private void Results_Load(object sender, EventArgs e)
        {
            // Runs each time the dialog loads, so the sound plays once per results window.
            Methods.PlayFinishSound();
        }

        private void listViewFileTypes_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Clears every selection as soon as it is made, so the list works as a display only.
            e.Item.Selected = false;
        }
    }
}
