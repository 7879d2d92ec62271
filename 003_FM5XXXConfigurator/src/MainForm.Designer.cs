namespace FM5XXXConfigurator
{
    using System.Windows.Forms;
    using FM5XXXConfigurator.Configuration;

    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;
        private MenuStrip mainMenuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem loadDefaultToolStripMenuItem;
        private ToolStripSeparator fileToolStripSeparator;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private StatusStrip mainStatusStrip;
        private ToolStripStatusLabel statusToolStripStatusLabel;
        private ToolStripStatusLabel portToolStripStatusLabel;
        private ToolStripStatusLabel imeiToolStripStatusLabel;
        private ToolStripStatusLabel firmwareToolStripStatusLabel;
        private ToolStripProgressBar mainToolStripProgressBar;
        private ProfileSelector mainProfileSelector;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Written by hand in the designer's layout; the texts are set here, so the form needs no
        /// resx.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenuStrip = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.saveToolStripMenuItem = new ToolStripMenuItem();
            this.loadDefaultToolStripMenuItem = new ToolStripMenuItem();
            this.fileToolStripSeparator = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.mainStatusStrip = new StatusStrip();
            this.statusToolStripStatusLabel = new ToolStripStatusLabel();
            this.portToolStripStatusLabel = new ToolStripStatusLabel();
            this.imeiToolStripStatusLabel = new ToolStripStatusLabel();
            this.firmwareToolStripStatusLabel = new ToolStripStatusLabel();
            this.mainToolStripProgressBar = new ToolStripProgressBar();
            this.mainProfileSelector = new ProfileSelector();
            this.mainMenuStrip.SuspendLayout();
            this.mainStatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mainMenuStrip.Name = "mainMenuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.loadDefaultToolStripMenuItem,
            this.fileToolStripSeparator,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.O;
            this.openToolStripMenuItem.Text = "&Open configuration...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Enabled = false;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.S;
            this.saveToolStripMenuItem.Text = "&Save configuration...";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // loadDefaultToolStripMenuItem
            // 
            this.loadDefaultToolStripMenuItem.Name = "loadDefaultToolStripMenuItem";
            this.loadDefaultToolStripMenuItem.Text = "Load &default configuration";
            this.loadDefaultToolStripMenuItem.Click += new System.EventHandler(this.loadDefaultToolStripMenuItem_Click);
            // 
            // fileToolStripSeparator
            // 
            this.fileToolStripSeparator.Name = "fileToolStripSeparator";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // mainStatusStrip
            // 
            this.mainStatusStrip.Items.AddRange(new ToolStripItem[] {
            this.statusToolStripStatusLabel,
            this.portToolStripStatusLabel,
            this.imeiToolStripStatusLabel,
            this.firmwareToolStripStatusLabel,
            this.mainToolStripProgressBar});
            this.mainStatusStrip.Name = "mainStatusStrip";
            // 
            // statusToolStripStatusLabel
            // 
            this.statusToolStripStatusLabel.Name = "statusToolStripStatusLabel";
            this.statusToolStripStatusLabel.Spring = true;
            this.statusToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // portToolStripStatusLabel
            // 
            this.portToolStripStatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.portToolStripStatusLabel.Name = "portToolStripStatusLabel";
            this.portToolStripStatusLabel.Text = "Port: " + Properties.Resources.NotAvailable;
            // 
            // imeiToolStripStatusLabel
            // 
            this.imeiToolStripStatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.imeiToolStripStatusLabel.Name = "imeiToolStripStatusLabel";
            this.imeiToolStripStatusLabel.Text = "IMEI: " + Properties.Resources.NotAvailable;
            // 
            // firmwareToolStripStatusLabel
            // 
            this.firmwareToolStripStatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.firmwareToolStripStatusLabel.Name = "firmwareToolStripStatusLabel";
            this.firmwareToolStripStatusLabel.Text = "Firmware: " + Properties.Resources.NotAvailable;
            // 
            // mainToolStripProgressBar
            // 
            this.mainToolStripProgressBar.Name = "mainToolStripProgressBar";
            // 
            // mainProfileSelector
            // 
            this.mainProfileSelector.Dock = DockStyle.Fill;
            this.mainProfileSelector.Name = "mainProfileSelector";
            this.mainProfileSelector.ProfileChanged += new System.EventHandler<FM5XXXConfigurator.Configuration.ControlsEx.ProfileEventArgs>(this.mainProfileSelector_ProfileChanged);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1060, 720);
            this.Controls.Add(this.mainProfileSelector);
            this.Controls.Add(this.mainStatusStrip);
            this.Controls.Add(this.mainMenuStrip);
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.mainStatusStrip.ResumeLayout(false);
            this.mainStatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
