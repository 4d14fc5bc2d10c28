/*
 * Checks that the main form loads its saved settings when shown and writes them back when closed.
 * This covers values it changed as well as ones it left untouched.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace zalnoTec.Tests
{
    public class DefaultTests
    {
        [Fact]
        public void StartReadsSettingsAndClosingSavesThem()
        {
            string target = TestFiles.NewFolder();
            TestFiles.ProgramFolder("labelTargetFolder.Text=" + target, "comboBoxOutputFileType.SelectedValue=wav", "ColumnAudioInfoBitrate.Visible=False");

            using (Default form = new Default())
            {
                form.Show();

                Assert.Equal(target, TestFiles.Field<Label>(form, "labelTargetFolder").Text);
                Assert.Equal("wav", TestFiles.Field<ComboBox>(form, "comboBoxOutputFileType").SelectedValue);
                // A column seeded as hidden stays hidden, and its menu item is unchecked to match.
                Assert.False(TestFiles.Field<DataGridViewColumn>(form, "ColumnAudioInfoBitrate").Visible);
                Assert.False(TestFiles.Field<ToolStripMenuItem>(form, "bitrateToolStripMenuItem").Checked);
                // The Tag of the artist column holds a bool, true here.
                Assert.True((bool)TestFiles.Field<DataGridViewColumn>(form, "ColumnTagInfoArtist").Tag);

                TestFiles.Field<Label>(form, "labelTargetFolder").Text = Path.Combine(target, "new");
                TestFiles.Field<ComboBox>(form, "comboBoxOutputFileType").SelectedValue = "mp3";
                TestFiles.Field<DataGridViewColumn>(form, "ColumnAudioInfoDuration").Visible = false;
                form.Close();
            }

            Assert.Equal(Path.Combine(target, "new"), TestFiles.Setting("labelTargetFolder.Text"));
            Assert.Equal("mp3", TestFiles.Setting("comboBoxOutputFileType.SelectedValue"));
            Assert.Equal("False", TestFiles.Setting("ColumnAudioInfoDuration.Visible"));
            // The bitrate column was never touched, yet its hidden state is still written as
            // "False" on close, so every column's visibility is saved and not only the changed
            // ones.
            Assert.Equal("False", TestFiles.Setting("ColumnAudioInfoBitrate.Visible"));
        }
    }
}
