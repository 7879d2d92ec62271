/*
 * Shows and edits a profile's preferred operator codes in a grid bound to the profile's
 * OperatorsList, filtered by profile number. A ColumnChanging handler on the list checks each
 * proposed Code, stores a parsed number where possible and sets row errors otherwise. EndEdit
 * resets rows that still carry errors to the default code "0" before committing. Ctrl+V, Ctrl+C
 * and Delete in the grid paste, copy and reset codes. The home operator text box accepts only
 * digits and backspace.
 */
using FM5XXXConfigurator.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FM5XXXConfigurator.Configuration
{
    public partial class OperatorListUserControl : ConfigurationPanelUserControl, IConfigurationControl
    {
        private const string DEFAULT_OPERATOR_CODE = "0";
        private const int MAX_OPERATOR_CODE_LENGTH = 8;

        /// <summary>
        /// Not anchored: Match finds the first run of an optional "+" and digits, so the handler
        /// compares its length with the whole value.
        /// </summary>
        private static readonly Regex OperatorCodeRegex = new Regex(@"(?<operatorCode>\+?\d+)");
        private BindingSource _operatorsListBindingSource;
        /// <summary>
        /// Written and read only inside OperatorsList_ColumnChanging.
        /// </summary>
        private Match _operatorCodeMatch;

        public OperatorListUserControl()
        {
            InitializeComponent();

            operatorsNumberedDataGridView.AutoGenerateColumns = false;

            // Replaces the designer's limit of 6, so the tooltip below reads "Max 8 symbols".
            HomeOperatorCodeTextBox.MaxLength = MAX_OPERATOR_CODE_LENGTH;
            HomeOperatorCodeTextBox.KeyPress += HomeOperatorCodeTextBox_KeyPress;
            homeOperatorToolTip.SetToolTip(homeOperatorLabel, string.Format("Max {0} symbols", HomeOperatorCodeTextBox.MaxLength));
        }

        private void HomeOperatorCodeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar))
            {
                // Backspace is let through; every other non-digit key is dropped.
                if (e.KeyChar == 8 /* BS */)
                {
                    return;
                }
                e.Handled = true;
            }
        }

        public override void EndEdit()
        {
            base.EndEdit();

            operatorsNumberedDataGridView.EndEdit();

            if (_operatorsListBindingSource != null && _profile != null)
            {
                // Walks every row of OperatorsList, including rows of other profiles hidden by the
                // filter.
                for (int i = 0, count = this._profile.OperatorsList.Count; i < count; i++)
                {
                    if (this._profile.OperatorsList[i].HasErrors)
                    {
                        // Writing "0" passes through OperatorsList_ColumnChanging as a valid code;
                        // errors are then cleared explicitly.
                        this._profile.OperatorsList[i]["Code"] = DEFAULT_OPERATOR_CODE;
                        this._profile.OperatorsList[i].ClearErrors();
                    }
                }

                if (this.operatorsNumberedDataGridView.Rows.Count > 0)
                {
                    // Refreshes error text for rows 0 through the last grid row after the resets
                    // above.
                    this.operatorsNumberedDataGridView.UpdateRowErrorText(0, this.operatorsNumberedDataGridView.Rows.Count - 1);
                }

                _operatorsListBindingSource.EndEdit();
            }
        }

        protected override void SetDataBindings(int profileNumber)
        {
            base.SetDataBindings(profileNumber);
            _operatorsListBindingSource = new BindingSource(_profile.OperatorsList, string.Empty)
            {
                DataSource = _profile.OperatorsList,
                Filter = string.Format("ProfileNumber={0}", CurrentProfileNumber)
            };
            // The handler is subscribed on each call, after the binding source is created.
            _profile.OperatorsList.ColumnChanging += OperatorsList_ColumnChanging;
            operatorsNumberedDataGridView.DataSource = _operatorsListBindingSource;
        }

        protected override void ClearDataBindings() 
        {
            base.ClearDataBindings();
            HomeOperatorCodeTextBox.DataBindings.Clear();
            operatorsNumberedDataGridView.DataSource = null;
        }

        private void operatorsNumberedDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.V && e.Control)
            {
                // paste
                var toPaste = Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                // Cells are sorted by row so pasting starts at the topmost selected row.
                List<DataGridViewTextBoxCell> selected = ((DataGridView)sender).SelectedCells
                    .Cast<DataGridViewTextBoxCell>()
                    .OrderBy(c => c.RowIndex)
                    .ToList();
                if (selected.Count > 0)
                {
                    int gridRowCount = operatorsNumberedDataGridView.Rows.Count;

                    int first = selected[0].RowIndex;
                    // Clamps the paste to the grid's end: with 10 rows, first = 8 and 5 clipboard
                    // lines, 8 + 5 > 10, so only 2 lines are pasted.
                    int rowsCount = first + toPaste.Length <= gridRowCount ? toPaste.Length : gridRowCount - first;

                    for (int p = 0, r = first; p < rowsCount; p++, r++)
                    {
                        // Only the first tab-separated field of each clipboard line is used, as
                        // when copying from a spreadsheet.
                        var toPasteRowSplitted = toPaste[p].Split(new[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);
                        if (toPasteRowSplitted.Length >= 1)
                        {
                            string toPasteRow = toPasteRowSplitted[0];
                            toPasteRow = toPasteRow.Replace(" ", string.Empty);
                            if (toPasteRow.Length > MAX_OPERATOR_CODE_LENGTH)
                            {
                                // For example, "123456789" becomes "12345678".
                                toPasteRow = toPasteRow.Substring(0, MAX_OPERATOR_CODE_LENGTH);
                            }
                            uint v;
                            // A line that does not parse as uint is skipped, but r still advances,
                            // so that row keeps its old value.
                            if (uint.TryParse(toPasteRow, out v))
                            {
                                operatorsNumberedDataGridView.Rows[r].Cells["Code"].Value = toPasteRow;
                                operatorsNumberedDataGridView.UpdateRowErrorText(r);
                                operatorsNumberedDataGridView.Rows[r].Cells["Code"].Selected = true;
                            }
                        }
                    }

                    // Returns only when some cell was selected; with no selection the key is left
                    // for the grid.
                    return;
                }
            }
            else if (e.KeyCode == Keys.C && e.Control)
            {
                // copy
                var selectedCells = ((DataGridView)sender).SelectedCells;
                int count = selectedCells.Count;
                if (count > 0)
                {
                    string[] values = new string[count];

                    for (int i = 0; i < count; i++)
                    {
                        values[i] = selectedCells[i].Value.ToString();
                    }

                    // Values are joined in the order of the SelectedCells collection, one per
                    // line.
                    string copyingValue = string.Join("\r\n", values);
                    Clipboard.SetText(copyingValue);

                    return;
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // delete
                var selectedCells = ((DataGridView)sender).SelectedCells;
                for (int i = 0, count = selectedCells.Count; i < count; i++)
                {
                    // Delete sets each selected cell back to the default code rather than removing
                    // the row.
                    selectedCells[i].Value = DEFAULT_OPERATOR_CODE;
                }
            }
        }

        private void OperatorsList_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName.Equals("Code"))
            {
                var value = Convert.ToString(e.ProposedValue);
                uint result;
                if (uint.TryParse(value, out result))
                {
                    // A parseable value is stored as a uint: "+5" passes uint.TryParse and becomes
                    // 5.
                    e.ProposedValue = result;
                }
                _operatorCodeMatch = OperatorCodeRegex.Match(value);
                // Marks an error when nothing matches a non-empty value, or when the match is
                // shorter than the value: for "12a" the match "12" has length 2 against 3.
                if (!_operatorCodeMatch.Success && value.Length > 0
                    || (_operatorCodeMatch.Success && _operatorCodeMatch.Groups["operatorCode"].Length != value.Length))
                {
                    e.Row.RowError = "This is not a operator code, only numbers allowed";
                    e.Row.SetColumnError(e.Column, "Operator code cannot be " + e.ProposedValue);
                }
                else if (value.Length == 0)
                {
                    // An empty value is stored as 0.
                    e.ProposedValue = 0;
                }
                else if (e.Row.HasErrors)
                {
                    // A valid value clears errors left on the row by an earlier bad value.
                    e.Row.ClearErrors();
                }
            }
        }
    }
}
