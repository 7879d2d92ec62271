namespace FM5XXXConfigurator
{
    using System;
    using System.Reflection;
    using System.Windows.Forms;

    public partial class AboutForm : Form
    {
        private System.ComponentModel.IContainer components;
        private GroupBox infoGroupBox;
        private TableLayoutPanel infoTableLayoutPanel;
        private Label versionCaptionLabel;
        private Label productCaptionLabel;
        private Label copyrightLabel;
        private Label productLabel;
        private Label versionLabel;
        private Button okButton;

        public AboutForm()
        {
            // Must run first, because the labels assigned below are created by
            // InitializeComponent.
            InitializeComponent();

            productLabel.Text = this.ProductName;
            versionLabel.Text = this.ProductVersion;

            Assembly mainAssembly = this.GetType().Assembly;
            object[] atributtes = mainAssembly.GetCustomAttributes(typeof (AssemblyCopyrightAttribute), false);
            copyrightLabel.Text = ((AssemblyCopyrightAttribute) atributtes[0]).Copyright;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
