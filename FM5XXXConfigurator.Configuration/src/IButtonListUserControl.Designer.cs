namespace FM5XXXConfigurator.Configuration
{
    partial class IButtonListUserControl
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.iButtonListNumberedDataGridView = new FM5XXXConfigurator.Configuration.ControlsEx.NumberedDataGridView();
            this.iButtonId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.mainGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iButtonListNumberedDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // mainGroupBox
            // 
            this.mainGroupBox.Controls.Add(this.label2);
            this.mainGroupBox.Controls.Add(this.panel1);
            this.mainGroupBox.Controls.Add(this.iButtonListNumberedDataGridView);
            this.mainGroupBox.Controls.Add(this.groupBox1);
            this.mainGroupBox.Size = new System.Drawing.Size(468, 338);
            this.mainGroupBox.Text = "Features: iButton List";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(6, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(10, 10, 3, 3);
            this.groupBox1.Size = new System.Drawing.Size(449, 39);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Attention!";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
            this.label1.Location = new System.Drawing.Point(4, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(387, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "iButton is used only with \"AUTHORIZED DRIVING\" scenario or AutoGeofencing";
            // 
            // iButtonListNumberedDataGridView
            // 
            this.iButtonListNumberedDataGridView.AllowUserToAddRows = false;
            this.iButtonListNumberedDataGridView.AllowUserToDeleteRows = false;
            this.iButtonListNumberedDataGridView.AllowUserToResizeColumns = false;
            this.iButtonListNumberedDataGridView.AllowUserToResizeRows = false;
            this.iButtonListNumberedDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
            this.iButtonListNumberedDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.iButtonListNumberedDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iButtonId});
            this.iButtonListNumberedDataGridView.Location = new System.Drawing.Point(6, 62);
            this.iButtonListNumberedDataGridView.Margin = new System.Windows.Forms.Padding(100, 3, 100, 3);
            this.iButtonListNumberedDataGridView.MultiSelect = false;
            this.iButtonListNumberedDataGridView.Name = "iButtonListNumberedDataGridView";
            this.iButtonListNumberedDataGridView.Size = new System.Drawing.Size(235, 268);
            this.iButtonListNumberedDataGridView.TabIndex = 2;
            this.iButtonListNumberedDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.iButtonListNumberedDataGridView_CellEndEdit);
            this.iButtonListNumberedDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.iButtonListNumberedDataGridView_CellValidating);
            this.iButtonListNumberedDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.iButtonListNumberedDataGridView_DataError);
            this.iButtonListNumberedDataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.iButtonListNumberedDataGridView_EditingControlShowing);
            this.iButtonListNumberedDataGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.iButtonListNumberedDataGridView_KeyPress);
            // 
            // iButtonId
            // 
            this.iButtonId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.iButtonId.DataPropertyName = "IButtonId";
            this.iButtonId.HeaderText = "IButton ID";
            this.iButtonId.MaxInputLength = 16;
            this.iButtonId.Name = "iButtonId";
            this.iButtonId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::FM5XXXConfigurator.Configuration.Properties.Resources.iButtonImg;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Location = new System.Drawing.Point(264, 64);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(172, 204);
            this.panel1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
            this.label2.Location = new System.Drawing.Point(280, 272);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(146, 31);
            this.label2.TabIndex = 2;
            this.label2.Text = "iButton ID should be entered like shown above";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // IButtonListUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "IButtonListUserControl";
            this.Size = new System.Drawing.Size(468, 338);
            this.mainGroupBox.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iButtonListNumberedDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource _iButtonListBindingSource;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private ControlsEx.NumberedDataGridView iButtonListNumberedDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn iButtonId;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
    }
}
