namespace FM5XXXConfigurator.Configuration
{
    partial class OperatorListUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.opListHead1TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.homeOperatorLabel = new System.Windows.Forms.Label();
            this.HomeOperatorCodeTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.homeOperatorToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.operatorsNumberedDataGridView = new FM5XXXConfigurator.Configuration.ControlsEx.NumberedDataGridView();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mainGroupBox.SuspendLayout();
            this.opListHead1TableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.operatorsNumberedDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // mainGroupBox
            // 
            this.mainGroupBox.Controls.Add(this.operatorsNumberedDataGridView);
            this.mainGroupBox.Controls.Add(this.label1);
            this.mainGroupBox.Controls.Add(this.opListHead1TableLayoutPanel);
            this.mainGroupBox.Size = new System.Drawing.Size(538, 372);
            this.mainGroupBox.Text = "Operator List";
            // 
            // opListHead1TableLayoutPanel
            // 
            this.opListHead1TableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.opListHead1TableLayoutPanel.ColumnCount = 2;
            this.opListHead1TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.opListHead1TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 253F));
            this.opListHead1TableLayoutPanel.Controls.Add(this.homeOperatorLabel, 0, 0);
            this.opListHead1TableLayoutPanel.Controls.Add(this.HomeOperatorCodeTextBox, 1, 0);
            this.opListHead1TableLayoutPanel.Location = new System.Drawing.Point(276, 42);
            this.opListHead1TableLayoutPanel.Margin = new System.Windows.Forms.Padding(10, 10, 3, 3);
            this.opListHead1TableLayoutPanel.Name = "opListHead1TableLayoutPanel";
            this.opListHead1TableLayoutPanel.RowCount = 1;
            this.opListHead1TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.opListHead1TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.opListHead1TableLayoutPanel.Size = new System.Drawing.Size(249, 29);
            this.opListHead1TableLayoutPanel.TabIndex = 2;
            this.opListHead1TableLayoutPanel.Visible = false;
            // 
            // homeOperatorLabel
            // 
            this.homeOperatorLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.homeOperatorLabel.AutoSize = true;
            this.homeOperatorLabel.Location = new System.Drawing.Point(5, 8);
            this.homeOperatorLabel.Name = "homeOperatorLabel";
            this.homeOperatorLabel.Size = new System.Drawing.Size(107, 13);
            this.homeOperatorLabel.TabIndex = 0;
            this.homeOperatorLabel.Text = "Home Operator Code";
            // 
            // HomeOperatorCodeTextBox
            // 
            this.HomeOperatorCodeTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.HomeOperatorCodeTextBox.Location = new System.Drawing.Point(120, 5);
            this.HomeOperatorCodeTextBox.MaxLength = 6;
            this.HomeOperatorCodeTextBox.Name = "HomeOperatorCodeTextBox";
            this.HomeOperatorCodeTextBox.Size = new System.Drawing.Size(100, 20);
            this.HomeOperatorCodeTextBox.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 26);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Preferred Operator List:";
            // 
            // operatorsNumberedDataGridView
            // 
            this.operatorsNumberedDataGridView.AllowUserToAddRows = false;
            this.operatorsNumberedDataGridView.AllowUserToDeleteRows = false;
            this.operatorsNumberedDataGridView.AllowUserToResizeColumns = false;
            this.operatorsNumberedDataGridView.AllowUserToResizeRows = false;
            this.operatorsNumberedDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
            this.operatorsNumberedDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.operatorsNumberedDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code});
            this.operatorsNumberedDataGridView.Location = new System.Drawing.Point(14, 42);
            this.operatorsNumberedDataGridView.Name = "operatorsNumberedDataGridView";
            this.operatorsNumberedDataGridView.Size = new System.Drawing.Size(249, 274);
            this.operatorsNumberedDataGridView.TabIndex = 3;
            this.operatorsNumberedDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.operatorsNumberedDataGridView_KeyDown);
            // 
            // Code
            // 
            this.Code.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Code.DataPropertyName = "Code";
            this.Code.HeaderText = "Code";
            this.Code.MaxInputLength = 8;
            this.Code.Name = "Code";
            this.Code.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Code.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OperatorListUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "OperatorListUserControl";
            this.Size = new System.Drawing.Size(538, 372);
            this.mainGroupBox.ResumeLayout(false);
            this.mainGroupBox.PerformLayout();
            this.opListHead1TableLayoutPanel.ResumeLayout(false);
            this.opListHead1TableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.operatorsNumberedDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel opListHead1TableLayoutPanel;
        private System.Windows.Forms.Label homeOperatorLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox HomeOperatorCodeTextBox;
        private System.Windows.Forms.ToolTip homeOperatorToolTip;
        private Configuration.ControlsEx.NumberedDataGridView operatorsNumberedDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;

    }
}
