namespace FM5XXXConfigurator.Configuration
{
    partial class SmsUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel smsAccountTableLayoutPanel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox smsLoginTextBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox smsPasswordTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox smsSettingsComboBox;
        private System.Windows.Forms.Button smsWeekTimeButton;



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.label2 = new System.Windows.Forms.Label();
            this.smsAccountTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.smsSettingsComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.smsPasswordTextBox = new System.Windows.Forms.TextBox();
            this.smsLoginTextBox = new System.Windows.Forms.TextBox();
            this.smsWeekTimeButton = new System.Windows.Forms.Button();
            this.phoneNumbersNumberedDataGridView = new FM5XXXConfigurator.Configuration.ControlsEx.NumberedDataGridView();
            this.PhoneNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serverNumberLabel = new System.Windows.Forms.Label();
            this.mainGroupBox.SuspendLayout();
            this.smsAccountTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.phoneNumbersNumberedDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // mainGroupBox
            // 
            this.mainGroupBox.Controls.Add(this.serverNumberLabel);
            this.mainGroupBox.Controls.Add(this.phoneNumbersNumberedDataGridView);
            this.mainGroupBox.Controls.Add(this.label2);
            this.mainGroupBox.Controls.Add(this.smsWeekTimeButton);
            this.mainGroupBox.Controls.Add(this.smsAccountTableLayoutPanel);
            this.mainGroupBox.Size = new System.Drawing.Size(450, 429);
            this.mainGroupBox.Text = "SMS data sending Settings";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 133);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(136, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Authorized phone numbers:";
            // 
            // smsAccountTableLayoutPanel
            // 
            this.smsAccountTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.smsAccountTableLayoutPanel.ColumnCount = 2;
            this.smsAccountTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.smsAccountTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.smsAccountTableLayoutPanel.Controls.Add(this.smsSettingsComboBox, 1, 0);
            this.smsAccountTableLayoutPanel.Controls.Add(this.label1, 0, 0);
            this.smsAccountTableLayoutPanel.Controls.Add(this.label6, 0, 2);
            this.smsAccountTableLayoutPanel.Controls.Add(this.label5, 0, 1);
            this.smsAccountTableLayoutPanel.Controls.Add(this.smsPasswordTextBox, 1, 2);
            this.smsAccountTableLayoutPanel.Controls.Add(this.smsLoginTextBox, 1, 1);
            this.smsAccountTableLayoutPanel.Location = new System.Drawing.Point(18, 31);
            this.smsAccountTableLayoutPanel.Margin = new System.Windows.Forms.Padding(15, 15, 15, 15);
            this.smsAccountTableLayoutPanel.Name = "smsAccountTableLayoutPanel";
            this.smsAccountTableLayoutPanel.RowCount = 3;
            this.smsAccountTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.smsAccountTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.smsAccountTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.smsAccountTableLayoutPanel.Size = new System.Drawing.Size(257, 92);
            this.smsAccountTableLayoutPanel.TabIndex = 1;
            // 
            // smsSettingsComboBox
            // 
            this.smsSettingsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.smsSettingsComboBox.FormattingEnabled = true;
            this.smsSettingsComboBox.Location = new System.Drawing.Point(152, 5);
            this.smsSettingsComboBox.Name = "smsSettingsComboBox";
            this.smsSettingsComboBox.Size = new System.Drawing.Size(100, 21);
            this.smsSettingsComboBox.TabIndex = 0;
            this.smsSettingsComboBox.SelectedIndexChanged += new System.EventHandler(this.smsSettingsComboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "SMS data sending Settings";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(81, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "SMS password:";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "SMS login:";
            // 
            // smsPasswordTextBox
            // 
            this.smsPasswordTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.smsPasswordTextBox.Location = new System.Drawing.Point(152, 64);
            this.smsPasswordTextBox.MaxLength = 5;
            this.smsPasswordTextBox.Name = "smsPasswordTextBox";
            this.smsPasswordTextBox.PasswordChar = '*';
            this.smsPasswordTextBox.Size = new System.Drawing.Size(100, 20);
            this.smsPasswordTextBox.TabIndex = 2;
            this.smsPasswordTextBox.TextChanged += new System.EventHandler(this.smsPasswordTextBox_TextChanged);
            // 
            // smsLoginTextBox
            // 
            this.smsLoginTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.smsLoginTextBox.Location = new System.Drawing.Point(152, 34);
            this.smsLoginTextBox.MaxLength = 5;
            this.smsLoginTextBox.Name = "smsLoginTextBox";
            this.smsLoginTextBox.Size = new System.Drawing.Size(100, 20);
            this.smsLoginTextBox.TabIndex = 1;
            this.smsLoginTextBox.TextChanged += new System.EventHandler(this.smsLoginTextBox_TextChanged);
            // 
            // smsWeekTimeButton
            // 
            this.smsWeekTimeButton.Location = new System.Drawing.Point(293, 31);
            this.smsWeekTimeButton.Name = "smsWeekTimeButton";
            this.smsWeekTimeButton.Size = new System.Drawing.Size(100, 30);
            this.smsWeekTimeButton.TabIndex = 3;
            this.smsWeekTimeButton.Text = "SMS Week Time";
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
            this.phoneNumbersNumberedDataGridView.Location = new System.Drawing.Point(18, 149);
            this.phoneNumbersNumberedDataGridView.MultiSelect = false;
            this.phoneNumbersNumberedDataGridView.Name = "phoneNumbersNumberedDataGridView";
            this.phoneNumbersNumberedDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.phoneNumbersNumberedDataGridView.Size = new System.Drawing.Size(257, 264);
            this.phoneNumbersNumberedDataGridView.TabIndex = 2;
            this.phoneNumbersNumberedDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.numberedDataGridView_CellValidating);
            this.phoneNumbersNumberedDataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.phoneNumbersDataGridView_EditingControlShowing);
            this.phoneNumbersNumberedDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.phoneNumbersNumberedDataGridView_KeyDown);
            // 
            // PhoneNumber
            // 
            this.PhoneNumber.DataPropertyName = "AuthPhoneNum";
            this.PhoneNumber.HeaderText = "Phone number";
            this.PhoneNumber.MaxInputLength = 16;
            this.PhoneNumber.Name = "PhoneNumber";
            this.PhoneNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PhoneNumber.Width = 200;
            // 
            // serverNumberLabel
            // 
            this.serverNumberLabel.AutoSize = true;
            this.serverNumberLabel.Location = new System.Drawing.Point(281, 172);
            this.serverNumberLabel.Name = "serverNumberLabel";
            this.serverNumberLabel.Size = new System.Drawing.Size(118, 13);
            this.serverNumberLabel.TabIndex = 9;
            this.serverNumberLabel.Text = "(Server Phone Number)";
            // 
            // SmsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "SmsUserControl";
            this.Size = new System.Drawing.Size(450, 429);
            this.mainGroupBox.ResumeLayout(false);
            this.mainGroupBox.PerformLayout();
            this.smsAccountTableLayoutPanel.ResumeLayout(false);
            this.smsAccountTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.phoneNumbersNumberedDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ControlsEx.NumberedDataGridView phoneNumbersNumberedDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn PhoneNumber;
        private System.Windows.Forms.Label serverNumberLabel;
    }
}
