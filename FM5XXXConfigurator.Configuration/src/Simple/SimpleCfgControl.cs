/*
 * Provides a simplified WinForms panel for editing the GPRS connection settings of the current
 * profile: APN, user name, password, server address and server port. The constructor builds the
 * controls and limits the port spinner to 0–65535. It also wires text-change handlers that strip
 * characters from the text boxes or pull out-of-range port values back into range, then registers
 * the instance with ConfigControlManager. SetDataBindings creates two BindingSources filtered by
 * profile number and binds the controls to the GPRS one; ClearDataBindings removes those control
 * bindings, and EndEdit commits pending edits in both sources. The advanced button only raises
 * ShowAdvanced for a listener, and OnLoad replaces the tracker image with one from disk when that
 * file exists.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using FM5XXXConfigurator.Configuration;

using Jalterex.Logging;

namespace FM5XXXConfigurator.Configuration.Simple
{
    public class SimpleCfgControl : ConfigurationPanelUserControl, IConfigurationControl
    {
        #region Private static fields

        /// <summary>
        /// Logger instance (set logging type and show messages).
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(SimpleCfgControl));

        /// <summary>
        /// Path of the tracker image.
        /// </summary>
        private const string IMAGE = "Resources\\SimpleCfg.png";

        #endregion

        #region Private fields

        /// <summary>
        /// The binding source.
        /// </summary>
        private BindingSource _bindingSource;

        /// <summary>
        /// The gsm binding source.
        /// </summary>
        private BindingSource _gsmBindingSource;

        /// <summary>
        /// Occurs when [show advanced].
        /// </summary>
        public event EventHandler ShowAdvanced = delegate { };

        #endregion

        #region Construction, initialization and destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleCfgControl"/> class.
        /// </summary>
        public SimpleCfgControl()
        {
            // Must run first, because it creates every control that the lines below configure and
            // subscribe to.
            InitializeComponent();

            // Setup decimal values
            this.serverPortNumericUpDown.Minimum = (decimal)0;
            // ushort.MaxValue is 65535, the highest port number; OnNumericUpDownTextChanged reads
            // these same Minimum and Maximum values when it pulls typed values back into range.
            this.serverPortNumericUpDown.Maximum = (decimal)ushort.MaxValue;

            // update text events
            this.serverPortNumericUpDown.TextChanged += OnNumericUpDownTextChanged;

            // leave necessary characters
            this.apnTextBox.TextChanged += OnTextBoxTextChanged;
            // The same handler serves all four text boxes, so the APN, user name, password and
            // domain fields share one character filter.
            this.apnUserameTextBox.TextChanged += OnTextBoxTextChanged;
            this.apnPasswordTextBox.TextChanged += OnTextBoxTextChanged;
            this.domainTextBox.TextChanged += OnTextBoxTextChanged;

            // Every constructed instance registers itself with the manager singleton as soon as it
            // is built.
            ConfigControlManager.Instance.SetSimpleCfgControl(this);
        }

        /// <summary>
        /// Ends editing.
        /// </summary>
        public override void EndEdit()
        {
            // The null checks are needed because both BindingSources exist only after
            // SetDataBindings has run at least once.
            base.EndEdit();
            if (this._bindingSource != null)
            {
                this._bindingSource.EndEdit();
            }

            if (this._gsmBindingSource != null)
            {
                this._gsmBindingSource.EndEdit();
            }
        }

        #endregion

        #region Interface implementation

        /// <summary>
        /// Sets the data bindings.
        /// </summary>
        /// <param name="profileNumber">Profile number (0-4)</param>
        protected override void SetDataBindings(int profileNumber)
        {
            // Profile selector value
            base.SetDataBindings(profileNumber);

            // Each call replaces the previous sources with new ones. The filter uses
            // CurrentProfileNumber rather than the profileNumber argument; for example, 2 gives
            // "ProfileNumber=2", so only rows of that profile are exposed.
            this._bindingSource = new BindingSource
            {
                DataSource = this._profile.GPRS,
                Filter = string.Format("ProfileNumber={0}", this.CurrentProfileNumber)
            };

            // Filtered the same way, so EndEdit commits Gsm edits for the same profile as the GPRS
            // ones.
            this._gsmBindingSource = new BindingSource
            {
                DataSource = this._profile.Gsm,
                Filter = string.Format("ProfileNumber={0}", this.CurrentProfileNumber)
            };

            // Bind to simple APN
            this.apnTextBox.DataBindings.Add("Text", this._bindingSource, "Apn");
            // Index 0 is the binding just added only when the collection was empty before, as it
            // is after ClearDataBindings. OnPropertyChanged writes each keystroke to the data
            // source instead of waiting for validation.
            this.apnTextBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // Bind to simple user name
            this.apnUserameTextBox.DataBindings.Add("Text", this._bindingSource, "UserName");
            // Same pattern as the APN binding, with the same reliance on an emptied collection for
            // index 0.
            this.apnUserameTextBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            
            // Bind to simple password
            this.apnPasswordTextBox.DataBindings.Add("Text", this._bindingSource, "Password");
            this.apnPasswordTextBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // Bind to simple server domain name / IP
            this.domainTextBox.DataBindings.Add("Text", this._bindingSource, "TargetServerIp");
            // The domain field is bound to the TargetServerIp column, so host names and IP
            // addresses share one column.
            this.domainTextBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // Bind simple server port to the data source and save only pure numbers as numbers (without separators)
            ConfigurationPanelUserControl.SetBindingHandlers(this.serverPortNumericUpDown.DataBindings.Add(
                "Text", 
                this._bindingSource, 
                "TargetServerPort", 
                false, 
                DataSourceUpdateMode.OnPropertyChanged));
        }

        /// <summary>
        /// Clears the data bindings.
        /// </summary>
        protected override void ClearDataBindings()
        {
            // Only the control bindings are removed; the BindingSource fields stay set, so a later
            // EndEdit still commits them.
            base.ClearDataBindings();

            // Clear GPRS bindings
            this.apnTextBox.DataBindings.Clear();
            this.apnUserameTextBox.DataBindings.Clear();
            this.apnPasswordTextBox.DataBindings.Clear();
            this.domainTextBox.DataBindings.Clear();
            this.serverPortNumericUpDown.DataBindings.Clear();
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Removes invalid characters from the text box.
        /// </summary>
        /// <param name="textBox">The text box.</param>
        private static void ValidateTextBox(TextBoxBase textBox)
        {
            // The caret is tracked so that rewriting Text does not send it to the start while the
            // user is typing.
            int caretPosition = textBox.SelectionStart;
            string text = textBox.Text;
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            foreach (char c in text)
            {
                // Keeps only characters below 128 (ASCII), except commas. Each removed character
                // moves the caret one place left wherever it stood; for example, "ab,c" with the
                // caret at 4 becomes "abc" with the caret at 3.
                if (c < 128 && c != ',')
                {
                    stringBuilder.Append(c);
                }
                else
                {
                    caretPosition--;
                }
            }

            // Assigning Text raises TextChanged again and re-enters this method through
            // OnTextBoxTextChanged; that pass finds nothing to remove.
            textBox.Text = stringBuilder.ToString();
            // Math.Max keeps the caret from going negative when more characters are removed than
            // lay before it.
            textBox.SelectionStart = Math.Max(0, caretPosition);
        }

        /// <summary>
        /// Called when numeric up down text changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private static void OnNumericUpDownTextChanged(object sender, EventArgs e)
        {
            NumericUpDown numericUpDown = sender as NumericUpDown;
            if (numericUpDown != null)
            {
                long value;
                // Text that does not parse as a long, such as empty or non-numeric input, is left
                // unchanged here.
                if (long.TryParse(numericUpDown.Text, out value))
                {
                    if ((decimal)value < numericUpDown.Minimum)
                    {
                        // Typing -5, for example, rewrites the text to "0". The return skips the
                        // maximum check, which cannot also apply.
                        numericUpDown.Text = numericUpDown.Minimum.ToString(CultureInfo.CurrentCulture);
                        return;
                    }

                    if ((decimal)value > numericUpDown.Maximum)
                    {
                        // Typing 70000, for example, rewrites the text to "65535", which raises
                        // TextChanged once more with a value now in range.
                        numericUpDown.Text = numericUpDown.Maximum.ToString(CultureInfo.CurrentCulture);
                    }
                }
            }
        }

        /// <summary>
        /// Called when advanced configuration button is clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnAdvancedConfigurationButtonClick(object sender, EventArgs e)
        {
            // ShowAdvanced starts with an empty delegate, so raising it needs no null check even
            // when nobody has subscribed.
            this.ShowAdvanced(this, EventArgs.Empty);
        }

        /// <summary>
        /// Called when control is loaded.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnLoad(object sender, EventArgs e)
        {
            // The path is relative, so it resolves against the process's current directory. When
            // the file is missing, the image assigned in InitializeComponent stays.
            if (!System.IO.File.Exists(IMAGE))
            {
                return;
            }

            try
            {
                // Image.FromFile keeps the file open for as long as the Image object lives.
                trackPictureBox.Image = Image.FromFile(IMAGE);
            }
            catch (Exception ex)
            {
                // A failed load is only logged at warning level; the control keeps its previous
                // image and continues.
                if (Log.IsWarnEnabled)
                {
                    Log.WarnFormat("Unable to load image from {0}: {1}", IMAGE, ex);
                }
            }
        }

        /// <summary>
        /// Called when text box text changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private static void OnTextBoxTextChanged(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if sender is not a TextBox; the constructor
            // subscribes this handler only to TextBox controls.
            ValidateTextBox((TextBox)sender);
        }

        #endregion

        #region Disposing
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the ErrorProvider created with it in
            // InitializeComponent.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleCfgControl));
            this.GprsErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.domainTextBox = new System.Windows.Forms.TextBox();
            this.apnPasswordTextBox = new System.Windows.Forms.TextBox();
            this.apnPasswordCaptionLabel = new System.Windows.Forms.Label();
            this.apnUserameTextBox = new System.Windows.Forms.TextBox();
            this.apnUsernameCaptionLabel = new System.Windows.Forms.Label();
            this.apnTextBox = new System.Windows.Forms.TextBox();
            this.apnCaptionLabel = new System.Windows.Forms.Label();
            this.domainCaptionLabel = new System.Windows.Forms.Label();
            this.serverPortCaptionLabel = new System.Windows.Forms.Label();
            this.serverPortNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.gprsParametersTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.advancedConfigurationButton = new System.Windows.Forms.Button();
            this.defaultConfigurationDescriptionCaptionLabel = new System.Windows.Forms.Label();
            this.trackPictureBox = new System.Windows.Forms.PictureBox();
            this.warningPictureBox = new System.Windows.Forms.PictureBox();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mainGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GprsErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serverPortNumericUpDown)).BeginInit();
            this.gprsParametersTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).BeginInit();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainGroupBox
            // 
            this.mainGroupBox.Controls.Add(this.warningPictureBox);
            this.mainGroupBox.Controls.Add(this.defaultConfigurationDescriptionCaptionLabel);
            this.mainGroupBox.Controls.Add(this.advancedConfigurationButton);
            this.mainGroupBox.Controls.Add(this.mainTableLayoutPanel);
            resources.ApplyResources(this.mainGroupBox, "mainGroupBox");
            // 
            // GprsErrorProvider
            // 
            this.GprsErrorProvider.ContainerControl = this;
            // 
            // domainTextBox
            // 
            resources.ApplyResources(this.domainTextBox, "domainTextBox");
            this.domainTextBox.Name = "domainTextBox";
            // 
            // apnPasswordTextBox
            // 
            resources.ApplyResources(this.apnPasswordTextBox, "apnPasswordTextBox");
            this.apnPasswordTextBox.Name = "apnPasswordTextBox";
            // 
            // apnPasswordCaptionLabel
            // 
            resources.ApplyResources(this.apnPasswordCaptionLabel, "apnPasswordCaptionLabel");
            this.apnPasswordCaptionLabel.Name = "apnPasswordCaptionLabel";
            // 
            // apnUserameTextBox
            // 
            resources.ApplyResources(this.apnUserameTextBox, "apnUserameTextBox");
            this.apnUserameTextBox.Name = "apnUserameTextBox";
            // 
            // apnUsernameCaptionLabel
            // 
            resources.ApplyResources(this.apnUsernameCaptionLabel, "apnUsernameCaptionLabel");
            this.apnUsernameCaptionLabel.Name = "apnUsernameCaptionLabel";
            // 
            // apnTextBox
            // 
            resources.ApplyResources(this.apnTextBox, "apnTextBox");
            this.apnTextBox.Name = "apnTextBox";
            // 
            // apnCaptionLabel
            // 
            resources.ApplyResources(this.apnCaptionLabel, "apnCaptionLabel");
            this.apnCaptionLabel.Name = "apnCaptionLabel";
            // 
            // domainCaptionLabel
            // 
            resources.ApplyResources(this.domainCaptionLabel, "domainCaptionLabel");
            this.domainCaptionLabel.Name = "domainCaptionLabel";
            // 
            // serverPortCaptionLabel
            // 
            resources.ApplyResources(this.serverPortCaptionLabel, "serverPortCaptionLabel");
            this.serverPortCaptionLabel.Name = "serverPortCaptionLabel";
            // 
            // serverPortNumericUpDown
            // 
            resources.ApplyResources(this.serverPortNumericUpDown, "serverPortNumericUpDown");
            this.serverPortNumericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.serverPortNumericUpDown.Name = "serverPortNumericUpDown";
            // 
            // gprsParametersTableLayoutPanel
            // 
            resources.ApplyResources(this.gprsParametersTableLayoutPanel, "gprsParametersTableLayoutPanel");
            this.gprsParametersTableLayoutPanel.Controls.Add(this.serverPortNumericUpDown, 1, 4);
            this.gprsParametersTableLayoutPanel.Controls.Add(this.serverPortCaptionLabel, 0, 4);
            this.gprsParametersTableLayoutPanel.Controls.Add(this.domainCaptionLabel, 0, 3);
            this.gprsParametersTableLayoutPanel.Controls.Add(this.apnCaptionLabel, 0, 0);
            this.gprsParametersTableLayoutPanel.Controls.Add(this.apnTextBox, 1, 0);
            this.gprsParametersTableLayoutPanel.Controls.Add(this.apnUsernameCaptionLabel, 0, 1);
            this.gprsParametersTableLayoutPanel.Controls.Add(this.apnUserameTextBox, 1, 1);
            this.gprsParametersTableLayoutPanel.Controls.Add(this.apnPasswordCaptionLabel, 0, 2);
            this.gprsParametersTableLayoutPanel.Controls.Add(this.apnPasswordTextBox, 1, 2);
            this.gprsParametersTableLayoutPanel.Controls.Add(this.domainTextBox, 1, 3);
            this.gprsParametersTableLayoutPanel.Name = "gprsParametersTableLayoutPanel";
            // 
            // advancedConfigurationButton
            // 
            resources.ApplyResources(this.advancedConfigurationButton, "advancedConfigurationButton");
            this.advancedConfigurationButton.Name = "advancedConfigurationButton";
            this.advancedConfigurationButton.UseVisualStyleBackColor = true;
            this.advancedConfigurationButton.Click += new System.EventHandler(this.OnAdvancedConfigurationButtonClick);
            // 
            // defaultConfigurationDescriptionCaptionLabel
            // 
            resources.ApplyResources(this.defaultConfigurationDescriptionCaptionLabel, "defaultConfigurationDescriptionCaptionLabel");
            this.defaultConfigurationDescriptionCaptionLabel.Name = "defaultConfigurationDescriptionCaptionLabel";
            // 
            // trackPictureBox
            // 
            resources.ApplyResources(this.trackPictureBox, "trackPictureBox");
            this.trackPictureBox.Image = global::FM5XXXConfigurator.Configuration.Properties.Resources.SimpleCfg;
            this.trackPictureBox.Name = "trackPictureBox";
            this.trackPictureBox.TabStop = false;
            // 
            // warningPictureBox
            // 
            resources.ApplyResources(this.warningPictureBox, "warningPictureBox");
            this.warningPictureBox.Image = global::FM5XXXConfigurator.Configuration.Properties.Resources.WarningImage;
            this.warningPictureBox.Name = "warningPictureBox";
            this.warningPictureBox.TabStop = false;
            // 
            // mainTableLayoutPanel
            // 
            resources.ApplyResources(this.mainTableLayoutPanel, "mainTableLayoutPanel");
            this.mainTableLayoutPanel.Controls.Add(this.gprsParametersTableLayoutPanel, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.trackPictureBox, 1, 2);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            // 
            // SimpleCfgControl
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "SimpleCfgControl";
            this.Load += new System.EventHandler(this.OnLoad);
            this.mainGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GprsErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serverPortNumericUpDown)).EndInit();
            this.gprsParametersTableLayoutPanel.ResumeLayout(false);
            this.gprsParametersTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).EndInit();
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The error provider.
        /// </summary>
        private ErrorProvider GprsErrorProvider;

        /// <summary>
        /// The gprs parameters table layout panel.
        /// </summary>
        private TableLayoutPanel gprsParametersTableLayoutPanel;

        /// <summary>
        /// Server port numeric up down.
        /// </summary>
        private NumericUpDown serverPortNumericUpDown;

        /// <summary>
        /// Server port caption label.
        /// </summary>
        private Label serverPortCaptionLabel;

        /// <summary>
        /// Domain caption label.
        /// </summary>
        private Label domainCaptionLabel;

        /// <summary>
        /// APN caption label.
        /// </summary>
        private Label apnCaptionLabel;

        /// <summary>
        /// APN text box.
        /// </summary>
        private TextBox apnTextBox;

        /// <summary>
        /// APN username caption label.
        /// </summary>
        private Label apnUsernameCaptionLabel;

        /// <summary>
        /// APN username text box.
        /// </summary>
        private TextBox apnUserameTextBox;

        /// <summary>
        /// APN password caption label.
        /// </summary>
        private Label apnPasswordCaptionLabel;

        /// <summary>
        /// APN password text box.
        /// </summary>
        private TextBox apnPasswordTextBox;

        /// <summary>
        /// Domain text box.
        /// </summary>
        private TextBox domainTextBox;

        /// <summary>
        /// Default configuration description caption label.
        /// </summary>
        private Label defaultConfigurationDescriptionCaptionLabel;

        /// <summary>
        /// Advanced configuration button.
        /// </summary>
        private Button advancedConfigurationButton;

        /// <summary>
        /// Tracker picture.
        /// </summary>
        private PictureBox trackPictureBox;

        /// <summary>
        /// Warning picture.
        /// </summary>
        private PictureBox warningPictureBox;
        /// <summary>
        /// Holds the GPRS parameter grid at column 1, row 1 and the tracker picture at column 1,
        /// row 2 inside the main group box.
        /// </summary>
        private TableLayoutPanel mainTableLayoutPanel;
        #endregion
    }
}
