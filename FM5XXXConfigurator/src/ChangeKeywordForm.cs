/*
 * Asks for the current keyword plus a new keyword typed twice. It closes with OK only when the
 * current keyword is non-empty and the new keyword and its confirmation are 4 to 10 characters
 * long and identical. The form does not compare the current keyword with any stored value; the
 * caller reads CurrentKeyword, NewKeyword and ConfirmNewKeyword after OK. The OK button and Enter
 * in the current-keyword box both run AcceptChanges.
 */
namespace FM5XXXConfigurator
{
    using System;
    using System.Windows.Forms;
    using Properties;

    public partial class ChangeKeywordForm : Form
    {
        public ChangeKeywordForm()
        {
            InitializeComponent();
        }

        private bool Validation()
        {
            // Clears the icons from the previous attempt, and the checks run in order and stop at
            // the first failure, so only one error shows.
            changeKeywordErrorProvider.Clear();
            // Any non-empty current keyword passes, because its length is not limited here.
            if (currentKeywordTextBox.Text.Length == 0)
            {
                changeKeywordErrorProvider.SetError( currentKeywordTextBox,Resources.EnterCurrentKeyword );
                return false;
            }
            // Both bounds are inclusive: 4 and 10 characters pass, while 3 and 11 fail.
            if ((newKeywordTextBox.Text.Length < 4) || (newKeywordTextBox.Text.Length > 10))
            {
                changeKeywordErrorProvider.SetError( newKeywordTextBox,Resources.KeywordLenghtError );
                return false;
            }
            if ((confirmNewKeywordTextBox.Text.Length < 4) || (confirmNewKeywordTextBox.Text.Length > 10))
            {
                changeKeywordErrorProvider.SetError( confirmNewKeywordTextBox,Resources.KeywordLenghtError );
                return false;
            }
            // Ordinal, case-sensitive match between the new keyword and its confirmation.
            if (!string.Equals( newKeywordTextBox.Text,confirmNewKeywordTextBox.Text ))
            {
                changeKeywordErrorProvider.SetError( confirmNewKeywordTextBox,Resources.ConfirmKeywordDontMatch );
                return false;
            }
            return true;
        }
        private void AcceptChanges()
        {
            // A failed check leaves the dialog open with DialogResult untouched.
            if (Validation())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void OkButton_Click(object sender,EventArgs e)
        {
            AcceptChanges();
        }

        private void cancelButton_Click(object sender,EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        public string CurrentKeyword
        {
            get
            {
                return currentKeywordTextBox.Text;
            }
        }

        public string NewKeyword
        {
            get
            {
                return newKeywordTextBox.Text;
            }
        }

        public string ConfirmNewKeyword
        {
            get
            {
                return confirmNewKeywordTextBox.Text;
            }
        }

        private void currentKeywordTextBox_KeyUp(object sender,KeyEventArgs e)
        {
            // Enter in this box runs the full validation, just like the OK button.
            if (e.KeyCode == Keys.Return)
            {
                AcceptChanges();
            }
        }

    }
}
