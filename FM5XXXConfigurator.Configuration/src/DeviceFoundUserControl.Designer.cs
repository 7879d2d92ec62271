using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FM5XXXConfigurator.Configuration
{
    partial class DeviceFoundUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceFoundUserControl));
            this.deviceOnPortGroupBox = new System.Windows.Forms.GroupBox();
            this.loginRequiredLabel = new System.Windows.Forms.Label();
            this.loginRequiredTextCaptionLabel = new System.Windows.Forms.Label();
            this.actionButton = new System.Windows.Forms.Button();
            this.securityLabel = new System.Windows.Forms.Label();
            this.securityStatusCaptionLabel = new System.Windows.Forms.Label();
            this.versionTextBox = new System.Windows.Forms.TextBox();
            this.imeiTextBox = new System.Windows.Forms.TextBox();
            this.versionCaptionLabel = new System.Windows.Forms.Label();
            this.imeiCaptionLabel = new System.Windows.Forms.Label();
            this.deviceOnPortGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceOnPortGroupBox
            // 
            this.deviceOnPortGroupBox.Controls.Add(this.loginRequiredLabel);
            this.deviceOnPortGroupBox.Controls.Add(this.loginRequiredTextCaptionLabel);
            this.deviceOnPortGroupBox.Controls.Add(this.actionButton);
            this.deviceOnPortGroupBox.Controls.Add(this.securityLabel);
            this.deviceOnPortGroupBox.Controls.Add(this.securityStatusCaptionLabel);
            this.deviceOnPortGroupBox.Controls.Add(this.versionTextBox);
            this.deviceOnPortGroupBox.Controls.Add(this.imeiTextBox);
            this.deviceOnPortGroupBox.Controls.Add(this.versionCaptionLabel);
            this.deviceOnPortGroupBox.Controls.Add(this.imeiCaptionLabel);
            resources.ApplyResources(this.deviceOnPortGroupBox, "deviceOnPortGroupBox");
            this.deviceOnPortGroupBox.Name = "deviceOnPortGroupBox";
            this.deviceOnPortGroupBox.TabStop = false;
            // 
            // loginRequiredLabel
            // 
            resources.ApplyResources(this.loginRequiredLabel, "loginRequiredLabel");
            this.loginRequiredLabel.Name = "loginRequiredLabel";
            // 
            // loginRequiredTextCaptionLabel
            // 
            resources.ApplyResources(this.loginRequiredTextCaptionLabel, "loginRequiredTextCaptionLabel");
            this.loginRequiredTextCaptionLabel.Name = "loginRequiredTextCaptionLabel";
            // 
            // actionButton
            // 
            resources.ApplyResources(this.actionButton, "actionButton");
            this.actionButton.Name = "actionButton";
            this.actionButton.UseVisualStyleBackColor = true;
            this.actionButton.Click += new System.EventHandler(this.ActionButton_Click);
            // 
            // securityLabel
            // 
            resources.ApplyResources(this.securityLabel, "securityLabel");
            this.securityLabel.Name = "securityLabel";
            // 
            // securityStatusCaptionLabel
            // 
            resources.ApplyResources(this.securityStatusCaptionLabel, "securityStatusCaptionLabel");
            this.securityStatusCaptionLabel.Name = "securityStatusCaptionLabel";
            // 
            // versionTextBox
            // 
            resources.ApplyResources(this.versionTextBox, "versionTextBox");
            this.versionTextBox.Name = "versionTextBox";
            this.versionTextBox.ReadOnly = true;
            // 
            // imeiTextBox
            // 
            resources.ApplyResources(this.imeiTextBox, "imeiTextBox");
            this.imeiTextBox.Name = "imeiTextBox";
            this.imeiTextBox.ReadOnly = true;
            // 
            // versionCaptionLabel
            // 
            resources.ApplyResources(this.versionCaptionLabel, "versionCaptionLabel");
            this.versionCaptionLabel.Name = "versionCaptionLabel";
            // 
            // imeiCaptionLabel
            // 
            resources.ApplyResources(this.imeiCaptionLabel, "imeiCaptionLabel");
            this.imeiCaptionLabel.Name = "imeiCaptionLabel";
            // 
            // DeviceFoundUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.deviceOnPortGroupBox);
            this.Name = "DeviceFoundUserControl";
            this.deviceOnPortGroupBox.ResumeLayout(false);
            this.deviceOnPortGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private GroupBox deviceOnPortGroupBox;
        private Label versionCaptionLabel;
        private Label imeiCaptionLabel;
        private TextBox versionTextBox;
        private TextBox imeiTextBox;
        private Button actionButton;
        private Label securityLabel;
        private Label securityStatusCaptionLabel;
        private Label loginRequiredLabel;
        private Label loginRequiredTextCaptionLabel;
    }
}
