/*
 * Shows and edits the operator code list of the current profile in a one-column grid, bound
 * through a BindingSource filtered to that profile's rows. SetDataBindings builds the filtered
 * source and hooks validation on the underlying table, so each change to the Code column is
 * checked by OperatorsList_ColumnChanging before it is stored. EndEdit later replaces every code
 * still marked in error with "0". The grid's KeyDown handler adds paste, copy and delete on
 * selected cells, and those edits reach the table through the same validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FM5XXXConfigurator.Configuration.ControlsEx;
using FM5XXXConfigurator.Configuration.Properties;

namespace FM5XXXConfigurator.Configuration.GSMControls
{
    public class OperatorListUserControl : ConfigurationPanelUserControl, IConfigurationControl
    {
        /// <summary>
        /// Value written when a code is rejected at EndEdit or a cell is cleared with Delete.
        /// </summary>
        private const string DEFAULT_OPERATOR_CODE = "0";
        /// <summary>
        /// Used both as the grid column's input limit and as the cut-off for pasted codes.
        /// </summary>
        private const int MAX_OPERATOR_CODE_LENGTH = 6;
        /// <summary>
        /// Matches an optional plus followed by digits; the handler compares the match length with
        /// the whole input so partial matches count as errors.
        /// </summary>
        private static readonly Regex OperatorCodeRegex = new Regex(@"(?<operatorCode>\+?\d+)");
        private BindingSource _operatorsListBindingSource = null;
        /// <summary>
        /// Only read inside OperatorsList_ColumnChanging, right after it is assigned.
        /// </summary>
        private Match _operatorCodeMatch;

        private IContainer components;
        private Label operatorListCaptionLabel;
        private ToolTip homeOperatorToolTip;
        private NumberedDataGridView operatorsNumberedDataGridView;
        private DataGridViewTextBoxColumn Code;

        #region -- Initialize --
        public OperatorListUserControl()
        {
            InitializeComponent();

            operatorsNumberedDataGridView.AutoGenerateColumns = false;
            // Replaces the limit of 8 set in InitializeComponent, so typed input is capped at 6
            // characters.
            Code.MaxInputLength = MAX_OPERATOR_CODE_LENGTH;
        }
        #endregion -- Initialize --

        #region -- Override --
        public override void EndEdit()
        {
            base.EndEdit();

            // Commits the open grid edit first so its value passes through validation before
            // errors are collected.
            operatorsNumberedDataGridView.EndEdit();
            if (_operatorsListBindingSource != null && _profile != null)
            {
                // Walks the whole table, not only the rows of the current profile. Writing "0"
                // goes through ColumnChanging again, where it is accepted.
                for (int i = 0, count = _profile.OperatorsList.Count; i < count; i++)
                {
                    if (_profile.OperatorsList[i].HasErrors)
                    {
                        _profile.OperatorsList[i]["Code"] = DEFAULT_OPERATOR_CODE;
                        _profile.OperatorsList[i].ClearErrors();
                    }
                }

                if (operatorsNumberedDataGridView.Rows.Count > 0)
                {
                    // Refreshes the error display of every visible row after the resets above.
                    operatorsNumberedDataGridView.UpdateRowErrorText(0, operatorsNumberedDataGridView.Rows.Count - 1);
                }

                _operatorsListBindingSource.EndEdit();
            }
        }

        protected override void SetDataBindings(int profileNumber)
        {
            base.SetDataBindings(profileNumber);

            // The filter keeps only rows whose ProfileNumber equals the current profile, so the
            // grid shows one profile's operators.
            _operatorsListBindingSource = new BindingSource(_profile.OperatorsList, string.Empty)
            {
                DataSource = _profile.OperatorsList,
                Filter = String.Format("ProfileNumber={0}", CurrentProfileNumber)
            };
            // Validation is attached to the table itself, so it also sees values set by the paste
            // and delete code below.
            _profile.OperatorsList.ColumnChanging += OperatorsList_ColumnChanging;
            operatorsNumberedDataGridView.DataSource = _operatorsListBindingSource;
        }

        protected override void ClearDataBindings()
        {
            base.ClearDataBindings();

            operatorsNumberedDataGridView.DataSource = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion -- Override --

        #region -- Events --
        private void operatorsNumberedDataGridView_KeyDown(object sender, KeyEventArgs e)
        // Implements copy paste a data table. Also implements delete action.
        {
            // Pastes the clipboard value into the data cells:
            if (e.KeyCode == Keys.V && e.Control)
            {
                // Empty lines are dropped, so a trailing line break adds no row.
                string[] pastedRows = Clipboard.GetText().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                // Sorting by row index makes the topmost selected cell the paste start, whatever
                // the selection order.
                List<DataGridViewTextBoxCell> selectedCells = ((DataGridView)sender).SelectedCells.Cast<DataGridViewTextBoxCell>().OrderBy(c => c.RowIndex).ToList();

                if (selectedCells.Count <= 0)
                    return;

                int rowsCount = this.operatorsNumberedDataGridView.Rows.Count;
                int firstRowIndex = selectedCells[0].RowIndex;
                // If we ask for more values, then we have in the table, then only fill what we already have.
                int maxIndex = firstRowIndex + pastedRows.Length <= rowsCount ? pastedRows.Length : rowsCount - firstRowIndex;

                // Rows whose text does not parse are skipped but still use up a grid row. With 5
                // rows, a start at row 3 and 4 pasted lines, 3 + 4 exceeds 5, so maxIndex is 2 and
                // only rows 3 and 4 are filled.
                for (int pastedRowIndex = 0, rowIndex = firstRowIndex; pastedRowIndex < maxIndex; pastedRowIndex++, rowIndex++)
                {
                    string[] pastedColumns = pastedRows[pastedRowIndex].Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);
                    if (pastedColumns.Length >= 1)
                    {
                        // Only the first tab-separated column is used, with spaces removed. "246
                        // 01" becomes "24601", and "12345678" is cut to "123456".
                        string strCode = pastedColumns[0].Replace(" ", string.Empty);
                        // Truncate very large numbers to MAX_OPERATOR_CODE_LENGTH digits:
                        if (strCode.Length > MAX_OPERATOR_CODE_LENGTH)
                        {
                            strCode = strCode.Substring(0, MAX_OPERATOR_CODE_LENGTH);
                        }
                        UInt32 operatorCode;
                        if (UInt32.TryParse(strCode, out operatorCode))
                        {
                            operatorsNumberedDataGridView.Rows[rowIndex].Cells["Code"].Value = strCode;
                            operatorsNumberedDataGridView.UpdateRowErrorText(rowIndex);
                            operatorsNumberedDataGridView.Rows[rowIndex].Cells["Code"].Selected = true;
                        }
                    }
                }
            }

            // Copyies the selected values from data cells into the clipboard:

            else if (e.KeyCode == Keys.C && e.Control)
            {
                DataGridViewSelectedCellCollection selectedCells = ((DataGridView)sender).SelectedCells;
                int cellsCount = selectedCells.Count;
                if (cellsCount > 0)
                {
                    string[] cellsValues = new string[cellsCount];
                    for (int i = 0; i < cellsCount; i++)
                    {
                        // Values are joined in the order of the selected-cell collection, which is
                        // not sorted by row.
                        cellsValues[i] = selectedCells[i].Value.ToString();
                    }
                    Clipboard.SetText(String.Join("\r\n", cellsValues));
                }
            }

            // Sets the cell with the value "0":

            else if (e.KeyCode == Keys.Delete)
            {
                DataGridViewSelectedCellCollection selectedCell = ((DataGridView)sender).SelectedCells;
                for (int i = 0, countSelectedCell = selectedCell.Count; i < countSelectedCell; i++)
                {
                    selectedCell[i].Value = DEFAULT_OPERATOR_CODE;
                }
            }
        }

        private void OperatorsList_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // Only the Code column is checked; other column changes pass untouched.
            if (e.Column.ColumnName.Equals("Code"))
            {
                string strOperatorCode = Convert.ToString(e.ProposedValue);
                UInt32 propVal;
                if (UInt32.TryParse(strOperatorCode, out propVal))
                {
                    // Numeric text is stored as a number, so "+123" is stored as 123.
                    e.ProposedValue = propVal;
                }

                _operatorCodeMatch = OperatorCodeRegex.Match(strOperatorCode);
                // An error is flagged for non-empty text with no digits, or when the digits cover
                // only part of it. For "26a01" the match is "26", length 2 against 5.
                if (!_operatorCodeMatch.Success && strOperatorCode.Length > 0
                    || _operatorCodeMatch.Success && _operatorCodeMatch.Groups["operatorCode"].Length != strOperatorCode.Length)
                {
                    e.Row.RowError = Resources.OperatorCodeOnlyNumbersAllowed;
                    e.Row.SetColumnError(e.Column, String.Format(Resources.OperatorCodeCannotBe_Format, e.ProposedValue));
                }
                else if (strOperatorCode.Length == 0)
                {
                    // Empty input is stored as zero rather than flagged.
                    e.ProposedValue = 0;
                }
                else
                {
                    // A valid value removes any earlier error on the row.
                    if (e.Row.HasErrors)
                        e.Row.ClearErrors();
                }
            }
        }
        #endregion -- Events --

        #region -- Designer --
        /// <summary>
        /// Designer layout: the grid cannot add, delete or resize rows, its single column binds to
        /// "Code", and KeyDown is wired to the clipboard handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OperatorListUserControl));
            this.operatorListCaptionLabel = new Label();
            this.homeOperatorToolTip = new ToolTip(this.components);
            this.operatorsNumberedDataGridView = new NumberedDataGridView();
            this.Code = new DataGridViewTextBoxColumn();
            this.mainGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.operatorsNumberedDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // mainGroupBox
            // 
            this.mainGroupBox.Controls.Add(this.operatorsNumberedDataGridView);
            this.mainGroupBox.Controls.Add(this.operatorListCaptionLabel);
            resources.ApplyResources(this.mainGroupBox, "mainGroupBox");
            // 
            // operatorListCaptionLabel
            // 
            resources.ApplyResources(this.operatorListCaptionLabel, "operatorListCaptionLabel");
            this.operatorListCaptionLabel.Name = "operatorListCaptionLabel";
            // 
            // operatorsNumberedDataGridView
            // 
            this.operatorsNumberedDataGridView.AllowUserToAddRows = false;
            this.operatorsNumberedDataGridView.AllowUserToDeleteRows = false;
            this.operatorsNumberedDataGridView.AllowUserToResizeColumns = false;
            this.operatorsNumberedDataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.operatorsNumberedDataGridView, "operatorsNumberedDataGridView");
            this.operatorsNumberedDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.operatorsNumberedDataGridView.Columns.AddRange(new DataGridViewColumn[] { this.Code });
            this.operatorsNumberedDataGridView.Name = "operatorsNumberedDataGridView";
            this.operatorsNumberedDataGridView.KeyDown += new KeyEventHandler(this.operatorsNumberedDataGridView_KeyDown);
            // 
            // Code
            // 
            this.Code.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Code.DataPropertyName = "Code";
            resources.ApplyResources(this.Code, "Code");
            this.Code.MaxInputLength = 8;
            this.Code.Name = "Code";
            this.Code.Resizable = DataGridViewTriState.False;
            this.Code.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // OperatorListUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "OperatorListUserControl";
            this.mainGroupBox.ResumeLayout(false);
            this.mainGroupBox.PerformLayout();
            ((ISupportInitialize)(this.operatorsNumberedDataGridView)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion -- Designer --
    }
}
