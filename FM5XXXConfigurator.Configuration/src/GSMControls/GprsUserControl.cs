/*
 * Edits one profile's GPRS settings, plus the server response timeout from the Gsm table, by
 * binding Windows Forms controls to _profile's GPRS and Gsm tables through two BindingSources
 * filtered by profile number. SetDataBindings creates both sources and binds every control so
 * values reach the tables as they change. ClearDataBindings removes the same bindings, EndEdit
 * commits pending edits, and SelectProfile refilters both sources. RefreshSecurnum fills the two
 * SMS-number lists from the profile's Securnum rows and runs again whenever the control becomes
 * visible or repaints. TextChanged handlers clamp numbers and strip characters, and selection
 * handlers enable or disable dependent panels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using FM5XXXConfigurator.Configuration.Extensions;
using FM5XXXConfigurator.Configuration.Properties;

namespace FM5XXXConfigurator.Configuration.GSMControls
{
    /// <summary>
    /// GPRS settings
    /// </summary>
    public class GprsUserControl : ConfigurationPanelUserControl, IConfigurationControl
    { 
        /// <summary>
        /// Filtered to the current profile's GPRS rows. It is null until SetDataBindings runs, so
        /// EndEdit and SelectProfile check it first.
        /// </summary>
        private BindingSource _bindingSource;
        /// <summary>
        /// Filtered to the current profile's Gsm rows. Only the server response timeout is bound to
        /// it.
        /// </summary>
        private BindingSource _gsmBindingSource;

        /// <summary>
        /// GPRS activation context values
        /// </summary>
        private static readonly KeyValuePair<string, byte>[] GPRSStatus = new[]
        {
            new KeyValuePair<string, byte>(Resources.Disable, 0x0),
            new KeyValuePair<string, byte>(Resources.Enable, 0x1),
        };

        /// <summary>
        /// Protocols
        /// </summary>
        private static readonly KeyValuePair<byte, string>[] Protocols = new[]
        {
            new KeyValuePair<byte, string>(0, Resources.Protocol_TCP),
            new KeyValuePair<byte, string>(1, Resources.Protocol_UDP)
        };

        /// <summary>
        /// Constructor
        /// </summary>
        public GprsUserControl()
        {
            InitializeComponent();
            // CheckEnable casts this combo's SelectedValue to byte, so the bound Enable column
            // must hold the byte half of a GPRSStatus pair.
            gprsContextActivationComboBox.Initialize(GPRSStatus);
            protocolComboBox.Initialize(Protocols);

            // The port range is 0 to 65535. The TextChanged hook clamps typed text right away
            // instead of waiting for the control's own validation.
            serverPortNumericUpDown.Minimum = 0;
            serverPortNumericUpDown.Maximum = 65535;
            serverPortNumericUpDown.TextChanged += numericUpDown_TextChanged;

            // The timeout range is 30 to 300. It has no TextChanged hook, so out-of-range typed
            // text is left to NumericUpDown's own correction.
            serverResponseTmoNumericUpDown.Minimum = 30;
            serverResponseTmoNumericUpDown.Maximum = 300;

            maxUploadInHomeNumericUpDown.Minimum = 1;
            maxUploadInHomeNumericUpDown.Maximum = 10000;
            maxUploadInHomeNumericUpDown.TextChanged += numericUpDown_TextChanged;

            maxUploadInRoamingNumericUpDown.Minimum = 1;
            maxUploadInRoamingNumericUpDown.Maximum = 10000;
            maxUploadInRoamingNumericUpDown.TextChanged += numericUpDown_TextChanged;

            apnTextBox.TextChanged += textBox_TextChanged;
            apnUserNameTextBox.TextChanged += textBox_TextChanged;
            apnPasswordTextBox.TextChanged += textBox_TextChanged;
            domainTextBox.TextChanged += textBox_TextChanged;

            // The Paint hook runs on every repaint, so the SMS-number lists are rebuilt from
            // Securnum often and pick up number edits made elsewhere while this control is shown.
            VisibleChanged += GprsUserControl_VisibleChanged;
            Paint += GprsUserControl_VisibleChanged;

            // Key and Value are the KeyValuePair properties of the arrays RefreshSecurnum builds.
            // The SelectedValue bindings therefore read and write the byte Key, not the displayed
            // phone number.
            sendSmsNumberHomeComboBox.ValueMember = "Key";
            sendSmsNumberHomeComboBox.DisplayMember = "Value";

            sendSmsNumberRoamingComboBox.ValueMember = "Key";
            sendSmsNumberRoamingComboBox.DisplayMember = "Value";
        }

        /// <summary>
        /// Ends control data editing
        /// </summary>
        public override void EndEdit()
        {
            // Commits pending edits in both sources to their tables. Either source may still be
            // null when this runs before SetDataBindings.
            base.EndEdit();

            if (_bindingSource != null)
            {
                _bindingSource.EndEdit();
            }
            if (_gsmBindingSource != null)
            {
                _gsmBindingSource.EndEdit();
            }
        }

        /// <summary>
        /// Sets the data bindings for gprs activation context combobox and text boxes 
        /// </summary>
        protected override void SetDataBindings(int profileNumber)
        {
            // Each call creates new sources. ClearDataBindings must run first, because WinForms
            // throws when a second binding is added to the same control property.
            base.SetDataBindings(profileNumber);

            // Create filtered binding source to support multiple profiles
            _bindingSource = new BindingSource
            {
                DataSource = _profile.GPRS,
                Filter = string.Format("ProfileNumber={0}", CurrentProfileNumber)
            };
            // The Gsm table uses the same ProfileNumber filter, so the timeout row always belongs
            // to the same profile as the GPRS row.
            _gsmBindingSource = new BindingSource
            {
                DataSource = _profile.Gsm,
                Filter = string.Format("ProfileNumber={0}", CurrentProfileNumber)
            };

            gprsContextActivationComboBox.DataBindings.Add("SelectedValue", _bindingSource, "Enable");
            // OnPropertyChanged writes to the row on every selection or keystroke rather than when
            // focus leaves the control.
            gprsContextActivationComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            apnTextBox.DataBindings.Add("Text", _bindingSource, "Apn");
            apnTextBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            apnUserNameTextBox.DataBindings.Add("Text", _bindingSource, "UserName");
            apnUserNameTextBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            apnPasswordTextBox.DataBindings.Add("Text", _bindingSource, "Password");
            apnPasswordTextBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            domainTextBox.DataBindings.Add("Text", _bindingSource, "TargetServerIp");
            domainTextBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            protocolComboBox.DataBindings.Add("SelectedValue", _bindingSource, "Protocol");
            protocolComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // This overload sets formattingEnabled to false and the update mode in one call. The
            // returned Binding is also handed to SetBindingHandlers.
            SetBindingHandlers(serverPortNumericUpDown.DataBindings.Add("Text", _bindingSource, "TargetServerPort", false,
                                                                        DataSourceUpdateMode.OnPropertyChanged));

            serverResponseTmoNumericUpDown.DataBindings.Add("Text", _gsmBindingSource, "ServerResponseTmo");
            serverResponseTmoNumericUpDown.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            maxUploadInHomeNumericUpDown.DataBindings.Add("Text", _bindingSource, "DataLimitInHome");
            maxUploadInHomeNumericUpDown.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            maxUploadInRoamingNumericUpDown.DataBindings.Add("Text", _bindingSource, "DataLimitInRoaming");
            maxUploadInRoamingNumericUpDown.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // The combo lists must exist before SelectedValue is bound, so the stored byte key can
            // match an item when the binding first pushes its value.
            RefreshSecurnum();
            sendSmsNumberHomeComboBox.DataBindings.Add("SelectedValue", _bindingSource, "SendSmsNumberHome");
            sendSmsNumberHomeComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            sendSmsNumberRoamingComboBox.DataBindings.Add("SelectedValue", _bindingSource, "SendSmsNumberRoaming");
            sendSmsNumberRoamingComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        }

        protected override void ClearDataBindings()
        {
            // Clears bindings from the same twelve controls that SetDataBindings binds. A control
            // missed here would throw on the next SetDataBindings call.
            base.ClearDataBindings();

            gprsContextActivationComboBox.DataBindings.Clear();
            protocolComboBox.DataBindings.Clear();
            apnTextBox.DataBindings.Clear();
            apnUserNameTextBox.DataBindings.Clear();
            apnPasswordTextBox.DataBindings.Clear();
            domainTextBox.DataBindings.Clear();
            serverPortNumericUpDown.DataBindings.Clear();
            serverResponseTmoNumericUpDown.DataBindings.Clear();
            maxUploadInHomeNumericUpDown.DataBindings.Clear();
            sendSmsNumberHomeComboBox.DataBindings.Clear();
            maxUploadInRoamingNumericUpDown.DataBindings.Clear();
            sendSmsNumberRoamingComboBox.DataBindings.Clear();
        }

        /// <summary>
        /// Controls elements enabled state
        /// </summary>
        private void CheckEnable()
        {
            // Convert.ToBoolean gives true for any nonzero byte. Disable (0x0) gives false and
            // greys out the protocol, APN and server fields, the timeout row and the data limits
            // panel.
            bool enabled = Convert.ToBoolean((byte)gprsContextActivationComboBox.SelectedValue);

            protocolComboBox.Enabled =
            gprsParametersTableLayoutPanel.Enabled =
            serverResoponseTableLayoutPanel.Enabled =
            dataLimitsPanel.Enabled =
                enabled;

        }

        /// <summary>
        /// Builds the home and roaming number lists. Index 0 is "None" with key 0, and Securnum row
        /// k is shown at index k+1 with key k+1. With two authorised numbers, the keys are 0, 1 and
        /// 2.
        /// </summary>
        private void RefreshSecurnum()
        {
            if (_profile != null)
            {
                // Only the current profile's Securnum rows are listed, in the DataView's order, so
                // a stored key refers to a position in that order.
                var phoneList = new DataView(_profile.Securnum) 
                                {RowFilter = string.Format("ProfileNumber={0}", CurrentProfileNumber)};
                var homeNumbers = new KeyValuePair<byte, string>[phoneList.Count + 1];
                // Each combo gets its own array. Two combos bound to one array would share a
                // currency manager in the same BindingContext, so selecting in one would move the
                // other.
                var roamingNumbers = new KeyValuePair<byte, string>[phoneList.Count + 1];
                homeNumbers[0] = new KeyValuePair<byte, string>(0, "None");
                roamingNumbers[0] = new KeyValuePair<byte, string>(0, "None");

                for (byte i = 1; i < phoneList.Count + 1; i++)
                {
                    homeNumbers[i] = new KeyValuePair<byte, string>(i, phoneList[i - 1]["AuthPhoneNum"].ToString());
                    roamingNumbers[i] = new KeyValuePair<byte, string>(i, phoneList[i - 1]["AuthPhoneNum"].ToString());
                }

                // The stored selections are read before the lists are replaced. Replacing a list
                // changes the selection, and SelectedValue is bound back to these same columns.
                var gprsView = new DataView(_profile.GPRS) { RowFilter = string.Format("ProfileNumber={0}", CurrentProfileNumber) };
                var sendSmsNumberHomeCurrent = Convert.ToByte(gprsView[0]["SendSmsNumberHome"]);
                var sendSmsNumberRoamingCurrent = Convert.ToByte(gprsView[0]["SendSmsNumberRoaming"]);

                sendSmsNumberHomeComboBox.DataSource = homeNumbers;
                sendSmsNumberRoamingComboBox.DataSource = roamingNumbers;
                // SelectedIndex can be set straight from the stored value because each item's key
                // equals its index. A stored 2 selects the second phone number.
                sendSmsNumberHomeComboBox.SelectedIndex = sendSmsNumberHomeCurrent;
                sendSmsNumberRoamingComboBox.SelectedIndex = sendSmsNumberRoamingCurrent;
            }
        }

        #region Validation

        /// <summary>
        /// Strips commas and every character at or above 128, and moves the caret one place left
        /// for each removed character before it. Typing a comma into "ab|c" gives "ab,|c" then "ab|c" again.
        /// Setting Text raises TextChanged once more; that pass finds nothing to remove.
        /// </summary>
        private void ValidateTextBox(TextBox textBox)
        {
            // Setting Text below puts the caret back at the start, so the original caret position
            // is saved to be adjusted and restored.
            var caretIndex = textBox.SelectionStart;
            var currentText = textBox.Text;

            var sb = new StringBuilder();
            var position = 0;
            foreach (char symbol in currentText)
            {
                if (symbol < 128 && symbol != ',')
                {
                    sb.Append(symbol);
                }
                else if (position < textBox.SelectionStart)
                {
                    caretIndex--;
                }
                position++;
            }

            textBox.Text = sb.ToString();
            textBox.SelectionStart = caretIndex;
        }

        private void gprsContextActivationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // CheckEnable runs on every selection change, including changes pushed by the data
            // binding when a profile is loaded.
            CheckEnable();
        }

        /// <summary>
        /// Clamps typed text into the control's range. Text that does not parse, such as an empty
        /// box or a minus sign alone, is left as it is. Typing 70000 into the port box turns it
        /// into "65535". Setting Text raises TextChanged again, and that pass finds the value in
        /// range and stops.
        /// </summary>
        private void numericUpDown_TextChanged(object sender, EventArgs e)
        {
            var numericUpDown = sender as NumericUpDown;
            // long lets values beyond int range parse, so they are clamped too instead of being
            // skipped.
            long value;

            if (numericUpDown != null && long.TryParse(numericUpDown.Text, out value))
            {
                if (value < numericUpDown.Minimum)
                {
                    numericUpDown.Text = numericUpDown.Minimum.ToString(CultureInfo.InvariantCulture);
                    // A value below the minimum cannot also be above the maximum, so the second
                    // check is skipped.
                    return;
                }
                if (value > numericUpDown.Maximum)
                {
                    numericUpDown.Text = numericUpDown.Maximum.ToString(CultureInfo.InvariantCulture);
                }
            }
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            ValidateTextBox((TextBox)sender);
        }

        #endregion

        private void GprsUserControl_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                RefreshSecurnum();
            }
        }

        private void sendSmsNumberHomeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var s = (ComboBox) sender;
            // Index 0 is the "None" entry from RefreshSecurnum. With no number chosen, the home
            // SMS text panel is disabled and the caption says no SMS will be sent.
            if (s.SelectedIndex == 0)
            {
                dataLimitHomeTxtTableLayoutPanel.Enabled = false;
                dataLimitHomeDescCaptionLabel.Text = Resources.SmsWontBeSent;
            }
            else
            {
                dataLimitHomeTxtTableLayoutPanel.Enabled = true;
                dataLimitHomeDescCaptionLabel.Text = Resources.SmsWillBeSent;
            }
        }

        private void sendSmsNumberRoamingComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var s = (ComboBox)sender;
            // Mirrors the home handler for roaming. Index 0 ("None") disables the roaming SMS text
            // panel.
            if (s.SelectedIndex == 0)
            {
                dataLimitRoamingTxtTableLayoutPanel.Enabled = false;
                dataLimitRoamingDescCaptionLabel.Text = Resources.SmsWontBeSent;
            }
            else
            {
                dataLimitRoamingTxtTableLayoutPanel.Enabled = true;
                dataLimitRoamingDescCaptionLabel.Text = Resources.SmsWillBeSent;
            }
        }

        #region IConfigurationControl implementation

        /// <summary>
        /// Allows to set data in forms based on IMEI or other identification / information
        /// </summary>
        public string ImeiString
        {
            set
            {
                // The value fills the placeholders of both data-limit message formats, so both
                // labels show the same identification text.
                dataLimitHomeTxtLabel.Text = string.Format(Resources.ReachedDataLimitInHome,
                                                           value);
                dataLimitRoamingTxtLabel.Text = string.Format(Resources.ReachedDataLimitInRoaming,
                                                           value);
            }
        }

        /// <summary>
        /// Select a profile for current configuration form
        /// </summary>
        /// <param name="profileNumber">No of profile</param>
        public void SelectProfile(int profileNumber)
        {
            // Both the GPRS and Gsm sources are refiltered here.
            if (_bindingSource != null)
            {
                // The filter keeps the same meaning as the one in SetDataBindings; the spaces
                // around the equals sign do not change it. The SMS-number lists are not rebuilt
                // here, only on the next VisibleChanged or Paint.
                _bindingSource.Filter = string.Format("ProfileNumber = {0}",
                                                       profileNumber);
            }
            if (_gsmBindingSource != null)
            {
                _gsmBindingSource.Filter = string.Format("ProfileNumber = {0}",
                                                          profileNumber);
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the ErrorProvider, so disposing it releases that provider as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls, places them in table cells given as column and row, and
        /// applies localized layout and text from the resource manager. Layout is suspended until
        /// every control is added, and the NumericUpDowns and the ErrorProvider are wrapped in
        /// BeginInit/EndInit while they are configured.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GprsUserControl));
            this.gprsParametersTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.serverPortNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.serverPortCaptionLabel = new System.Windows.Forms.Label();
            this.domainCaptionLabel = new System.Windows.Forms.Label();
            this.apnCaptionLabel = new System.Windows.Forms.Label();
            this.apnTextBox = new System.Windows.Forms.TextBox();
            this.apnUsernameCaptionLabel = new System.Windows.Forms.Label();
            this.apnUserNameTextBox = new System.Windows.Forms.TextBox();
            this.apnPasswordCaptionLabel = new System.Windows.Forms.Label();
            this.apnPasswordTextBox = new System.Windows.Forms.TextBox();
            this.domainTextBox = new System.Windows.Forms.TextBox();
            this.gprsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.protocolCaptionLabel = new System.Windows.Forms.Label();
            this.gprsActivationContextCaptionLabel = new System.Windows.Forms.Label();
            this.gprsContextActivationComboBox = new System.Windows.Forms.ComboBox();
            this.protocolComboBox = new System.Windows.Forms.ComboBox();
            this.GprsErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.serverResoponseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.serverResponseTimeoutCaptionLabel = new System.Windows.Forms.Label();
            this.serverResponseTmoNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.serverResponseTimeoutUnitsLabel = new System.Windows.Forms.Label();
            this.maxUploadTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.sendSmsNumberRoamingComboBox = new System.Windows.Forms.ComboBox();
            this.sendSmsNumberRoamingCaptionLabel = new System.Windows.Forms.Label();
            this.sendSmsNumberHomeCaptionLabel = new System.Windows.Forms.Label();
            this.maxUploadRoamingUnitsLabel = new System.Windows.Forms.Label();
            this.maxUploadHomeUnitsLabel = new System.Windows.Forms.Label();
            this.maxUploadInRoamingNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.maxUploadInHomeCaptionLabel = new System.Windows.Forms.Label();
            this.maxUploadInRoamingCaptionLabel = new System.Windows.Forms.Label();
            this.maxUploadInHomeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.sendSmsNumberHomeComboBox = new System.Windows.Forms.ComboBox();
            this.dataLimitHomeTxtTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dataLimitHomeDescCaptionLabel = new System.Windows.Forms.Label();
            this.dataLimitHomeTxtLabel = new System.Windows.Forms.Label();
            this.dataLimitRoamingTxtTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dataLimitRoamingDescCaptionLabel = new System.Windows.Forms.Label();
            this.dataLimitRoamingTxtLabel = new System.Windows.Forms.Label();
            this.dataLimitsPanel = new System.Windows.Forms.Panel();
            this.mainGroupBox.SuspendLayout();
            this.gprsParametersTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.serverPortNumericUpDown)).BeginInit();
            this.gprsTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GprsErrorProvider)).BeginInit();
            this.serverResoponseTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.serverResponseTmoNumericUpDown)).BeginInit();
            this.maxUploadTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxUploadInRoamingNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxUploadInHomeNumericUpDown)).BeginInit();
            this.dataLimitHomeTxtTableLayoutPanel.SuspendLayout();
            this.dataLimitRoamingTxtTableLayoutPanel.SuspendLayout();
            this.dataLimitsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainGroupBox
            // 
            this.mainGroupBox.Controls.Add(this.dataLimitsPanel);
            this.mainGroupBox.Controls.Add(this.serverResoponseTableLayoutPanel);
            this.mainGroupBox.Controls.Add(this.gprsParametersTableLayoutPanel);
            this.mainGroupBox.Controls.Add(this.gprsTableLayoutPanel);
            resources.ApplyResources(this.mainGroupBox, "mainGroupBox");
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
            this.gprsParametersTableLayoutPanel.Controls.Add(this.apnUserNameTextBox, 1, 1);
            this.gprsParametersTableLayoutPanel.Controls.Add(this.apnPasswordCaptionLabel, 0, 2);
            this.gprsParametersTableLayoutPanel.Controls.Add(this.apnPasswordTextBox, 1, 2);
            this.gprsParametersTableLayoutPanel.Controls.Add(this.domainTextBox, 1, 3);
            this.gprsParametersTableLayoutPanel.Name = "gprsParametersTableLayoutPanel";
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
            // serverPortCaptionLabel
            // 
            resources.ApplyResources(this.serverPortCaptionLabel, "serverPortCaptionLabel");
            this.serverPortCaptionLabel.Name = "serverPortCaptionLabel";
            // 
            // domainCaptionLabel
            // 
            resources.ApplyResources(this.domainCaptionLabel, "domainCaptionLabel");
            this.domainCaptionLabel.Name = "domainCaptionLabel";
            // 
            // apnCaptionLabel
            // 
            resources.ApplyResources(this.apnCaptionLabel, "apnCaptionLabel");
            this.apnCaptionLabel.Name = "apnCaptionLabel";
            // 
            // apnTextBox
            // 
            resources.ApplyResources(this.apnTextBox, "apnTextBox");
            this.apnTextBox.Name = "apnTextBox";
            // 
            // apnUsernameCaptionLabel
            // 
            resources.ApplyResources(this.apnUsernameCaptionLabel, "apnUsernameCaptionLabel");
            this.apnUsernameCaptionLabel.Name = "apnUsernameCaptionLabel";
            // 
            // apnUserNameTextBox
            // 
            resources.ApplyResources(this.apnUserNameTextBox, "apnUserNameTextBox");
            this.apnUserNameTextBox.Name = "apnUserNameTextBox";
            // 
            // apnPasswordCaptionLabel
            // 
            resources.ApplyResources(this.apnPasswordCaptionLabel, "apnPasswordCaptionLabel");
            this.apnPasswordCaptionLabel.Name = "apnPasswordCaptionLabel";
            // 
            // apnPasswordTextBox
            // 
            resources.ApplyResources(this.apnPasswordTextBox, "apnPasswordTextBox");
            this.apnPasswordTextBox.Name = "apnPasswordTextBox";
            // 
            // domainTextBox
            // 
            resources.ApplyResources(this.domainTextBox, "domainTextBox");
            this.domainTextBox.Name = "domainTextBox";
            // 
            // gprsTableLayoutPanel
            // 
            resources.ApplyResources(this.gprsTableLayoutPanel, "gprsTableLayoutPanel");
            this.gprsTableLayoutPanel.Controls.Add(this.protocolCaptionLabel, 0, 1);
            this.gprsTableLayoutPanel.Controls.Add(this.gprsActivationContextCaptionLabel, 0, 0);
            this.gprsTableLayoutPanel.Controls.Add(this.gprsContextActivationComboBox, 1, 0);
            this.gprsTableLayoutPanel.Controls.Add(this.protocolComboBox, 1, 1);
            this.gprsTableLayoutPanel.Name = "gprsTableLayoutPanel";
            // 
            // protocolCaptionLabel
            // 
            resources.ApplyResources(this.protocolCaptionLabel, "protocolCaptionLabel");
            this.protocolCaptionLabel.Name = "protocolCaptionLabel";
            // 
            // gprsActivationContextCaptionLabel
            // 
            resources.ApplyResources(this.gprsActivationContextCaptionLabel, "gprsActivationContextCaptionLabel");
            this.gprsActivationContextCaptionLabel.Name = "gprsActivationContextCaptionLabel";
            // 
            // gprsContextActivationComboBox
            // 
            resources.ApplyResources(this.gprsContextActivationComboBox, "gprsContextActivationComboBox");
            this.gprsContextActivationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gprsContextActivationComboBox.FormattingEnabled = true;
            this.gprsContextActivationComboBox.Name = "gprsContextActivationComboBox";
            this.gprsContextActivationComboBox.SelectedIndexChanged += new System.EventHandler(this.gprsContextActivationComboBox_SelectedIndexChanged);
            // 
            // protocolComboBox
            // 
            resources.ApplyResources(this.protocolComboBox, "protocolComboBox");
            this.protocolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.protocolComboBox.FormattingEnabled = true;
            this.protocolComboBox.Name = "protocolComboBox";
            // 
            // GprsErrorProvider
            // 
            this.GprsErrorProvider.ContainerControl = this;
            // 
            // serverResoponseTableLayoutPanel
            // 
            resources.ApplyResources(this.serverResoponseTableLayoutPanel, "serverResoponseTableLayoutPanel");
            this.serverResoponseTableLayoutPanel.Controls.Add(this.serverResponseTimeoutCaptionLabel, 0, 0);
            this.serverResoponseTableLayoutPanel.Controls.Add(this.serverResponseTmoNumericUpDown, 1, 0);
            this.serverResoponseTableLayoutPanel.Controls.Add(this.serverResponseTimeoutUnitsLabel, 2, 0);
            this.serverResoponseTableLayoutPanel.Name = "serverResoponseTableLayoutPanel";
            // 
            // serverResponseTimeoutCaptionLabel
            // 
            resources.ApplyResources(this.serverResponseTimeoutCaptionLabel, "serverResponseTimeoutCaptionLabel");
            this.serverResponseTimeoutCaptionLabel.Name = "serverResponseTimeoutCaptionLabel";
            // 
            // serverResponseTmoNumericUpDown
            // 
            resources.ApplyResources(this.serverResponseTmoNumericUpDown, "serverResponseTmoNumericUpDown");
            this.serverResponseTmoNumericUpDown.Name = "serverResponseTmoNumericUpDown";
            // 
            // serverResponseTimeoutUnitsLabel
            // 
            resources.ApplyResources(this.serverResponseTimeoutUnitsLabel, "serverResponseTimeoutUnitsLabel");
            this.serverResponseTimeoutUnitsLabel.Name = "serverResponseTimeoutUnitsLabel";
            // 
            // maxUploadTableLayoutPanel
            // 
            resources.ApplyResources(this.maxUploadTableLayoutPanel, "maxUploadTableLayoutPanel");
            this.maxUploadTableLayoutPanel.Controls.Add(this.sendSmsNumberRoamingComboBox, 4, 1);
            this.maxUploadTableLayoutPanel.Controls.Add(this.sendSmsNumberRoamingCaptionLabel, 3, 1);
            this.maxUploadTableLayoutPanel.Controls.Add(this.sendSmsNumberHomeCaptionLabel, 3, 0);
            this.maxUploadTableLayoutPanel.Controls.Add(this.maxUploadRoamingUnitsLabel, 2, 1);
            this.maxUploadTableLayoutPanel.Controls.Add(this.maxUploadHomeUnitsLabel, 2, 0);
            this.maxUploadTableLayoutPanel.Controls.Add(this.maxUploadInRoamingNumericUpDown, 1, 1);
            this.maxUploadTableLayoutPanel.Controls.Add(this.maxUploadInHomeCaptionLabel, 0, 0);
            this.maxUploadTableLayoutPanel.Controls.Add(this.maxUploadInRoamingCaptionLabel, 0, 1);
            this.maxUploadTableLayoutPanel.Controls.Add(this.maxUploadInHomeNumericUpDown, 1, 0);
            this.maxUploadTableLayoutPanel.Controls.Add(this.sendSmsNumberHomeComboBox, 4, 0);
            this.maxUploadTableLayoutPanel.Name = "maxUploadTableLayoutPanel";
            // 
            // sendSmsNumberRoamingComboBox
            // 
            resources.ApplyResources(this.sendSmsNumberRoamingComboBox, "sendSmsNumberRoamingComboBox");
            this.sendSmsNumberRoamingComboBox.DropDownHeight = 500;
            this.sendSmsNumberRoamingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sendSmsNumberRoamingComboBox.FormattingEnabled = true;
            this.sendSmsNumberRoamingComboBox.Name = "sendSmsNumberRoamingComboBox";
            this.sendSmsNumberRoamingComboBox.SelectedIndexChanged += new System.EventHandler(this.sendSmsNumberRoamingComboBox_SelectedIndexChanged);
            // 
            // sendSmsNumberRoamingCaptionLabel
            // 
            resources.ApplyResources(this.sendSmsNumberRoamingCaptionLabel, "sendSmsNumberRoamingCaptionLabel");
            this.sendSmsNumberRoamingCaptionLabel.Name = "sendSmsNumberRoamingCaptionLabel";
            // 
            // sendSmsNumberHomeCaptionLabel
            // 
            resources.ApplyResources(this.sendSmsNumberHomeCaptionLabel, "sendSmsNumberHomeCaptionLabel");
            this.sendSmsNumberHomeCaptionLabel.Name = "sendSmsNumberHomeCaptionLabel";
            // 
            // maxUploadRoamingUnitsLabel
            // 
            resources.ApplyResources(this.maxUploadRoamingUnitsLabel, "maxUploadRoamingUnitsLabel");
            this.maxUploadRoamingUnitsLabel.Name = "maxUploadRoamingUnitsLabel";
            // 
            // maxUploadHomeUnitsLabel
            // 
            resources.ApplyResources(this.maxUploadHomeUnitsLabel, "maxUploadHomeUnitsLabel");
            this.maxUploadHomeUnitsLabel.Name = "maxUploadHomeUnitsLabel";
            // 
            // maxUploadInRoamingNumericUpDown
            // 
            resources.ApplyResources(this.maxUploadInRoamingNumericUpDown, "maxUploadInRoamingNumericUpDown");
            this.maxUploadInRoamingNumericUpDown.Name = "maxUploadInRoamingNumericUpDown";
            // 
            // maxUploadInHomeCaptionLabel
            // 
            resources.ApplyResources(this.maxUploadInHomeCaptionLabel, "maxUploadInHomeCaptionLabel");
            this.maxUploadInHomeCaptionLabel.Name = "maxUploadInHomeCaptionLabel";
            // 
            // maxUploadInRoamingCaptionLabel
            // 
            resources.ApplyResources(this.maxUploadInRoamingCaptionLabel, "maxUploadInRoamingCaptionLabel");
            this.maxUploadInRoamingCaptionLabel.Name = "maxUploadInRoamingCaptionLabel";
            // 
            // maxUploadInHomeNumericUpDown
            // 
            resources.ApplyResources(this.maxUploadInHomeNumericUpDown, "maxUploadInHomeNumericUpDown");
            this.maxUploadInHomeNumericUpDown.Name = "maxUploadInHomeNumericUpDown";
            // 
            // sendSmsNumberHomeComboBox
            // 
            resources.ApplyResources(this.sendSmsNumberHomeComboBox, "sendSmsNumberHomeComboBox");
            this.sendSmsNumberHomeComboBox.DropDownHeight = 500;
            this.sendSmsNumberHomeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sendSmsNumberHomeComboBox.FormattingEnabled = true;
            this.sendSmsNumberHomeComboBox.Name = "sendSmsNumberHomeComboBox";
            this.sendSmsNumberHomeComboBox.SelectedIndexChanged += new System.EventHandler(this.sendSmsNumberHomeComboBox_SelectedIndexChanged);
            // 
            // dataLimitHomeTxtTableLayoutPanel
            // 
            resources.ApplyResources(this.dataLimitHomeTxtTableLayoutPanel, "dataLimitHomeTxtTableLayoutPanel");
            this.dataLimitHomeTxtTableLayoutPanel.Controls.Add(this.dataLimitHomeDescCaptionLabel, 1, 0);
            this.dataLimitHomeTxtTableLayoutPanel.Controls.Add(this.dataLimitHomeTxtLabel, 0, 0);
            this.dataLimitHomeTxtTableLayoutPanel.Name = "dataLimitHomeTxtTableLayoutPanel";
            // 
            // dataLimitHomeDescCaptionLabel
            // 
            resources.ApplyResources(this.dataLimitHomeDescCaptionLabel, "dataLimitHomeDescCaptionLabel");
            this.dataLimitHomeDescCaptionLabel.Name = "dataLimitHomeDescCaptionLabel";
            // 
            // dataLimitHomeTxtLabel
            // 
            resources.ApplyResources(this.dataLimitHomeTxtLabel, "dataLimitHomeTxtLabel");
            this.dataLimitHomeTxtLabel.Name = "dataLimitHomeTxtLabel";
            // 
            // dataLimitRoamingTxtTableLayoutPanel
            // 
            resources.ApplyResources(this.dataLimitRoamingTxtTableLayoutPanel, "dataLimitRoamingTxtTableLayoutPanel");
            this.dataLimitRoamingTxtTableLayoutPanel.Controls.Add(this.dataLimitRoamingDescCaptionLabel, 1, 0);
            this.dataLimitRoamingTxtTableLayoutPanel.Controls.Add(this.dataLimitRoamingTxtLabel, 0, 0);
            this.dataLimitRoamingTxtTableLayoutPanel.Name = "dataLimitRoamingTxtTableLayoutPanel";
            // 
            // dataLimitRoamingDescCaptionLabel
            // 
            resources.ApplyResources(this.dataLimitRoamingDescCaptionLabel, "dataLimitRoamingDescCaptionLabel");
            this.dataLimitRoamingDescCaptionLabel.Name = "dataLimitRoamingDescCaptionLabel";
            // 
            // dataLimitRoamingTxtLabel
            // 
            resources.ApplyResources(this.dataLimitRoamingTxtLabel, "dataLimitRoamingTxtLabel");
            this.dataLimitRoamingTxtLabel.Name = "dataLimitRoamingTxtLabel";
            // 
            // dataLimitsPanel
            // 
            this.dataLimitsPanel.Controls.Add(this.dataLimitRoamingTxtTableLayoutPanel);
            this.dataLimitsPanel.Controls.Add(this.dataLimitHomeTxtTableLayoutPanel);
            this.dataLimitsPanel.Controls.Add(this.maxUploadTableLayoutPanel);
            resources.ApplyResources(this.dataLimitsPanel, "dataLimitsPanel");
            this.dataLimitsPanel.Name = "dataLimitsPanel";
            // 
            // GprsUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "GprsUserControl";
            this.mainGroupBox.ResumeLayout(false);
            this.gprsParametersTableLayoutPanel.ResumeLayout(false);
            this.gprsParametersTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.serverPortNumericUpDown)).EndInit();
            this.gprsTableLayoutPanel.ResumeLayout(false);
            this.gprsTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GprsErrorProvider)).EndInit();
            this.serverResoponseTableLayoutPanel.ResumeLayout(false);
            this.serverResoponseTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.serverResponseTmoNumericUpDown)).EndInit();
            this.maxUploadTableLayoutPanel.ResumeLayout(false);
            this.maxUploadTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxUploadInRoamingNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxUploadInHomeNumericUpDown)).EndInit();
            this.dataLimitHomeTxtTableLayoutPanel.ResumeLayout(false);
            this.dataLimitHomeTxtTableLayoutPanel.PerformLayout();
            this.dataLimitRoamingTxtTableLayoutPanel.ResumeLayout(false);
            this.dataLimitRoamingTxtTableLayoutPanel.PerformLayout();
            this.dataLimitsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel gprsParametersTableLayoutPanel;
        private System.Windows.Forms.Label apnCaptionLabel;
        private System.Windows.Forms.TextBox apnTextBox;
        private System.Windows.Forms.Label apnUsernameCaptionLabel;
        private System.Windows.Forms.TextBox apnUserNameTextBox;
        private System.Windows.Forms.Label apnPasswordCaptionLabel;
        private System.Windows.Forms.TextBox apnPasswordTextBox;
        private System.Windows.Forms.Label domainCaptionLabel;
        private System.Windows.Forms.Label serverPortCaptionLabel;
        private System.Windows.Forms.NumericUpDown serverPortNumericUpDown;
        private System.Windows.Forms.TableLayoutPanel gprsTableLayoutPanel;
        private System.Windows.Forms.Label protocolCaptionLabel;
        private System.Windows.Forms.Label gprsActivationContextCaptionLabel;
        private System.Windows.Forms.ComboBox gprsContextActivationComboBox;
        private System.Windows.Forms.ComboBox protocolComboBox;
        /// <summary>
        /// Created with the components container, so it is disposed along with it.
        /// </summary>
        private System.Windows.Forms.ErrorProvider GprsErrorProvider;
        private System.Windows.Forms.TextBox domainTextBox;
        private System.Windows.Forms.TableLayoutPanel serverResoponseTableLayoutPanel;
        private System.Windows.Forms.Label serverResponseTimeoutCaptionLabel;
        private System.Windows.Forms.NumericUpDown serverResponseTmoNumericUpDown;
        private System.Windows.Forms.Label serverResponseTimeoutUnitsLabel;
        private System.Windows.Forms.TableLayoutPanel maxUploadTableLayoutPanel;
        private System.Windows.Forms.Label sendSmsNumberHomeCaptionLabel;
        private System.Windows.Forms.Label maxUploadHomeUnitsLabel;
        private System.Windows.Forms.Label maxUploadInHomeCaptionLabel;
        private System.Windows.Forms.NumericUpDown maxUploadInHomeNumericUpDown;
        private System.Windows.Forms.ComboBox sendSmsNumberHomeComboBox;
        private System.Windows.Forms.Label sendSmsNumberRoamingCaptionLabel;
        private System.Windows.Forms.Label maxUploadRoamingUnitsLabel;
        private System.Windows.Forms.Label maxUploadInRoamingCaptionLabel;
        private System.Windows.Forms.NumericUpDown maxUploadInRoamingNumericUpDown;
        private System.Windows.Forms.ComboBox sendSmsNumberRoamingComboBox;
        private System.Windows.Forms.TableLayoutPanel dataLimitRoamingTxtTableLayoutPanel;
        private System.Windows.Forms.Label dataLimitRoamingDescCaptionLabel;
        private System.Windows.Forms.Label dataLimitRoamingTxtLabel;
        private System.Windows.Forms.TableLayoutPanel dataLimitHomeTxtTableLayoutPanel;
        private System.Windows.Forms.Label dataLimitHomeDescCaptionLabel;
        private System.Windows.Forms.Label dataLimitHomeTxtLabel;
        private System.Windows.Forms.Panel dataLimitsPanel;
    }
}
