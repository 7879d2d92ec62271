namespace FM5XXXConfigurator.Configuration.ControlsEx
{
    partial class CANUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) { this.components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CANUserControl));
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.enableComboBox = new System.Windows.Forms.ComboBox();
            this.canTypeIdCaptionLabel = new System.Windows.Forms.Label();
            this.outputDataMaskCaptionLabel = new System.Windows.Forms.Label();
            this.canIdCaptionLabel = new System.Windows.Forms.Label();
            this.outputDataMaskTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.msbLabel = new System.Windows.Forms.Label();
            this.lsbLabel = new System.Windows.Forms.Label();
            this.outputDataMaskCheckBox8 = new System.Windows.Forms.CheckBox();
            this.outputDataMaskCheckBox7 = new System.Windows.Forms.CheckBox();
            this.outputDataMaskCheckBox6 = new System.Windows.Forms.CheckBox();
            this.outputDataMaskCheckBox5 = new System.Windows.Forms.CheckBox();
            this.outputDataMaskCheckBox4 = new System.Windows.Forms.CheckBox();
            this.outputDataMaskCheckBox3 = new System.Windows.Forms.CheckBox();
            this.outputDataMaskCheckBox2 = new System.Windows.Forms.CheckBox();
            this.outputDataMaskCheckBox1 = new System.Windows.Forms.CheckBox();
            this.canIdTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.hexNumberLabel = new System.Windows.Forms.Label();
            this.canIdTextBox = new System.Windows.Forms.MaskedTextBox();
            this.canTypeIdTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.idTypeComboBox = new System.Windows.Forms.ComboBox();
            this.mainTableLayoutPanel.SuspendLayout();
            this.outputDataMaskTableLayoutPanel.SuspendLayout();
            this.canIdTableLayoutPanel.SuspendLayout();
            this.canTypeIdTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            resources.ApplyResources(this.mainTableLayoutPanel, "mainTableLayoutPanel");
            this.mainTableLayoutPanel.Controls.Add(this.enableComboBox, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.canTypeIdCaptionLabel, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.outputDataMaskCaptionLabel, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.canIdCaptionLabel, 0, 3);
            this.mainTableLayoutPanel.Controls.Add(this.outputDataMaskTableLayoutPanel, 1, 2);
            this.mainTableLayoutPanel.Controls.Add(this.canIdTableLayoutPanel, 1, 3);
            this.mainTableLayoutPanel.Controls.Add(this.canTypeIdTableLayoutPanel, 1, 1);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            // 
            // enableComboBox
            // 
            resources.ApplyResources(this.enableComboBox, "enableComboBox");
            this.enableComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.enableComboBox.FormattingEnabled = true;
            this.enableComboBox.Name = "enableComboBox";
            this.enableComboBox.SelectedIndexChanged += new System.EventHandler(this.enableComboBox_SelectedIndexChanged);
            // 
            // canTypeIdCaptionLabel
            // 
            resources.ApplyResources(this.canTypeIdCaptionLabel, "canTypeIdCaptionLabel");
            this.canTypeIdCaptionLabel.Name = "canTypeIdCaptionLabel";
            // 
            // outputDataMaskCaptionLabel
            // 
            resources.ApplyResources(this.outputDataMaskCaptionLabel, "outputDataMaskCaptionLabel");
            this.outputDataMaskCaptionLabel.Name = "outputDataMaskCaptionLabel";
            // 
            // canIdCaptionLabel
            // 
            resources.ApplyResources(this.canIdCaptionLabel, "canIdCaptionLabel");
            this.canIdCaptionLabel.Name = "canIdCaptionLabel";
            // 
            // outputDataMaskTableLayoutPanel
            // 
            resources.ApplyResources(this.outputDataMaskTableLayoutPanel, "outputDataMaskTableLayoutPanel");
            this.outputDataMaskTableLayoutPanel.Controls.Add(this.msbLabel, 0, 0);
            this.outputDataMaskTableLayoutPanel.Controls.Add(this.lsbLabel, 9, 0);
            this.outputDataMaskTableLayoutPanel.Controls.Add(this.outputDataMaskCheckBox8, 1, 0);
            this.outputDataMaskTableLayoutPanel.Controls.Add(this.outputDataMaskCheckBox7, 2, 0);
            this.outputDataMaskTableLayoutPanel.Controls.Add(this.outputDataMaskCheckBox6, 3, 0);
            this.outputDataMaskTableLayoutPanel.Controls.Add(this.outputDataMaskCheckBox5, 4, 0);
            this.outputDataMaskTableLayoutPanel.Controls.Add(this.outputDataMaskCheckBox4, 5, 0);
            this.outputDataMaskTableLayoutPanel.Controls.Add(this.outputDataMaskCheckBox3, 6, 0);
            this.outputDataMaskTableLayoutPanel.Controls.Add(this.outputDataMaskCheckBox2, 7, 0);
            this.outputDataMaskTableLayoutPanel.Controls.Add(this.outputDataMaskCheckBox1, 8, 0);
            this.outputDataMaskTableLayoutPanel.Name = "outputDataMaskTableLayoutPanel";
            // 
            // msbLabel
            // 
            resources.ApplyResources(this.msbLabel, "msbLabel");
            this.msbLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.msbLabel.Name = "msbLabel";
            // 
            // lsbLabel
            // 
            resources.ApplyResources(this.lsbLabel, "lsbLabel");
            this.lsbLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lsbLabel.Name = "lsbLabel";
            // 
            // outputDataMaskCheckBox8
            // 
            resources.ApplyResources(this.outputDataMaskCheckBox8, "outputDataMaskCheckBox8");
            this.outputDataMaskCheckBox8.Name = "outputDataMaskCheckBox8";
            this.outputDataMaskCheckBox8.UseVisualStyleBackColor = true;
            // 
            // outputDataMaskCheckBox7
            // 
            resources.ApplyResources(this.outputDataMaskCheckBox7, "outputDataMaskCheckBox7");
            this.outputDataMaskCheckBox7.Name = "outputDataMaskCheckBox7";
            this.outputDataMaskCheckBox7.UseVisualStyleBackColor = true;
            // 
            // outputDataMaskCheckBox6
            // 
            resources.ApplyResources(this.outputDataMaskCheckBox6, "outputDataMaskCheckBox6");
            this.outputDataMaskCheckBox6.Name = "outputDataMaskCheckBox6";
            this.outputDataMaskCheckBox6.UseVisualStyleBackColor = true;
            // 
            // outputDataMaskCheckBox5
            // 
            resources.ApplyResources(this.outputDataMaskCheckBox5, "outputDataMaskCheckBox5");
            this.outputDataMaskCheckBox5.Name = "outputDataMaskCheckBox5";
            this.outputDataMaskCheckBox5.UseVisualStyleBackColor = true;
            // 
            // outputDataMaskCheckBox4
            // 
            resources.ApplyResources(this.outputDataMaskCheckBox4, "outputDataMaskCheckBox4");
            this.outputDataMaskCheckBox4.Name = "outputDataMaskCheckBox4";
            this.outputDataMaskCheckBox4.UseVisualStyleBackColor = true;
            // 
            // outputDataMaskCheckBox3
            // 
            resources.ApplyResources(this.outputDataMaskCheckBox3, "outputDataMaskCheckBox3");
            this.outputDataMaskCheckBox3.Name = "outputDataMaskCheckBox3";
            this.outputDataMaskCheckBox3.UseVisualStyleBackColor = true;
            // 
            // outputDataMaskCheckBox2
            // 
            resources.ApplyResources(this.outputDataMaskCheckBox2, "outputDataMaskCheckBox2");
            this.outputDataMaskCheckBox2.Name = "outputDataMaskCheckBox2";
            this.outputDataMaskCheckBox2.UseVisualStyleBackColor = true;
            // 
            // outputDataMaskCheckBox1
            // 
            resources.ApplyResources(this.outputDataMaskCheckBox1, "outputDataMaskCheckBox1");
            this.outputDataMaskCheckBox1.Name = "outputDataMaskCheckBox1";
            this.outputDataMaskCheckBox1.UseVisualStyleBackColor = true;
            // 
            // canIdTableLayoutPanel
            // 
            resources.ApplyResources(this.canIdTableLayoutPanel, "canIdTableLayoutPanel");
            this.canIdTableLayoutPanel.Controls.Add(this.hexNumberLabel, 0, 0);
            this.canIdTableLayoutPanel.Controls.Add(this.canIdTextBox, 1, 0);
            this.canIdTableLayoutPanel.Name = "canIdTableLayoutPanel";
            // 
            // hexNumberLabel
            // 
            resources.ApplyResources(this.hexNumberLabel, "hexNumberLabel");
            this.hexNumberLabel.Name = "hexNumberLabel";
            // 
            // canIdTextBox
            // 
            resources.ApplyResources(this.canIdTextBox, "canIdTextBox");
            this.canIdTextBox.Name = "canIdTextBox";
            this.canIdTextBox.TextChanged += new System.EventHandler(this.canIdTextBox_TextChanged);
            // 
            // canTypeIdTableLayoutPanel
            // 
            resources.ApplyResources(this.canTypeIdTableLayoutPanel, "canTypeIdTableLayoutPanel");
            this.canTypeIdTableLayoutPanel.Controls.Add(this.idTypeComboBox, 0, 0);
            this.canTypeIdTableLayoutPanel.Name = "canTypeIdTableLayoutPanel";
            // 
            // idTypeComboBox
            // 
            resources.ApplyResources(this.idTypeComboBox, "idTypeComboBox");
            this.idTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.idTypeComboBox.FormattingEnabled = true;
            this.idTypeComboBox.Name = "idTypeComboBox";
            this.idTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.idTypeComboBox_SelectedIndexChanged);
            // 
            // CANUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "CANUserControl";
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.outputDataMaskTableLayoutPanel.ResumeLayout(false);
            this.outputDataMaskTableLayoutPanel.PerformLayout();
            this.canIdTableLayoutPanel.ResumeLayout(false);
            this.canIdTableLayoutPanel.PerformLayout();
            this.canTypeIdTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.Label canTypeIdCaptionLabel;
        private System.Windows.Forms.Label outputDataMaskCaptionLabel;
        private System.Windows.Forms.Label canIdCaptionLabel;
        private System.Windows.Forms.TableLayoutPanel outputDataMaskTableLayoutPanel;
        private System.Windows.Forms.Label msbLabel;
        private System.Windows.Forms.Label lsbLabel;
        private System.Windows.Forms.CheckBox outputDataMaskCheckBox8;
        private System.Windows.Forms.CheckBox outputDataMaskCheckBox7;
        private System.Windows.Forms.CheckBox outputDataMaskCheckBox6;
        private System.Windows.Forms.CheckBox outputDataMaskCheckBox5;
        private System.Windows.Forms.CheckBox outputDataMaskCheckBox4;
        private System.Windows.Forms.CheckBox outputDataMaskCheckBox3;
        private System.Windows.Forms.CheckBox outputDataMaskCheckBox2;
        private System.Windows.Forms.CheckBox outputDataMaskCheckBox1;
        private System.Windows.Forms.TableLayoutPanel canIdTableLayoutPanel;
        private System.Windows.Forms.Label hexNumberLabel;
        private System.Windows.Forms.TableLayoutPanel canTypeIdTableLayoutPanel;
        private System.Windows.Forms.ComboBox idTypeComboBox;
        private System.Windows.Forms.MaskedTextBox canIdTextBox;
        private System.Windows.Forms.ComboBox enableComboBox;
    }
}
