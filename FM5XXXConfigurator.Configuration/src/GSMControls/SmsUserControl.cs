/*
 * Shows and edits one device profile's SMS settings (login, password, sending flag) and its list
 * of authorized phone numbers. SetDataBindings puts two BindingSources over the profile's Sms and
 * Securnum tables, filtered by profile number. SelectProfile later only changes those filters,
 * ClearDataBindings detaches the controls, and EndEdit commits pending edits. Text edits are
 * filtered or checked as they are typed. The phone grid gets its own paste, copy and clear keys,
 * and the week-time button edits the profile's row in the SSMSWTime table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FM5XXXConfigurator.Configuration.ControlsEx;
using FM5XXXConfigurator.Configuration.Extensions;

namespace FM5XXXConfigurator.Configuration.GSMControls
{
    public class SmsUserControl : ConfigurationPanelUserControl, IConfigurationControl
    {
        /// <summary>
        /// Value that the Delete key handler writes into every selected phone cell.
        /// </summary>
        private const string DefaultPhoneNumber = "";
        /// <summary>
        /// Upper limit on a pasted phone number, matching the PhoneNumber column's MaxInputLength;
        /// a 20-character pasted value keeps only its first 16 characters.
        /// </summary>
        private const int DefaultPhoneNumberLength = 16;

        /// <summary>
        /// Items for the sending combo box, pairing display text with the byte bound to SmsEnable;
        /// CheckStatus turns that byte into a flag, with 0 giving false and 1 giving true.
        /// </summary>
        private static readonly KeyValuePair<string, byte>[] SmsSettings =
        {
            new KeyValuePair<string, byte>(Properties.Resources.Disable, 0),
            new KeyValuePair<string, byte>(Properties.Resources.Enable, 1)
        };

        /// <summary>
        /// Stays null until SetDataBindings runs, which is why EndEdit and SelectProfile check it
        /// before use.
        /// </summary>
        private BindingSource _smsBindingSource;

        /// <summary>
        /// Serves as the phone grid's data source, so the grid shows only Securnum rows that pass
        /// the current profile filter.
        /// </summary>
        private BindingSource _secureNumBindingSource;

        private IContainer components;
        private Label authorizedNumbersCaptionLabel;
        private TableLayoutPanel smsAccountTableLayoutPanel;
        private Label smsLoginCaptionLabel;
        private TextBox smsLoginTextBox;
        private Label smsPasswordCaptionLabel;
        private TextBox smsPasswordTextBox;
        private Label smsSendingCaptionLabel;
        private ComboBox smsSendingComboBox;
        private Button smsWeekTimeButton;
        private NumberedDataGridView phoneNumbersNumberedDataGridView;
        private DataGridViewTextBoxColumn PhoneNumber;
        private Label serverNumberCaptionLabel;

        public SmsUserControl()
        {
            InitializeComponent();

            // With generation off, only the designer's PhoneNumber column, bound to AuthPhoneNum,
            // appears. This must come after InitializeComponent, which creates the grid.
            phoneNumbersNumberedDataGridView.AutoGenerateColumns = false;

            // sms settings
            smsSendingComboBox.Initialize(SmsSettings);
        }

        #region UI

        public override void EndEdit()
        {
            base.EndEdit();

            // The grid is committed before the binding sources, so a cell still being edited
            // reaches its row before the sources' EndEdit runs.
            phoneNumbersNumberedDataGridView.EndEdit();

            if (_smsBindingSource != null)
            {
                _smsBindingSource.EndEdit();
            }

            if (_secureNumBindingSource != null)
            {
                _secureNumBindingSource.EndEdit();
            }
        }

        protected override void SetDataBindings(int profileNumber)
        {
            base.SetDataBindings(profileNumber);

            // sms
            _smsBindingSource = new BindingSource
            {
                DataSource = _profile.Sms,
                Filter = string.Format("ProfileNumber={0}", CurrentProfileNumber)
            };

            smsLoginTextBox.DataBindings.Add("Text", _smsBindingSource, "SmsLogin");
            // Index 0 is the binding just added only while the collection was empty before;
            // ClearDataBindings empties it. OnPropertyChanged writes each keystroke to the row at
            // once instead of waiting for validation.
            smsLoginTextBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            smsPasswordTextBox.DataBindings.Add("Text", _smsBindingSource, "SmsPassword");
            smsPasswordTextBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            smsSendingComboBox.DataBindings.Add("SelectedValue", _smsBindingSource, "SmsEnable");
            smsSendingComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // server number
            _secureNumBindingSource = new BindingSource
            {
                DataSource = _profile.Securnum,
                Filter = string.Format("ProfileNumber={0}", CurrentProfileNumber)
            };

            // authorized numbers
            phoneNumbersNumberedDataGridView.DataSource = _secureNumBindingSource;
        }

        protected override void ClearDataBindings()
        {
            base.ClearDataBindings();

            smsLoginTextBox.DataBindings.Clear();
            smsPasswordTextBox.DataBindings.Clear();
            phoneNumbersNumberedDataGridView.DataSource = null;
            smsSendingComboBox.DataBindings.Clear();
        }
        
        private void CheckStatus()
        {
            // SelectedValue holds a boxed byte from SmsSettings, so it must be unboxed as byte
            // before conversion.
            bool isSmsAllowed = Convert.ToBoolean((byte)smsSendingComboBox.SelectedValue);

            // The chained assignment gives both controls the same flag: a value of 1 shows the
            // label and enables the button.
            serverNumberCaptionLabel.Visible =
            smsWeekTimeButton.Enabled = isSmsAllowed;
        }

        /// <summary>
        /// Removes every character with code 128 or above and every comma, and moves the caret back
        /// once for each removed character, clamped at 0. For example, "ab,c" with the caret at 4
        /// becomes "abc" with the caret at 3. The nested TextChanged caused by assigning Text finds
        /// nothing left to remove.
        /// </summary>
        private void ValidateTextBox(TextBox textBox)
        {
            int pos = textBox.SelectionStart;

            string str = textBox.Text;

            StringBuilder sb = new StringBuilder();

            foreach (char c in str)
            {
                if ((c < 128) && (c != ','))
                    sb.Append(c);
                else
                    pos--;
            }
            textBox.Text = sb.ToString();
            textBox.SelectionStart = Math.Max(pos, 0);
        }

        // Trying to validate cell (does not recommended!)
        private void numberedDataGridView_CellValidating(object sender,
            DataGridViewCellValidatingEventArgs e)
        {
            // An empty cell is accepted. Unparsable text only gets row error text; e.Cancel is
            // never set, so the edit still commits.
            phoneNumbersNumberedDataGridView.Rows[e.RowIndex].ErrorText = string.Empty;

            // Validate empty
            if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
            {
                phoneNumbersNumberedDataGridView.Rows[e.RowIndex].ErrorText = string.Empty;
                return;
            }

            // Validate phone number
            ulong phoneNumberValue;
            if (!ulong.TryParse(e.FormattedValue.ToString(), out phoneNumberValue))
            {
                phoneNumbersNumberedDataGridView.Rows[e.RowIndex].ErrorText =
                    Properties.Resources.EneteredValueDoesNotMatchRequiredFormat;
            }
        }

        private void phoneNumbersDataGridView_EditingControlShowing(object sender,
            DataGridViewEditingControlShowingEventArgs e)
        {
            // The handler is attached to the editing TextBox only for the PhoneNumber column, so
            // every keystroke in that column runs the validation below.
            if (phoneNumbersNumberedDataGridView.CurrentCell.OwningColumn.Name == "PhoneNumber")
            {
                // Validate Key pressing
                var txt = e.Control as TextBox;
                if (txt != null)
                    txt.TextChanged += new EventHandler(phoneNumbersDgvCellTextBox_TextChanged);
            }
        }

        private void phoneNumbersDgvCellTextBox_TextChanged(object sender, EventArgs e)
        {
            // Get current cell value
            var cellTextBox = (TextBox)sender;

            int rowIndex = phoneNumbersNumberedDataGridView.CurrentCell.RowIndex;

            string cellText = cellTextBox.Text;
            // The text is passed by ref, so the validation can return a trimmed value, which is
            // then written back into the editor.
            phoneNumbersNumberedDataGridView_ValidateCell(ref cellText, rowIndex);

            cellTextBox.Text = cellText;
        }

        private void phoneNumbersNumberedDataGridView_ValidateCell(ref string cellText, int rowIndex)
        {
            phoneNumbersNumberedDataGridView.Rows[rowIndex].ErrorText = string.Empty;

            // Validate empty
            if (string.IsNullOrEmpty(cellText))
            {
                phoneNumbersNumberedDataGridView.Rows[rowIndex].ErrorText = string.Empty;
                return;
            }

            // Validate phone number
            ulong phoneNumberValue;
            // ulong.TryParse accepts leading and trailing white space, so " 123 " parses and is
            // then trimmed to "123". Spaces between digits make the parse fail and set the row
            // error instead.
            if (!ulong.TryParse(cellText, out phoneNumberValue))
            {
                phoneNumbersNumberedDataGridView.Rows[rowIndex].ErrorText =
                    Properties.Resources.EneteredValueDoesNotMatchRequiredFormat;
            }
            else
            {
                // Remove all spaces
                cellText = cellText.Trim();
            }
        }

        private void smsSettingsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckStatus();
        }

        private void smsWeekTimeButton_Click(object sender, EventArgs e)
        {
            // Profile numbers start at 1 and table rows start at 0, so profile 1 reads and writes
            // row 0. The control is assumed to sit two levels below a ProfileSelector.
            int profileNumber = ((ProfileSelector)Parent.Parent).CurrentProfileNumber - 1;

            string weekTime = (string)_profile.SSMSWTime.Rows[profileNumber]["WeekTime"];

            using (var weekTimeForm = new WeekTimeForm(weekTime, Properties.Resources.SmsWeekTimeSettings))
            {
                weekTimeForm.ShowDialog();

                // Only OK writes the dialog's string back to the row; Cancel or any other result
                // leaves it unchanged.
                switch (weekTimeForm.DialogResult)
                {
                    case DialogResult.OK:
                        _profile.SSMSWTime.Rows[profileNumber]["WeekTime"] = weekTimeForm.WeekTimeString;
                        break;
                    case DialogResult.Cancel:
                        break;
                }
            }
        }

        #endregion

        #region controls events

        /// <summary>
        /// Validate controls
        /// </summary>
        private void smsLoginTextBox_TextChanged(object sender, EventArgs e)
        {
            ValidateTextBox(sender as TextBox);
        }

        /// <summary>
        /// Validate controls
        /// </summary>
        private void smsPasswordTextBox_TextChanged(object sender, EventArgs e)
        {
            ValidateTextBox(sender as TextBox);
        }

        #endregion

        #region IConfigurationControl

        /// <summary>
        /// This only changes the filters, so it has no effect before SetDataBindings has created
        /// both sources.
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
                    // Clipboard lines are split on CRLF, and empty lines are dropped before they
                    // are counted.
                    var clipboard = Clipboard.GetText().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                    var selection = ((DataGridView)sender).SelectedCells.Cast<DataGridViewTextBoxCell>()
                        .OrderBy(c => c.RowIndex).ToList();

                    if (selection.Count > 0)
                    {
                        int maxRow = phoneNumbersNumberedDataGridView.Rows.Count;

                        int firstRowIndex = selection[0].RowIndex;

                        // The count is capped so pasting never runs past the last row. For
                        // example, with 5 rows, the selection at row 3 and 4 clipboard lines,
                        // count is 5 - 3 = 2, so only rows 3 and 4 are filled.
                        int count = firstRowIndex + clipboard.Length <= maxRow ? clipboard.Length : maxRow - firstRowIndex;

                        // populate cells
                        for (int i = 0, dgvRowIndex = firstRowIndex; i < count; i++, dgvRowIndex++)
                        {
                            // Only the first non-empty tab-separated field of each line is used.
                            // Spaces are stripped from it and it is cut to
                            // DefaultPhoneNumberLength before being written to column 0.
                            var values = clipboard[i].Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);
                            if (values.Length >= 1)
                            {
                                string value = values[0].Replace(" ", string.Empty);

                                if (value.Length > DefaultPhoneNumberLength)
                                    value = value.Substring(0, DefaultPhoneNumberLength);

                                phoneNumbersNumberedDataGridView.Rows[dgvRowIndex].Cells[0].Value = value;
                                // Row error text is refreshed right away because setting Value
                                // directly does not go through the editing-control validation.
                                phoneNumbersNumberedDataGridView.UpdateRowErrorText(dgvRowIndex);
                                phoneNumbersNumberedDataGridView.Rows[dgvRowIndex].Cells[0].Selected = true;
                            }
                        }

                        return;
                    }
                }
                else if (e.KeyCode == Keys.C && e.Control)
                {
                    var selectedCells = ((DataGridView)sender).SelectedCells;
                    int count = selectedCells.Count;

                    if (count > 0)
                    {
                        var clipboardLines = new string[count];
                        
                        // copy from cells
                        for (int i = 0; i < count; i++)
                        {
                            clipboardLines[i] = selectedCells[i].Value.ToString();
                        }

                        string joinedText = string.Join("\r\n", clipboardLines);
                        // Clipboard.SetText rejects an empty string, so an all-empty selection
                        // leaves the clipboard unchanged.
                        if (joinedText.Length > 0)
                            Clipboard.SetText(joinedText);

                        return;
                    }
                }

                else if (e.KeyCode == Keys.Delete)
                {
                    var selectedCells = ((DataGridView)sender).SelectedCells;
                    int count = selectedCells.Count;

                    // clear cells
                    for (int i = 0; i < count; i++)
                    {
                        // Assigning Value here bypasses CellValidating, and e.Handled is not set,
                        // so the grid still receives the key.
                        selectedCells[i].Value = DefaultPhoneNumber;
                    }
                }
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose rather than from a
            // finalizer, and only if it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmsUserControl));
            this.authorizedNumbersCaptionLabel = new System.Windows.Forms.Label();
            this.smsAccountTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.smsSendingComboBox = new System.Windows.Forms.ComboBox();
            this.smsSendingCaptionLabel = new System.Windows.Forms.Label();
            this.smsPasswordCaptionLabel = new System.Windows.Forms.Label();
            this.smsLoginCaptionLabel = new System.Windows.Forms.Label();
            this.smsPasswordTextBox = new System.Windows.Forms.TextBox();
            this.smsLoginTextBox = new System.Windows.Forms.TextBox();
            this.smsWeekTimeButton = new System.Windows.Forms.Button();
            this.phoneNumbersNumberedDataGridView = new FM5XXXConfigurator.Configuration.ControlsEx.NumberedDataGridView();
            this.PhoneNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serverNumberCaptionLabel = new System.Windows.Forms.Label();
            this.mainGroupBox.SuspendLayout();
            this.smsAccountTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.phoneNumbersNumberedDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // mainGroupBox
            // 
            this.mainGroupBox.Controls.Add(this.serverNumberCaptionLabel);
            this.mainGroupBox.Controls.Add(this.phoneNumbersNumberedDataGridView);
            this.mainGroupBox.Controls.Add(this.authorizedNumbersCaptionLabel);
            this.mainGroupBox.Controls.Add(this.smsWeekTimeButton);
            this.mainGroupBox.Controls.Add(this.smsAccountTableLayoutPanel);
            resources.ApplyResources(this.mainGroupBox, "mainGroupBox");
            // 
            // authorizedNumbersCaptionLabel
            // 
            resources.ApplyResources(this.authorizedNumbersCaptionLabel, "authorizedNumbersCaptionLabel");
            this.authorizedNumbersCaptionLabel.Name = "authorizedNumbersCaptionLabel";
            // 
            // smsAccountTableLayoutPanel
            // 
            resources.ApplyResources(this.smsAccountTableLayoutPanel, "smsAccountTableLayoutPanel");
            this.smsAccountTableLayoutPanel.Controls.Add(this.smsSendingComboBox, 1, 0);
            this.smsAccountTableLayoutPanel.Controls.Add(this.smsSendingCaptionLabel, 0, 0);
            this.smsAccountTableLayoutPanel.Controls.Add(this.smsPasswordCaptionLabel, 0, 2);
            this.smsAccountTableLayoutPanel.Controls.Add(this.smsLoginCaptionLabel, 0, 1);
            this.smsAccountTableLayoutPanel.Controls.Add(this.smsPasswordTextBox, 1, 2);
            this.smsAccountTableLayoutPanel.Controls.Add(this.smsLoginTextBox, 1, 1);
            this.smsAccountTableLayoutPanel.Name = "smsAccountTableLayoutPanel";
            // 
            // smsSendingComboBox
            // 
            this.smsSendingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.smsSendingComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.smsSendingComboBox, "smsSendingComboBox");
            this.smsSendingComboBox.Name = "smsSendingComboBox";
            this.smsSendingComboBox.SelectedIndexChanged += new System.EventHandler(this.smsSettingsComboBox_SelectedIndexChanged);
            // 
            // smsSendingCaptionLabel
            // 
            resources.ApplyResources(this.smsSendingCaptionLabel, "smsSendingCaptionLabel");
            this.smsSendingCaptionLabel.Name = "smsSendingCaptionLabel";
            // 
            // smsPasswordCaptionLabel
            // 
            resources.ApplyResources(this.smsPasswordCaptionLabel, "smsPasswordCaptionLabel");
            this.smsPasswordCaptionLabel.Name = "smsPasswordCaptionLabel";
            // 
            // smsLoginCaptionLabel
            // 
            resources.ApplyResources(this.smsLoginCaptionLabel, "smsLoginCaptionLabel");
            this.smsLoginCaptionLabel.Name = "smsLoginCaptionLabel";
            // 
            // smsPasswordTextBox
            // 
            resources.ApplyResources(this.smsPasswordTextBox, "smsPasswordTextBox");
            this.smsPasswordTextBox.Name = "smsPasswordTextBox";
            this.smsPasswordTextBox.TextChanged += new System.EventHandler(this.smsPasswordTextBox_TextChanged);
            // 
            // smsLoginTextBox
            // 
            resources.ApplyResources(this.smsLoginTextBox, "smsLoginTextBox");
            this.smsLoginTextBox.Name = "smsLoginTextBox";
            this.smsLoginTextBox.TextChanged += new System.EventHandler(this.smsLoginTextBox_TextChanged);
            // 
            // smsWeekTimeButton
            // 
            resources.ApplyResources(this.smsWeekTimeButton, "smsWeekTimeButton");
            this.smsWeekTimeButton.Name = "smsWeekTimeButton";
            this.smsWeekTimeButton.UseVisualStyleBackColor = true;
            this.smsWeekTimeButton.Click += new System.EventHandler(this.smsWeekTimeButton_Click);
            // 
            // phoneNumbersNumberedDataGridView
            // 
            this.phoneNumbersNumberedDataGridView.AllowUserToAddRows = false;
            this.phoneNumbersNumberedDataGridView.AllowUserToDeleteRows = false;
            this.phoneNumbersNumberedDataGridView.AllowUserToResizeColumns = false;
            this.phoneNumbersNumberedDataGridView.AllowUserToResizeRows = false;
            this.phoneNumbersNumberedDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.phoneNumbersNumberedDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PhoneNumber});
            resources.ApplyResources(this.phoneNumbersNumberedDataGridView, "phoneNumbersNumberedDataGridView");
            this.phoneNumbersNumberedDataGridView.MultiSelect = false;
            this.phoneNumbersNumberedDataGridView.Name = "phoneNumbersNumberedDataGridView";
            this.phoneNumbersNumberedDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.numberedDataGridView_CellValidating);
            this.phoneNumbersNumberedDataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.phoneNumbersDataGridView_EditingControlShowing);
            this.phoneNumbersNumberedDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.phoneNumbersNumberedDataGridView_KeyDown);
            // 
            // PhoneNumber
            // 
            this.PhoneNumber.DataPropertyName = "AuthPhoneNum";
            resources.ApplyResources(this.PhoneNumber, "PhoneNumber");
            this.PhoneNumber.MaxInputLength = 16;
            this.PhoneNumber.Name = "PhoneNumber";
            this.PhoneNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // serverNumberCaptionLabel
            // 
            resources.ApplyResources(this.serverNumberCaptionLabel, "serverNumberCaptionLabel");
            this.serverNumberCaptionLabel.Name = "serverNumberCaptionLabel";
            // 
            // SmsUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "SmsUserControl";
            this.mainGroupBox.ResumeLayout(false);
            this.mainGroupBox.PerformLayout();
            this.smsAccountTableLayoutPanel.ResumeLayout(false);
            this.smsAccountTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.phoneNumbersNumberedDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
