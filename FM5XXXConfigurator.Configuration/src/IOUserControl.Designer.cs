namespace FM5XXXConfigurator.Configuration
{
    partial class IOUserControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.paramsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lowLevelNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.priorityLabel = new System.Windows.Forms.Label();
            this.priorityComboBox = new System.Windows.Forms.ComboBox();
            this.highLevelLabel = new System.Windows.Forms.Label();
            this.highLevelNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.lowLevelLabel = new System.Windows.Forms.Label();
            this.generateEventLabel = new System.Windows.Forms.Label();
            this.eventsComboBox = new System.Windows.Forms.ComboBox();
            this.averagingConstantLabel = new System.Windows.Forms.Label();
            this.avgNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.propertyInputTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.enableComboBox = new System.Windows.Forms.ComboBox();
            this.propertyInputLabel = new System.Windows.Forms.Label();
            this.ioPropertyComboBox = new System.Windows.Forms.ComboBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.levelErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.operandErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.avBytesTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.bytesAvailableTextBox = new System.Windows.Forms.TextBox();
            this.bytesAvailableLabel = new System.Windows.Forms.Label();
            this.lowRangeErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.highRangeErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.mainGroupBox.SuspendLayout();
            this.paramsTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowLevelNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.highLevelNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.avgNumericUpDown)).BeginInit();
            this.propertyInputTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.levelErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operandErrorProvider)).BeginInit();
            this.avBytesTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowRangeErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.highRangeErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // mainGroupBox
            // 
            this.mainGroupBox.AutoSize = true;
            this.mainGroupBox.Controls.Add(this.avBytesTableLayoutPanel);
            this.mainGroupBox.Controls.Add(this.propertyInputTableLayoutPanel);
            this.mainGroupBox.Controls.Add(this.paramsTableLayoutPanel);
            this.mainGroupBox.Size = new System.Drawing.Size(865, 427);
            this.mainGroupBox.Text = "I/O";
            this.mainGroupBox.VisibleChanged += new System.EventHandler(this.mainGroupBox_VisibleChanged);
            // 
            // paramsTableLayoutPanel
            // 
            this.paramsTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.paramsTableLayoutPanel.ColumnCount = 2;
            this.paramsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.paramsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.paramsTableLayoutPanel.Controls.Add(this.lowLevelNumericUpDown, 1, 2);
            this.paramsTableLayoutPanel.Controls.Add(this.priorityLabel, 0, 0);
            this.paramsTableLayoutPanel.Controls.Add(this.priorityComboBox, 1, 0);
            this.paramsTableLayoutPanel.Controls.Add(this.highLevelLabel, 0, 1);
            this.paramsTableLayoutPanel.Controls.Add(this.highLevelNumericUpDown, 1, 1);
            this.paramsTableLayoutPanel.Controls.Add(this.lowLevelLabel, 0, 2);
            this.paramsTableLayoutPanel.Controls.Add(this.generateEventLabel, 0, 3);
            this.paramsTableLayoutPanel.Controls.Add(this.eventsComboBox, 1, 3);
            this.paramsTableLayoutPanel.Controls.Add(this.averagingConstantLabel, 0, 4);
            this.paramsTableLayoutPanel.Controls.Add(this.avgNumericUpDown, 1, 4);
            this.paramsTableLayoutPanel.Location = new System.Drawing.Point(80, 56);
            this.paramsTableLayoutPanel.Name = "paramsTableLayoutPanel";
            this.paramsTableLayoutPanel.RowCount = 5;
            this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.paramsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.paramsTableLayoutPanel.Size = new System.Drawing.Size(314, 143);
            this.paramsTableLayoutPanel.TabIndex = 3;
            // 
            // lowLevelNumericUpDown
            // 
            this.lowLevelNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lowLevelNumericUpDown.Location = new System.Drawing.Point(157, 62);
            this.lowLevelNumericUpDown.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.lowLevelNumericUpDown.Name = "lowLevelNumericUpDown";
            this.lowLevelNumericUpDown.Size = new System.Drawing.Size(126, 20);
            this.lowLevelNumericUpDown.TabIndex = 3;
            this.lowLevelNumericUpDown.Enter += new System.EventHandler(this.lowLevelNumericUpDown_Enter);
            this.lowLevelNumericUpDown.Leave += new System.EventHandler(this.lowLevelNumericUpDown_Leave);
            // 
            // priorityLabel
            // 
            this.priorityLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.priorityLabel.AutoSize = true;
            this.priorityLabel.Location = new System.Drawing.Point(5, 9);
            this.priorityLabel.Name = "priorityLabel";
            this.priorityLabel.Size = new System.Drawing.Size(41, 13);
            this.priorityLabel.TabIndex = 0;
            this.priorityLabel.Text = "Priority:";
            // 
            // priorityComboBox
            // 
            this.priorityComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.priorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.priorityComboBox.FormattingEnabled = true;
            this.priorityComboBox.Location = new System.Drawing.Point(157, 5);
            this.priorityComboBox.Name = "priorityComboBox";
            this.priorityComboBox.Size = new System.Drawing.Size(126, 21);
            this.priorityComboBox.TabIndex = 1;
            this.priorityComboBox.SelectedValueChanged += new System.EventHandler(this.priorityComboBox_SelectedValueChanged);
            // 
            // highLevelLabel
            // 
            this.highLevelLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.highLevelLabel.AutoSize = true;
            this.highLevelLabel.Location = new System.Drawing.Point(5, 37);
            this.highLevelLabel.Name = "highLevelLabel";
            this.highLevelLabel.Size = new System.Drawing.Size(57, 13);
            this.highLevelLabel.TabIndex = 2;
            this.highLevelLabel.Text = "High level:";
            // 
            // highLevelNumericUpDown
            // 
            this.highLevelNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.highLevelNumericUpDown.Location = new System.Drawing.Point(157, 34);
            this.highLevelNumericUpDown.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.highLevelNumericUpDown.Name = "highLevelNumericUpDown";
            this.highLevelNumericUpDown.Size = new System.Drawing.Size(126, 20);
            this.highLevelNumericUpDown.TabIndex = 2;
            this.highLevelNumericUpDown.Enter += new System.EventHandler(this.highLevelNumericUpDown_Enter);
            this.highLevelNumericUpDown.Leave += new System.EventHandler(this.highLevelNumericUpDown_Leave);
            // 
            // lowLevelLabel
            // 
            this.lowLevelLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lowLevelLabel.AutoSize = true;
            this.lowLevelLabel.Location = new System.Drawing.Point(5, 65);
            this.lowLevelLabel.Name = "lowLevelLabel";
            this.lowLevelLabel.Size = new System.Drawing.Size(55, 13);
            this.lowLevelLabel.TabIndex = 4;
            this.lowLevelLabel.Text = "Low level:";
            // 
            // generateEventLabel
            // 
            this.generateEventLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.generateEventLabel.AutoSize = true;
            this.generateEventLabel.Location = new System.Drawing.Point(5, 94);
            this.generateEventLabel.Name = "generateEventLabel";
            this.generateEventLabel.Size = new System.Drawing.Size(84, 13);
            this.generateEventLabel.TabIndex = 6;
            this.generateEventLabel.Text = "Generate event:";
            // 
            // eventsComboBox
            // 
            this.eventsComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.eventsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eventsComboBox.FormattingEnabled = true;
            this.eventsComboBox.Location = new System.Drawing.Point(157, 90);
            this.eventsComboBox.Name = "eventsComboBox";
            this.eventsComboBox.Size = new System.Drawing.Size(126, 21);
            this.eventsComboBox.TabIndex = 4;
            this.eventsComboBox.SelectedValueChanged += new System.EventHandler(this.opComboBox_SelectedValueChanged);
            // 
            // averagingConstantLabel
            // 
            this.averagingConstantLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.averagingConstantLabel.AutoSize = true;
            this.averagingConstantLabel.Location = new System.Drawing.Point(5, 122);
            this.averagingConstantLabel.Name = "averagingConstantLabel";
            this.averagingConstantLabel.Size = new System.Drawing.Size(102, 13);
            this.averagingConstantLabel.TabIndex = 8;
            this.averagingConstantLabel.Text = "Averaging constant:";
            // 
            // avgNumericUpDown
            // 
            this.avgNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.avgNumericUpDown.Location = new System.Drawing.Point(157, 119);
            this.avgNumericUpDown.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.avgNumericUpDown.Name = "avgNumericUpDown";
            this.avgNumericUpDown.Size = new System.Drawing.Size(126, 20);
            this.avgNumericUpDown.TabIndex = 5;
            this.avgNumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // propertyInputTableLayoutPanel
            // 
            this.propertyInputTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.propertyInputTableLayoutPanel.ColumnCount = 3;
            this.propertyInputTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.propertyInputTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
            this.propertyInputTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.propertyInputTableLayoutPanel.Controls.Add(this.enableComboBox, 2, 0);
            this.propertyInputTableLayoutPanel.Controls.Add(this.propertyInputLabel, 0, 0);
            this.propertyInputTableLayoutPanel.Controls.Add(this.ioPropertyComboBox, 1, 0);
            this.propertyInputTableLayoutPanel.Location = new System.Drawing.Point(6, 19);
            this.propertyInputTableLayoutPanel.Name = "propertyInputTableLayoutPanel";
            this.propertyInputTableLayoutPanel.RowCount = 1;
            this.propertyInputTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.propertyInputTableLayoutPanel.Size = new System.Drawing.Size(544, 31);
            this.propertyInputTableLayoutPanel.TabIndex = 1;
            // 
            // enableComboBox
            // 
            this.enableComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.enableComboBox.FormattingEnabled = true;
            this.enableComboBox.Location = new System.Drawing.Point(419, 5);
            this.enableComboBox.Name = "enableComboBox";
            this.enableComboBox.Size = new System.Drawing.Size(120, 21);
            this.enableComboBox.TabIndex = 1;
            this.enableComboBox.SelectedIndexChanged += new System.EventHandler(this.enableComboBox_SelectedIndexChanged);
            // 
            // propertyInputLabel
            // 
            this.propertyInputLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.propertyInputLabel.AutoSize = true;
            this.propertyInputLabel.Location = new System.Drawing.Point(5, 9);
            this.propertyInputLabel.Name = "propertyInputLabel";
            this.propertyInputLabel.Size = new System.Drawing.Size(75, 13);
            this.propertyInputLabel.TabIndex = 0;
            this.propertyInputLabel.Text = "Property input:";
            // 
            // ioPropertyComboBox
            // 
            this.ioPropertyComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ioPropertyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ioPropertyComboBox.FormattingEnabled = true;
            this.ioPropertyComboBox.Location = new System.Drawing.Point(157, 5);
            this.ioPropertyComboBox.Name = "ioPropertyComboBox";
            this.ioPropertyComboBox.Size = new System.Drawing.Size(254, 21);
            this.ioPropertyComboBox.TabIndex = 0;
            this.ioPropertyComboBox.SelectedIndexChanged += new System.EventHandler(this.ioPropertyComboBox_SelectedIndexChanged);
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 100;
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 100;
            this.toolTip.ReshowDelay = 20;
            // 
            // levelErrorProvider
            // 
            this.levelErrorProvider.ContainerControl = this;
            // 
            // operandErrorProvider
            // 
            this.operandErrorProvider.ContainerControl = this;
            // 
            // avBytesTableLayoutPanel
            // 
            this.avBytesTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.avBytesTableLayoutPanel.ColumnCount = 2;
            this.avBytesTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.avBytesTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.avBytesTableLayoutPanel.Controls.Add(this.bytesAvailableTextBox, 1, 0);
            this.avBytesTableLayoutPanel.Controls.Add(this.bytesAvailableLabel, 0, 0);
            this.avBytesTableLayoutPanel.Location = new System.Drawing.Point(305, 205);
            this.avBytesTableLayoutPanel.Name = "avBytesTableLayoutPanel";
            this.avBytesTableLayoutPanel.RowCount = 1;
            this.avBytesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.avBytesTableLayoutPanel.Size = new System.Drawing.Size(192, 29);
            this.avBytesTableLayoutPanel.TabIndex = 4;
            // 
            // bytesAvailableTextBox
            // 
            this.bytesAvailableTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.bytesAvailableTextBox.Location = new System.Drawing.Point(92, 5);
            this.bytesAvailableTextBox.Name = "bytesAvailableTextBox";
            this.bytesAvailableTextBox.ReadOnly = true;
            this.bytesAvailableTextBox.Size = new System.Drawing.Size(94, 20);
            this.bytesAvailableTextBox.TabIndex = 1;
            // 
            // bytesAvailableLabel
            // 
            this.bytesAvailableLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.bytesAvailableLabel.AutoSize = true;
            this.bytesAvailableLabel.Location = new System.Drawing.Point(5, 8);
            this.bytesAvailableLabel.Name = "bytesAvailableLabel";
            this.bytesAvailableLabel.Size = new System.Drawing.Size(79, 13);
            this.bytesAvailableLabel.TabIndex = 0;
            this.bytesAvailableLabel.Text = "Bytes Available";
            // 
            // lowRangeErrorProvider
            // 
            this.lowRangeErrorProvider.ContainerControl = this;
            // 
            // highRangeErrorProvider
            // 
            this.highRangeErrorProvider.ContainerControl = this;
            // 
            // IOUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.Name = "IOUserControl";
            this.Size = new System.Drawing.Size(865, 427);
            this.mainGroupBox.ResumeLayout(false);
            this.paramsTableLayoutPanel.ResumeLayout(false);
            this.paramsTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowLevelNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.highLevelNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.avgNumericUpDown)).EndInit();
            this.propertyInputTableLayoutPanel.ResumeLayout(false);
            this.propertyInputTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.levelErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operandErrorProvider)).EndInit();
            this.avBytesTableLayoutPanel.ResumeLayout(false);
            this.avBytesTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowRangeErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.highRangeErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel paramsTableLayoutPanel;
        private System.Windows.Forms.Label priorityLabel;
        private System.Windows.Forms.ComboBox priorityComboBox;
        private System.Windows.Forms.Label highLevelLabel;
        private System.Windows.Forms.NumericUpDown highLevelNumericUpDown;
        private System.Windows.Forms.Label lowLevelLabel;
        private System.Windows.Forms.NumericUpDown lowLevelNumericUpDown;
        private System.Windows.Forms.Label generateEventLabel;
        private System.Windows.Forms.ComboBox eventsComboBox;
        private System.Windows.Forms.Label averagingConstantLabel;
        private System.Windows.Forms.NumericUpDown avgNumericUpDown;
        private System.Windows.Forms.TableLayoutPanel propertyInputTableLayoutPanel;
        private System.Windows.Forms.Label propertyInputLabel;
        private System.Windows.Forms.ComboBox ioPropertyComboBox;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ErrorProvider levelErrorProvider;
        private System.Windows.Forms.ErrorProvider operandErrorProvider;
        private System.Windows.Forms.ComboBox enableComboBox;
        private System.Windows.Forms.TableLayoutPanel avBytesTableLayoutPanel;
        private System.Windows.Forms.TextBox bytesAvailableTextBox;
        private System.Windows.Forms.Label bytesAvailableLabel;
        private System.Windows.Forms.ErrorProvider lowRangeErrorProvider;
        private System.Windows.Forms.ErrorProvider highRangeErrorProvider;
    }
}
