/*
 * Modal choice dialog that shows a question above a list of answers and, on Enter, records the
 * chosen index and closes with OK.
 */
using System.Windows.Forms;

namespace JalmeTro.MobileForms.Controls
{
    public partial class MessageBoxMulti : Form
    {
        public MessageBoxMulti()
        {
            InitializeComponent();
        }

        public MessageBoxMulti(string title, string defaultAnswer, string[] answers) : this()
        {
            Text = "Question";
            questionTextBox.Text = title;
            answerListBox.DataSource = answers;
        }

        #region Result
        public int? Result { get; set; }
        #endregion

        private void answerListBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {

                // SelectedIndex is -1 when nothing is selected; Result stays null if the dialog
                // closes without Enter.
                Result = answerListBox.SelectedIndex;
                DialogResult = DialogResult.OK;
            }
        }
    }
}
