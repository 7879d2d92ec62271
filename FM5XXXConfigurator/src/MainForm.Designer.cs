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
        private ToolStripMenuItem deviceToolStripMenuItem;
        private ToolStripMenuItem connectToolStripMenuItem;
        private ToolStripSeparator deviceToolStripSeparator1;
        private ToolStripMenuItem readToolStripMenuItem;
        private ToolStripMenuItem writeToolStripMenuItem;
        private ToolStripMenuItem writeCurrentToolStripMenuItem;
        private ToolStripSeparator deviceToolStripSeparator2;
        private ToolStripMenuItem actualProfileToolStripMenuItem;
        private ToolStripMenuItem deviceInfoToolStripMenuItem;
        private ToolStripMenuItem resetToolStripMenuItem;
        private ToolStripSeparator deviceToolStripSeparator3;
        private ToolStripMenuItem backupToolStripMenuItem;
        private ToolStripMenuItem restoreToolStripMenuItem;
        private ToolStripSeparator deviceToolStripSeparator4;
        private ToolStripMenuItem recordsToolStripMenuItem;
        private ToolStripMenuItem abortRecordsToolStripMenuItem;
        private ToolStripMenuItem simPinToolStripMenuItem;
        private ToolStripMenuItem firmwareToolStripMenuItem;
        private ToolStripMenuItem securityToolStripMenuItem;
        private ToolStripMenuItem addKeywordToolStripMenuItem;
        private ToolStripMenuItem changeKeywordToolStripMenuItem;
        private ToolStripMenuItem securityOffToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private StatusStrip mainStatusStrip;
        private ToolStripStatusLabel statusToolStripStatusLabel;
        private ToolStripStatusLabel portToolStripStatusLabel;
        private ToolStripStatusLabel imeiToolStripStatusLabel;
        private ToolStripStatusLabel firmwareToolStripStatusLabel;
        private ToolStripStatusLabel hardwareToolStripStatusLabel;
        private ToolStripStatusLabel flashToolStripStatusLabel;
        private ToolStripStatusLabel simToolStripStatusLabel;
        private ToolStripProgressBar mainToolStripProgressBar;
        private ProfileSelector mainProfileSelector;
        private Timer pingTimer;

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
            this.components = new System.ComponentModel.Container();
            this.deviceToolStripMenuItem = new ToolStripMenuItem();
            this.connectToolStripMenuItem = new ToolStripMenuItem();
            this.deviceToolStripSeparator1 = new ToolStripSeparator();
            this.readToolStripMenuItem = new ToolStripMenuItem();
            this.writeToolStripMenuItem = new ToolStripMenuItem();
            this.writeCurrentToolStripMenuItem = new ToolStripMenuItem();
            this.deviceToolStripSeparator2 = new ToolStripSeparator();
            this.actualProfileToolStripMenuItem = new ToolStripMenuItem();
            this.deviceInfoToolStripMenuItem = new ToolStripMenuItem();
            this.resetToolStripMenuItem = new ToolStripMenuItem();
            this.deviceToolStripSeparator3 = new ToolStripSeparator();
            this.backupToolStripMenuItem = new ToolStripMenuItem();
            this.restoreToolStripMenuItem = new ToolStripMenuItem();
            this.deviceToolStripSeparator4 = new ToolStripSeparator();
            this.recordsToolStripMenuItem = new ToolStripMenuItem();
            this.abortRecordsToolStripMenuItem = new ToolStripMenuItem();
            this.simPinToolStripMenuItem = new ToolStripMenuItem();
            this.firmwareToolStripMenuItem = new ToolStripMenuItem();
            this.securityToolStripMenuItem = new ToolStripMenuItem();
            this.addKeywordToolStripMenuItem = new ToolStripMenuItem();
            this.changeKeywordToolStripMenuItem = new ToolStripMenuItem();
            this.securityOffToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.mainStatusStrip = new StatusStrip();
            this.statusToolStripStatusLabel = new ToolStripStatusLabel();
            this.portToolStripStatusLabel = new ToolStripStatusLabel();
            this.imeiToolStripStatusLabel = new ToolStripStatusLabel();
            this.firmwareToolStripStatusLabel = new ToolStripStatusLabel();
            this.hardwareToolStripStatusLabel = new ToolStripStatusLabel();
            this.flashToolStripStatusLabel = new ToolStripStatusLabel();
            this.simToolStripStatusLabel = new ToolStripStatusLabel();
            this.mainToolStripProgressBar = new ToolStripProgressBar();
            this.pingTimer = new Timer(this.components);
            this.mainProfileSelector = new ProfileSelector();
            this.mainMenuStrip.SuspendLayout();
            this.mainStatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.deviceToolStripMenuItem,
            this.securityToolStripMenuItem,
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
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.deviceToolStripSeparator1,
            this.readToolStripMenuItem,
            this.writeToolStripMenuItem,
            this.writeCurrentToolStripMenuItem,
            this.deviceToolStripSeparator2,
            this.actualProfileToolStripMenuItem,
            this.deviceInfoToolStripMenuItem,
            this.resetToolStripMenuItem,
            this.deviceToolStripSeparator3,
            this.backupToolStripMenuItem,
            this.restoreToolStripMenuItem,
            this.deviceToolStripSeparator4,
            this.recordsToolStripMenuItem,
            this.abortRecordsToolStripMenuItem,
            this.simPinToolStripMenuItem,
            this.firmwareToolStripMenuItem});
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            this.deviceToolStripMenuItem.Text = "&Device";
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Text = Properties.Resources.Connect;
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // deviceToolStripSeparator1
            // 
            this.deviceToolStripSeparator1.Name = "deviceToolStripSeparator1";
            // 
            // readToolStripMenuItem
            // 
            this.readToolStripMenuItem.Name = "readToolStripMenuItem";
            this.readToolStripMenuItem.Text = "&Read configuration";
            this.readToolStripMenuItem.Click += new System.EventHandler(this.readToolStripMenuItem_Click);
            // 
            // writeToolStripMenuItem
            // 
            this.writeToolStripMenuItem.Name = "writeToolStripMenuItem";
            this.writeToolStripMenuItem.Text = "&Write configuration";
            this.writeToolStripMenuItem.Click += new System.EventHandler(this.writeToolStripMenuItem_Click);
            // 
            // writeCurrentToolStripMenuItem
            // 
            this.writeCurrentToolStripMenuItem.Name = "writeCurrentToolStripMenuItem";
            this.writeCurrentToolStripMenuItem.Text = "Write &current profile";
            this.writeCurrentToolStripMenuItem.Click += new System.EventHandler(this.writeCurrentToolStripMenuItem_Click);
            // 
            // deviceToolStripSeparator2
            // 
            this.deviceToolStripSeparator2.Name = "deviceToolStripSeparator2";
            // 
            // actualProfileToolStripMenuItem
            // 
            this.actualProfileToolStripMenuItem.Name = "actualProfileToolStripMenuItem";
            this.actualProfileToolStripMenuItem.Text = "&Active profile";
            this.actualProfileToolStripMenuItem.Click += new System.EventHandler(this.actualProfileToolStripMenuItem_Click);
            // 
            // deviceInfoToolStripMenuItem
            // 
            this.deviceInfoToolStripMenuItem.Name = "deviceInfoToolStripMenuItem";
            this.deviceInfoToolStripMenuItem.Text = "Device &information";
            this.deviceInfoToolStripMenuItem.Click += new System.EventHandler(this.deviceInfoToolStripMenuItem_Click);
            // 
            // resetToolStripMenuItem
            // 
            this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
            this.resetToolStripMenuItem.Text = "R&eset device";
            this.resetToolStripMenuItem.Click += new System.EventHandler(this.resetToolStripMenuItem_Click);
            // 
            // deviceToolStripSeparator3
            // 
            this.deviceToolStripSeparator3.Name = "deviceToolStripSeparator3";
            // 
            // backupToolStripMenuItem
            // 
            this.backupToolStripMenuItem.Name = "backupToolStripMenuItem";
            this.backupToolStripMenuItem.Text = "&Backup configuration";
            this.backupToolStripMenuItem.Click += new System.EventHandler(this.backupToolStripMenuItem_Click);
            // 
            // restoreToolStripMenuItem
            // 
            this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
            this.restoreToolStripMenuItem.Text = "Re&store configuration";
            this.restoreToolStripMenuItem.Click += new System.EventHandler(this.restoreToolStripMenuItem_Click);
            // 
            // deviceToolStripSeparator4
            // 
            this.deviceToolStripSeparator4.Name = "deviceToolStripSeparator4";
            // 
            // recordsToolStripMenuItem
            // 
            this.recordsToolStripMenuItem.Name = "recordsToolStripMenuItem";
            this.recordsToolStripMenuItem.Text = "Read rec&ords to file...";
            this.recordsToolStripMenuItem.Click += new System.EventHandler(this.recordsToolStripMenuItem_Click);
            // 
            // abortRecordsToolStripMenuItem
            // 
            this.abortRecordsToolStripMenuItem.Name = "abortRecordsToolStripMenuItem";
            this.abortRecordsToolStripMenuItem.Text = "Abor&t reading records";
            this.abortRecordsToolStripMenuItem.Click += new System.EventHandler(this.abortRecordsToolStripMenuItem_Click);
            // 
            // simPinToolStripMenuItem
            // 
            this.simPinToolStripMenuItem.Name = "simPinToolStripMenuItem";
            this.simPinToolStripMenuItem.Text = "SIM &PIN...";
            this.simPinToolStripMenuItem.Click += new System.EventHandler(this.simPinToolStripMenuItem_Click);
            // 
            // firmwareToolStripMenuItem
            // 
            this.firmwareToolStripMenuItem.Name = "firmwareToolStripMenuItem";
            this.firmwareToolStripMenuItem.Text = "Update &firmware...";
            this.firmwareToolStripMenuItem.Click += new System.EventHandler(this.firmwareToolStripMenuItem_Click);
            // 
            // securityToolStripMenuItem
            // 
            this.securityToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.addKeywordToolStripMenuItem,
            this.changeKeywordToolStripMenuItem,
            this.securityOffToolStripMenuItem});
            this.securityToolStripMenuItem.Name = "securityToolStripMenuItem";
            this.securityToolStripMenuItem.Text = "&Security";
            // 
            // addKeywordToolStripMenuItem
            // 
            this.addKeywordToolStripMenuItem.Name = "addKeywordToolStripMenuItem";
            this.addKeywordToolStripMenuItem.Text = "&Add keyword...";
            this.addKeywordToolStripMenuItem.Click += new System.EventHandler(this.addKeywordToolStripMenuItem_Click);
            // 
            // changeKeywordToolStripMenuItem
            // 
            this.changeKeywordToolStripMenuItem.Name = "changeKeywordToolStripMenuItem";
            this.changeKeywordToolStripMenuItem.Text = "&Change keyword...";
            this.changeKeywordToolStripMenuItem.Click += new System.EventHandler(this.changeKeywordToolStripMenuItem_Click);
            // 
            // securityOffToolStripMenuItem
            // 
            this.securityOffToolStripMenuItem.Name = "securityOffToolStripMenuItem";
            this.securityOffToolStripMenuItem.Text = "Switch security &off";
            this.securityOffToolStripMenuItem.Click += new System.EventHandler(this.securityOffToolStripMenuItem_Click);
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
            this.hardwareToolStripStatusLabel,
            this.flashToolStripStatusLabel,
            this.simToolStripStatusLabel,
            this.mainToolStripProgressBar});
            this.mainStatusStrip.Name = "mainStatusStrip";
            this.mainStatusStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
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
            // hardwareToolStripStatusLabel
            // 
            this.hardwareToolStripStatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.hardwareToolStripStatusLabel.Name = "hardwareToolStripStatusLabel";
            this.hardwareToolStripStatusLabel.Text = "Hardware: " + Properties.Resources.NotAvailable;
            // 
            // flashToolStripStatusLabel
            // 
            this.flashToolStripStatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.flashToolStripStatusLabel.Name = "flashToolStripStatusLabel";
            this.flashToolStripStatusLabel.Text = "Flash: " + Properties.Resources.NotAvailable;
            // 
            // simToolStripStatusLabel
            // 
            this.simToolStripStatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.simToolStripStatusLabel.Name = "simToolStripStatusLabel";
            this.simToolStripStatusLabel.Text = "SIM: " + Properties.Resources.NotAvailable;
            // 
            // pingTimer
            // 
            this.pingTimer.Interval = 5000;
            this.pingTimer.Tick += new System.EventHandler(this.pingTimer_Tick);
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
