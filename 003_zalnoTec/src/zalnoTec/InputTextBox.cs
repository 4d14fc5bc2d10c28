using System.Windows.Forms;

namespace zalnoTec
{
    /// <summary>
    /// Asks for one line of text; OK answers DialogResult.OK and Input holds the text.
    /// </summary>
    public partial class InputTextBox : Form
    {
        public string Input
        {
            get { return textBoxInput.Text; }
        }

        public InputTextBox(string prmCaption, string prmText)
        {
            InitializeComponent();

            this.Text = prmCaption;
            textBoxInput.Text = prmText;
        }
    }
}
