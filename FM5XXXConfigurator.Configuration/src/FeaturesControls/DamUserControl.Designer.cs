using System;
using System.ComponentModel;
using System.Windows.Forms;
using FM5XXXConfigurator.Configuration.Properties;

namespace FM5XXXConfigurator.Configuration.FeaturesControls
{
    partial class DamUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DamUserControl));
            this.onMovingSWTButton = new System.Windows.Forms.Button();
            this.damsModesUserControl = new FM5XXXConfigurator.Configuration.ControlsEx.VechicleMovUserControl();
            this.mainGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainGroupBox
            // 
            this.mainGroupBox.Controls.Add(this.damsModesUserControl);
            this.mainGroupBox.Controls.Add(this.onMovingSWTButton);
            resources.ApplyResources(this.mainGroupBox, "mainGroupBox");
            // 
            // onMovingSWTButton
            // 
            resources.ApplyResources(this.onMovingSWTButton, "onMovingSWTButton");
            this.onMovingSWTButton.Name = "onMovingSWTButton";
            this.onMovingSWTButton.UseVisualStyleBackColor = true;
            this.onMovingSWTButton.Click += new System.EventHandler(this.onMovingSWTButton_Click);
            // 
            // damsModesUserControl
            // 
            resources.ApplyResources(this.damsModesUserControl, "damsModesUserControl");
            this.damsModesUserControl.Name = "damsModesUserControl";
            // 
            // DamUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "DamUserControl";
            this.mainGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BindingSource _bindingSource;
        private Button onMovingSWTButton;
        private ControlsEx.VechicleMovUserControl damsModesUserControl;
    }
}
