/*
 * Provides the editing panel for one profile's SMS settings: login and password boxes, an
 * enable/disable choice, a grid of authorized phone numbers and a week-time dialog.
 * SetDataBindings builds two BindingSources over _profile.Sms and _profile.Securnum, each filtered
 * to the current profile number. The controls bind to them, ClearDataBindings detaches the
 * controls again, SelectProfile re-filters without rebinding, and EndEdit commits pending edits.
 * TextChanged handlers filter login and password text as it is typed. Grid cells are checked as
 * unsigned integers, and Ctrl+V, Ctrl+C and Delete edit the grid in bulk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Text;
using FM5XXXConfigurator.Configuration.Properties;
using FM5XXXConfigurator.Configuration.ControlsEx;

namespace FM5XXXConfigurator.Configuration
{
    public partial class SmsUserControl : ConfigurationPanelUserControl, IConfigurationControl
    {
        #region field

        /// <summary>
        /// Null until SetDataBindings runs, which is why EndEdit and SelectProfile check for null
        /// before using either source.
        /// </summary>
        private BindingSource _smsBindingSource;
        private BindingSource _secureNumBindingSource;

        /// <summary>
        /// Key is the text shown in the combo box and Value is the byte written to SmsEnable
        /// through the SelectedValue binding: Disable is 0, Enable is 1.
        /// </summary>
        private static readonly KeyValuePair<string, byte>[] smsSettings = new[]
                                                                               {
                                                                                   new KeyValuePair<string, byte>(
                                                                                       Resources.Disable, 0),
                                                                                   new KeyValuePair<string, byte>(
                                                                                       Resources.Enable, 1)
                                                                               };

        /// <summary>
        /// Written into every selected cell when Delete is pressed.
        /// </summary>
        private const string DEFAULT_PHONE_NUMBER = "";
        /// <summary>
        /// Paste truncates numbers to this length, which matches the PhoneNumber column's
        /// MaxInputLength of 16.
        /// </summary>
        private const int DEFAULT_PHONE_NUMBER_LENGTH = 16;

        #endregion field

        #region ctor

        public SmsUserControl()
        {
            InitializeComponent();

            // Keeps the grid to the designer's single PhoneNumber column, bound to AuthPhoneNum,
            // instead of one column per field of the bound rows.
            phoneNumbersNumberedDataGridView.AutoGenerateColumns = false;

            // Set up the ComboBox.
            smsSettingsComboBox.DisplayMember = "Key";
            smsSettingsComboBox.ValueMember = "Value";

            // From here on, each selection change runs CheckStatus through SelectedIndexChanged.
            smsSettingsComboBox.DataSource = smsSettings;
        }

        #endregion ctor

        #region methods

        /// <summary>
        /// The grid is committed first so a cell still being edited reaches its binding source
        /// before the sources push their current row edits into the tables.
        /// </summary>
        public override void EndEdit()
        {
            base.EndEdit();
            phoneNumbersNumberedDataGridView.EndEdit();

            if (_smsBindingSource != null)
                _smsBindingSource.EndEdit();

            if (_secureNumBindingSource != null)
                _secureNumBindingSource.EndEdit();
        }

        protected override void SetDataBindings(int profileNumber)
        {
            base.SetDataBindings(profileNumber);
            _smsBindingSource = new BindingSource();
            _smsBindingSource.DataSource = _profile.Sms;
            // Shows only rows of the current profile, e.g. profile 2 gives the filter
            // "ProfileNumber=2".
            _smsBindingSource.Filter = string.Format("ProfileNumber={0}", CurrentProfileNumber);

            smsLoginTextBox.DataBindings.Add("Text", _smsBindingSource, "SmsLogin");
            // DataBindings[0] is the binding just added, since ClearDataBindings empties the
            // collection. OnPropertyChanged writes each keystroke to the row instead of waiting
            // for validation.
            smsLoginTextBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            smsPasswordTextBox.DataBindings.Add("Text", _smsBindingSource, "SmsPassword");
            smsPasswordTextBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            smsSettingsComboBox.DataBindings.Add("SelectedValue", _smsBindingSource, "SmsEnable");
            smsSettingsComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // Authorized numbers use a separate source with the same profile filter, so the grid
            // lists only this profile's rows.
            _secureNumBindingSource = new BindingSource();
            _secureNumBindingSource.DataSource = _profile.Securnum;
            _secureNumBindingSource.Filter = string.Format("ProfileNumber={0}", CurrentProfileNumber);

            phoneNumbersNumberedDataGridView.DataSource = _secureNumBindingSource;
        }

        /// <summary>
        /// Must run before SetDataBindings is called again. Otherwise adding a second binding for
        /// the same property, such as Text, throws.
        /// </summary>
        protected override void ClearDataBindings()
        {
            base.ClearDataBindings();

            smsLoginTextBox.DataBindings.Clear();
            smsPasswordTextBox.DataBindings.Clear();

            phoneNumbersNumberedDataGridView.DataSource = null;

            smsSettingsComboBox.DataBindings.Clear();
        }

        private void CheckStatus()
        {
            // SelectedValue holds the byte from smsSettings, so 0 gives false and 1 gives true.
            // The server-number label and week-time button follow that state.
            var enabled = Convert.ToBoolean((byte)smsSettingsComboBox.SelectedValue);
            serverNumberLabel.Visible = enabled;
            smsWeekTimeButton.Enabled = enabled;
        }

        private void ValidateTextBox(TextBox textBox)
        {
            // Characters at or above 128 and commas are dropped, and the caret moves back by one
            // for each dropped character before it. Example: "ab,c" with the caret at 4 becomes
            // "abc" with the caret at 3.
            var position = textBox.SelectionStart;
            var textBoxContent = textBox.Text;

            var sb = new StringBuilder();
            var index = 0;
            foreach (var character in textBoxContent)
            {
                //remove unicode characters and not allowed characters
                if (character < 128 && character != ',')
                    sb.Append(character);
                else if (index < textBox.SelectionStart)
                    position--;
                index++;
            }
            // Setting Text raises TextChanged again and re-enters this method, but that pass finds
            // nothing to remove.
            textBox.Text = sb.ToString();
            textBox.SelectionStart = position;
        }

        /// <summary>
        /// Empty cells are allowed. Other text must parse as an unsigned 64-bit integer, or the row
        /// shows an error; e.Cancel is not set, so the value is still committed.
        /// </summary>
        private void numberedDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            phoneNumbersNumberedDataGridView.Rows[e.RowIndex].ErrorText = "";
            if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
            {
                phoneNumbersNumberedDataGridView.Rows[e.RowIndex].ErrorText = "";
                return;
            }

            ulong i;
            if (!ulong.TryParse(e.FormattedValue.ToString(), out i))
            {
                phoneNumbersNumberedDataGridView.Rows[e.RowIndex].ErrorText =
                    "Entered value does not match required format";
            }
        }

        private void phoneNumbersDataGridView_EditingControlShowing(object sender,
            DataGridViewEditingControlShowingEventArgs e)
        {
            // Only the PhoneNumber column's editing TextBox gets the live check.
            if (phoneNumbersNumberedDataGridView.CurrentCell.OwningColumn.Name == "PhoneNumber")
            {
                var box = e.Control as TextBox;
                if (box != null)
                    box.TextChanged += phoneNumbersDgvCellTextBox_TextChanged;
            }
        }

        /// <summary>
        /// Runs the row check on each keystroke of the editing box and writes the possibly trimmed
        /// text back into it.
        /// </summary>
        private void phoneNumbersDgvCellTextBox_TextChanged(object sender, EventArgs e)
        {
            var box = (TextBox)sender;
            var rIndex = phoneNumbersNumberedDataGridView.CurrentCell.RowIndex;

            var currentAuthPhoneNum = box.Text;

            phoneNumbersNumberedDataGridView_ValidateCell(ref currentAuthPhoneNum, rIndex);

            box.Text = currentAuthPhoneNum;
        }

        /// <summary>
        /// ulong.TryParse tolerates leading and trailing whitespace, so " 123 " parses and is
        /// trimmed to "123". Text that fails parsing is left as typed, with a row error.
        /// </summary>
        private void phoneNumbersNumberedDataGridView_ValidateCell(ref string cellText, int rowIndex)
        {

            phoneNumbersNumberedDataGridView.Rows[rowIndex].ErrorText = "";

            if (string.IsNullOrEmpty(cellText))
            {
                phoneNumbersNumberedDataGridView.Rows[rowIndex].ErrorText = "";
                return;
            }

            ulong i;
            if (ulong.TryParse(cellText, out i))
            {
                cellText = cellText.Trim();
            }
            else
            {
                phoneNumbersNumberedDataGridView.Rows[rowIndex].ErrorText =
                    "Entered value does not match required format";
            }
        }

        private void smsSettingsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckStatus();
        }

        private void smsWeekTimeButton_Click(object sender, EventArgs e)
        {
            // Profile numbers start at 1 while SSMSWTime rows start at 0, so profile 1 reads row
            // 0.
            var profileNum = ((ProfileSelector)Parent.Parent).CurrentProfileNumber - 1;
            var initialValue = (string)_profile.SSMSWTime.Rows[profileNum]["WeekTime"];
            using (var weekTimeEditForm = new WeekTimeForm(initialValue, Resources.SmsWeekTimeSettings))
            {
                weekTimeEditForm.ShowDialog();
                switch (weekTimeEditForm.DialogResult)
                {
                    case DialogResult.OK:
                        // Only OK stores the edited string. Cancel leaves the row unchanged.
                        _profile.SSMSWTime.Rows[profileNum]["WeekTime"] = weekTimeEditForm.WeekTimeString;
                        break;
                    case DialogResult.Cancel:
                        break;
                }
            }
        }

        private void smsLoginTextBox_TextChanged(object sender, EventArgs e)
        {
            ValidateTextBox(sender as TextBox);
        }

        private void smsPasswordTextBox_TextChanged(object sender, EventArgs e)
        {
            ValidateTextBox(sender as TextBox);
        }

        /// <summary>
        /// Does nothing before SetDataBindings has created both sources.
        /// </summary>
        public void SelectProfile(int profileNumber)
        {
            if (_smsBindingSource != null && _secureNumBindingSource != null)
            {
                _smsBindingSource.Filter = string.Format("ProfileNumber = {0}", profileNumber);
                _secureNumBindingSource.Filter = string.Format("ProfileNumber = {0}", profileNumber);
            }
        }

        private void phoneNumbersNumberedDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.V && e.Control)
            {
                // Each clipboard line is one number. Empty lines are dropped, and later only the
                // first tab-separated field of a line is used, as when copying a spreadsheet
                // column.
                var numbersArray = Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                // Pasting starts at the topmost selected row, whatever order the cells were
                // selected in.
                var selection = Enumerable.Cast<DataGridViewTextBoxCell>(((DataGridView)sender).SelectedCells
                                       ).OrderBy(c => c.RowIndex).ToList();

                if (selection.Count > 0)
                {

                    int selectionLenth = 0;
                    int writeAbleRowsStartIndex = 0;

                    // The count is clipped to the rows below the start. Example: with 10 rows,
                    // start row 7 and 5 lines, 10-7=3 is not greater than 5, so 3 rows are
                    // written. With 2 lines, 3>2 and 2 rows are written.
                    if (phoneNumbersNumberedDataGridView.Rows.Count -
                        selection[0].RowIndex > numbersArray.Length)
                    {
                        selectionLenth = numbersArray.Length;
                        writeAbleRowsStartIndex = selection[0].RowIndex;
                    }
                    else
                    {
                        selectionLenth =
                            (phoneNumbersNumberedDataGridView.Rows.Count -
                             selection[0].RowIndex);
                        writeAbleRowsStartIndex = selection[0].RowIndex;
                    }

                    for (int writeAbleRowsIndex = 0, selectionRowIndex = writeAbleRowsStartIndex;
                         writeAbleRowsIndex < selectionLenth;
                         writeAbleRowsIndex++, selectionRowIndex++)
                    {

                        string[] itemArray = numbersArray[writeAbleRowsIndex].Split(
                            new[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);

                        if (itemArray.Length >= 1)
                        {
                            // Spaces are removed before truncation, e.g. "+370 600 12345" becomes
                            // "+37060012345".
                            string currentAuthPhoneNum = itemArray[0].Replace(" ", string.Empty);

                            if (currentAuthPhoneNum.Length > DEFAULT_PHONE_NUMBER_LENGTH)
                                currentAuthPhoneNum = currentAuthPhoneNum.Substring(0, DEFAULT_PHONE_NUMBER_LENGTH);

                            phoneNumbersNumberedDataGridView.Rows[selectionRowIndex].Cells[0].Value =
                                currentAuthPhoneNum;
                            // The value is set in code, so CellValidating does not run. The row's
                            // error display is refreshed here instead.
                            phoneNumbersNumberedDataGridView.UpdateRowErrorText(selectionRowIndex);
                            phoneNumbersNumberedDataGridView.Rows[selectionRowIndex].Cells[0].Selected = true;
                        }
                    }
                    // Returns only when cells were selected; otherwise the key falls through
                    // unhandled.
                    return;
                }
            }
            else if (e.KeyCode == Keys.C && e.Control)
            {
                // Values are joined with CRLF in the order of the SelectedCells collection, one
                // line per cell.
                var selection = ((DataGridView)sender).SelectedCells;
                int selectedCellCount = selection.Count;
                if (selectedCellCount > 0)
                {
                    var dataString = new string[selectedCellCount];
                    for (var i = 0; i < selectedCellCount; i++)
                    {
                        dataString[i] = selection[i].Value.ToString();
                    }
                    string joinedText = String.Join("\r\n", dataString);
                    // Clipboard.SetText rejects an empty string, so nothing is copied when every
                    // value is empty.
                    if (joinedText.Length > 0)
                        Clipboard.SetText(joinedText);
                    return;
                }

            }
            else if (e.KeyCode == Keys.Delete)
            {
                var selection = ((DataGridView)sender).SelectedCells;
                for (int i = 0, count = selection.Count; i < count; i++)
                {
                    // Rows cannot be deleted from this grid, so Delete blanks the selected cells
                    // instead.
                    selection[i].Value = DEFAULT_PHONE_NUMBER;
                }
            }
        }

        #endregion methods
    }
}
