/*
 * Lets the user edit a grid of iButton IDs for one configuration profile, bound through a
 * BindingSource to the profile's IButtonList and filtered by profile number. Keys typed in the
 * cell editor are limited to hex digits and backspace, and letters are upper-cased. Validation
 * puts an error mark on rows whose value is not 16 hex characters. Empty cells become sixteen
 * zeros when the editor loses focus or editing ends. EndEdit and SelectProfile skip the binding
 * source until SetDataBindings has created it.
 */
using System;
using System.Windows.Forms;
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Configuration.ControlsEx;

namespace FM5XXXConfigurator.Configuration
{
    public partial class IButtonListUserControl : ConfigurationPanelUserControl, IConfigurationControl
    {
        public IButtonListUserControl()
        {
            InitializeComponent();

            // Keeps the grid to the designer's single column; otherwise the grid would add a
            // column for each property of the bound data.
            iButtonListNumberedDataGridView.AutoGenerateColumns = false;
        }

        void IConfigurationControl.EndEdit()
        {
            base.EndEdit();

            // Commits the grid's pending cell edit first, so the binding source's EndEdit then
            // pushes that value into the list.
            this.iButtonListNumberedDataGridView.EndEdit();
            if (this._iButtonListBindingSource != null)
            {
                this._iButtonListBindingSource.EndEdit();
            }
        }

        protected override void SetDataBindings(int profileNumber)
        {
            base.SetDataBindings(profileNumber);

            this._iButtonListBindingSource = new BindingSource(this._profile.IButtonList, string.Empty);
            this._iButtonListBindingSource.DataSource = this._profile.IButtonList;
            // Only rows whose ProfileNumber equals CurrentProfileNumber are shown; SelectProfile
            // later replaces this filter.
            this._iButtonListBindingSource.Filter = string.Format("ProfileNumber={0}", CurrentProfileNumber);

            this.iButtonListNumberedDataGridView.DataSource = this._iButtonListBindingSource;
        }

        protected override void ClearDataBindings()
        {
            base.ClearDataBindings();
            iButtonListNumberedDataGridView.DataSource = null;
        }

        private void iButtonListNumberedDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {

            // Clears the previous message so a corrected value loses its mark; e.Cancel is never
            // set, so an invalid value is marked but not blocked.
            this.iButtonListNumberedDataGridView.Rows[e.RowIndex].ErrorText = "";            

            string iButtonId = e.FormattedValue.ToString();

            // Lengths 2 through 15 get the length message; an empty or one-character value passes
            // this check.
            if (iButtonId.Length < 16 && iButtonId.Length > 1)
            {
              this.iButtonListNumberedDataGridView.Rows[e.RowIndex].ErrorText = "Entered ID must be 16 hex characters long";
            }


            // Runs after the length check, so a non-hex value replaces the length message with the
            // format message.
            if (!HexConverter.IsHex(iButtonId))
            {
                this.iButtonListNumberedDataGridView.Rows[e.RowIndex].ErrorText = "Entered ID does not match required format";
            }
        }

        private void iButtonListNumberedDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing text box, so the handlers are removed before they are
            // added again.
            var textBox = e.Control as TextBox;
            if (textBox != null)
            {
                textBox.KeyPress -= textBox_KeyPress;
                textBox.KeyPress += textBox_KeyPress;
                textBox.LostFocus -= textBox_LostFocus;
                textBox.LostFocus += textBox_LostFocus;
            }
        }

        private void textBox_LostFocus(object sender, EventArgs e) {

            var tb = (TextBox)sender;

            // An empty editor is filled with sixteen zeros when focus leaves it.
            if (tb.Text.Length < 1) {
             tb.Text = "0000000000000000";
            
            }
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 8 is backspace, let through so deletion still works; setting Handled drops any other
            // non-hex key.
            if (!HexConverter.IsHex(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }

            // Upper-cases letters before they reach the text box, so "a" appears as "A".
            if (Char.IsLetter(e.KeyChar))
            {
                e.KeyChar = Char.ToUpper(e.KeyChar);
            }
 
        }

        private void iButtonListNumberedDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Format errors are swallowed so a bad typed value leaves the grid usable; any other
            // exception is rethrown by the grid.
            if (e.Exception != null && !(e.Exception is FormatException))
            {
                e.ThrowException = true;
            }
        }

        public void SelectProfile(int profileNumber)
        {
            if (_iButtonListBindingSource != null)
            {
                // Does nothing until SetDataBindings has created the binding source.
                _iButtonListBindingSource.Filter = string.Format("ProfileNumber = {0}", profileNumber);
            }
        }

        private void iButtonListNumberedDataGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            DataGridView d = (DataGridView)sender;
            DataGridViewCell c = d.CurrentRow.Cells[0];
            // 3 is the Ctrl+C control character: the current row's first cell is copied as text.
            if (e.KeyChar == 3)
            {
                Clipboard.SetText(c.Value.ToString());
            }

            // 22 is Ctrl+V: clipboard text is written straight into the cell, so it does not pass
            // through the editor's key filter.
            if (e.KeyChar == 22) {
                c.Value = Clipboard.GetText() ;
            }
        }

        private void iButtonListNumberedDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            DataGridViewCell c = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];

            // An empty value becomes sixteen zeros, then the value is upper-cased, which also
            // covers pasted lowercase text.
            if (c.Value.ToString().Length < 1) {

                c.Value = "0000000000000000";
            }

            c.Value = c.Value.ToString().ToUpper();
        }
    }
}
