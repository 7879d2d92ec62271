/*
 * Collects a new keyword typed twice in a modal dialog. It closes with OK only when both entries
 * are 4 to 10 characters long and identical, and the caller then reads Keyword and ConfirmKeyword.
 * Both the OK button and Enter in the keyword box go through AcceptKeyword, which validates before
 * closing.
 */
namespace FM5XXXConfigurator
{
    using System;
    using System.Windows.Forms;
    using Properties;

    public partial class AddKeywordForm : Form
    {
        /// <summary>
        /// Both bounds are inclusive: 4 and 10 characters pass, while 3 and 11 fail.
        /// </summary>
        private const int MinKeywordLenght = 4;
        private const int MaxKeywordLenght = 10;

        public AddKeywordForm()
        {
            InitializeComponent();
        }

        private bool ValidateEnteredKeyword()
        {
            // Clears the error icons from the previous attempt, and the checks stop at the first
            // failure, so only one error is shown at a time.
            addKeywordErrorProvider.Clear();
            if ((keywordTextBox.Text.Length < MinKeywordLenght) || (keywordTextBox.Text.Length > MaxKeywordLenght))
            {
                addKeywordErrorProvider.SetError( keywordTextBox, Resources.KeywordLenghtError );
                return false;
            }
            if ((confirmKeywordTextBox.Text.Length < MinKeywordLenght) || (confirmKeywordTextBox.Text.Length > MaxKeywordLenght))
            {
                addKeywordErrorProvider.SetError( confirmKeywordTextBox, Resources.KeywordLenghtError );
                return false;
            }

            // The comparison is ordinal and case-sensitive, so "Abcd" and "abcd" do not match.
            if (!string.Equals( keywordTextBox.Text,confirmKeywordTextBox.Text ))
            {
                addKeywordErrorProvider.SetError( confirmKeywordTextBox, Resources.ConfirmKeywordDontMatch );
                return false;
            }
            return true;
        }
        private void AcceptKeyword()
        {
            // On failure the dialog stays open with the error icon set, and DialogResult is left
            // unchanged.
            if (ValidateEnteredKeyword())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void cancelButton_Click(object sender,EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OkButton_Click(object sender,EventArgs e)
        {
            AcceptKeyword();
        }

        public string Keyword
        {
            get
            {
                return keywordTextBox.Text;
            }
        }

        public string ConfirmKeyword
        {
            get
            {
                return confirmKeywordTextBox.Text;
            }
        }

        private void keywordTextBox_KeyUp(object sender,KeyEventArgs e)
        {
            // Enter submits through the same validation as the OK button.
            if (e.KeyCode == Keys.Return)
            {
                AcceptKeyword();
            }
        }
    }
}
