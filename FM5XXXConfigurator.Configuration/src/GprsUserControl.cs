/*
 * Edits one profile's GPRS settings by binding the controls to rows of the inherited _profile's
 * GPRS and Gsm tables, filtered by profile number, with every binding writing back as soon as the
 * control's value changes. The enable and protocol lists come from fixed byte-keyed pairs. The two
 * SMS recipient lists are rebuilt from the profile's Securnum rows by RefreshSecurnum, which runs
 * during SetDataBindings and again whenever the control is visible and repaints. While the user
 * types, the numeric boxes are clamped to their ranges and the text boxes are stripped of unwanted
 * characters. ClearDataBindings must undo SetDataBindings before the control is bound again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FM5XXXConfigurator.Configuration.Properties;

namespace FM5XXXConfigurator.Configuration
{
    public partial class GprsUserControl : ConfigurationPanelUserControl, IConfigurationControl
    {
        /// <summary>
        /// Display text in Key and the byte written to the Enable column in Value. CheckEnable
        /// unboxes SelectedValue as byte, so the values must stay bytes.
        /// </summary>
        private static readonly KeyValuePair<string, byte>[] gprsStatus =
        {
            new KeyValuePair<string, byte>(Resources.Disable, 0),
            new KeyValuePair<string, byte>(Resources.Enable, 1)
        };

        /// <summary>
        /// The reverse layout from gprsStatus: Key is the byte stored in the Protocol column and
        /// Value is the display text, which is why the member names are swapped below.
        /// </summary>
        private static readonly KeyValuePair<byte, string>[] protocols =
        {
            new KeyValuePair<byte, string>(0, Resources.Protocol_TCP),
            new KeyValuePair<byte, string>(1, Resources.Protocol_UDP)
        };

        /// <summary>
        /// GPRS rows for the current profile. It stays null until SetDataBindings runs, so every
        /// user checks for null first.
        /// </summary>
        private BindingSource _bindingSource;
        /// <summary>
        /// Gsm rows for the current profile. Only the server response timeout is bound to this
        /// source.
        /// </summary>
        private BindingSource _gsmBindingSource;

        public GprsUserControl()
        {
            InitializeComponent();
            // ValueMember is set before DataSource. When the first item is selected and the
            // handler calls CheckEnable, SelectedValue is then already the byte and not the whole
            // pair.
            gprsContextActivationComboBox.DisplayMember = "Key";
            gprsContextActivationComboBox.ValueMember = "Value";
            gprsContextActivationComboBox.DataSource = gprsStatus;

            protocolComboBox.DisplayMember = "Value";
            protocolComboBox.ValueMember = "Key";
            protocolComboBox.DataSource = protocols;

            // Covers the full unsigned 16-bit port range, 0 to 65535.
            portNumericUpDown.Minimum = UInt16.MinValue;
            portNumericUpDown.Maximum = UInt16.MaxValue;
            // The range alone does not stop out-of-range typing, so this handler puts the text
            // back inside the bounds while the user types.
            portNumericUpDown.TextChanged += numericUpDown_TextChanged;

            // 30 to 300 seconds. No TextChanged clamp is attached to this box.
            serverResponseTmoNumericUpDown.Minimum = 30;
            serverResponseTmoNumericUpDown.Maximum = 300;

            // 1 to 10000, which the designer labels as MB.
            maxUploadInHomeNumericUpDown.Minimum = 1;
            maxUploadInHomeNumericUpDown.Maximum = 10000;
            maxUploadInHomeNumericUpDown.TextChanged += numericUpDown_TextChanged;

            maxUploadInRoamingNumericUpDown.Minimum = 1;
            maxUploadInRoamingNumericUpDown.Maximum = 10000;
            maxUploadInRoamingNumericUpDown.TextChanged += numericUpDown_TextChanged;

            // Every edit of these four boxes passes through ValidateTextBox.
            apnTextBox.TextChanged += textBox_TextChanged;
            userNameTextBox.TextChanged += textBox_TextChanged;
            passwordTextBox.TextChanged += textBox_TextChanged;
            domainTextBox.TextChanged += textBox_TextChanged;

            // Both events go to the same handler. While the control is visible, each repaint
            // therefore rebuilds the SMS lists and reselects the stored values from the GPRS row.
            VisibleChanged += GprsUserControl_VisibleChanged;
            Paint += GprsUserControl_VisibleChanged;

            // Only the members are set here, because the DataSource is assigned each time
            // RefreshSecurnum runs.
            sendSmsNumberHomeComboBox.ValueMember = "Key";
            sendSmsNumberHomeComboBox.DisplayMember = "Value";

            sendSmsNumberRoamingComboBox.ValueMember = "Key";
            sendSmsNumberRoamingComboBox.DisplayMember = "Value";
        }

        public override void EndEdit()
        {
            // The base edit ends first, then any pending edit in each local source is committed to
            // its row.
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

        protected override void SetDataBindings(int profileNumber)
        {
            base.SetDataBindings(profileNumber);

            // The filter uses CurrentProfileNumber, not the profileNumber argument, so it relies
            // on the base call having set that value.
            _bindingSource = new BindingSource
                                 {
                                     DataSource = _profile.GPRS,
                                     Filter = string.Format("ProfileNumber={0}", CurrentProfileNumber)
                                 };

            _gsmBindingSource = new BindingSource
                                    {
                                        DataSource = _profile.Gsm,
                                        Filter = string.Format("ProfileNumber={0}", CurrentProfileNumber)
                                    };

            // OnPropertyChanged writes to the row on every selection or keystroke, not only when
            // the control loses focus and validates.
            gprsContextActivationComboBox.DataBindings.Add("SelectedValue", _bindingSource, "Enable");
            gprsContextActivationComboBox.DataBindings[0].DataSourceUpdateMode =
                DataSourceUpdateMode.OnPropertyChanged;

            apnTextBox.DataBindings.Add("Text", _bindingSource, "Apn");
            apnTextBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            userNameTextBox.DataBindings.Add("Text", _bindingSource, "UserName");
            userNameTextBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            passwordTextBox.DataBindings.Add("Text", _bindingSource, "Password");
            passwordTextBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // The domain box edits the TargetServerIp column, so a host name or an address in text
            // form goes into that column.
            domainTextBox.DataBindings.Add("Text", _bindingSource, "TargetServerIp");
            domainTextBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            protocolComboBox.DataBindings.Add("SelectedValue", _bindingSource, "Protocol");
            protocolComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // Unlike the others, this binding is passed to SetBindingHandlers, with formatting off
            // and the update mode given directly in Add.
            SetBindingHandlers(portNumericUpDown.DataBindings.Add("Text", _bindingSource, "TargetServerPort", false,
                                                                  DataSourceUpdateMode.OnPropertyChanged));

            serverResponseTmoNumericUpDown.DataBindings.Add("Text", _gsmBindingSource, "ServerResponseTmo");
            serverResponseTmoNumericUpDown.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            maxUploadInHomeNumericUpDown.DataBindings.Add("Text", _bindingSource, "DataLimitInHome");
            maxUploadInHomeNumericUpDown.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            maxUploadInRoamingNumericUpDown.DataBindings.Add("Text", _bindingSource, "DataLimitInRoaming");
            maxUploadInRoamingNumericUpDown.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            // The SMS combos need their DataSource before their SelectedValue is bound. Otherwise
            // the stored byte has no item with a matching Key to select.
            RefreshSecurnum();
            sendSmsNumberHomeComboBox.DataBindings.Add("SelectedValue", _bindingSource, "SendSmsNumberHome");
            sendSmsNumberHomeComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            sendSmsNumberRoamingComboBox.DataBindings.Add("SelectedValue", _bindingSource, "SendSmsNumberRoaming");
            sendSmsNumberRoamingComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        }

        /// <summary>
        /// Each control bound in SetDataBindings is cleared here. Binding the same property twice
        /// throws, and the DataBindings[0] lookups would find the old binding.
        /// </summary>
        protected override void ClearDataBindings()
        {
            base.ClearDataBindings();

            gprsContextActivationComboBox.DataBindings.Clear();
            protocolComboBox.DataBindings.Clear();

            apnTextBox.DataBindings.Clear();
            userNameTextBox.DataBindings.Clear();
            passwordTextBox.DataBindings.Clear();
            domainTextBox.DataBindings.Clear();
            portNumericUpDown.DataBindings.Clear();

            serverResponseTmoNumericUpDown.DataBindings.Clear();

            maxUploadInHomeNumericUpDown.DataBindings.Clear();
            sendSmsNumberHomeComboBox.DataBindings.Clear();
            maxUploadInRoamingNumericUpDown.DataBindings.Clear();
            sendSmsNumberRoamingComboBox.DataBindings.Clear();
        }

        /// <summary>
        /// 0 maps to false and 1 to true. The context combo itself stays enabled so the user can
        /// turn GPRS back on.
        /// </summary>
        private void CheckEnable()
        {
            bool enable = Convert.ToBoolean((byte)gprsContextActivationComboBox.SelectedValue);

            protocolComboBox.Enabled = enable;
            gprsParametersTableLayoutPanel.Enabled = enable;
            serverResoponseTableLayoutPanel.Enabled = enable;

            dataLimitsPanel.Enabled = enable;
        }

        private void RefreshSecurnum()
        {
            if (_profile != null)
            {
                // The same profile filter as the binding sources, applied directly to the Securnum
                // table.
                var securnumRows = _profile.Securnum.Select(string.Format("ProfileNumber={0}", CurrentProfileNumber));

                // Each list has one more entry than there are rows, for the "None" entry. Separate
                // arrays keep the two combos from sharing one currency manager, which would make
                // choosing in one combo move the other.
                var autorizedPhoneNumbers = new KeyValuePair<byte, string>[securnumRows.Length + 1];
                var autorizedPhoneSmsNumbers = new KeyValuePair<byte, string>[securnumRows.Length + 1];
                autorizedPhoneNumbers[0] = new KeyValuePair<byte, string>(0,"None");
                autorizedPhoneSmsNumbers[0] = new KeyValuePair<byte, string>(0, "None");
                // Key i is the 1-based row position. For example, two Securnum rows give keys 0
                // ("None"), 1 and 2, so each key equals its list index.
                for (byte i = 1; i < securnumRows.Length + 1; i++)
                {
                    autorizedPhoneNumbers[i] = new KeyValuePair<byte, string>(i, securnumRows[i-1]["AuthPhoneNum"].ToString());
                    autorizedPhoneSmsNumbers[i] = new KeyValuePair<byte, string>(i, securnumRows[i-1]["AuthPhoneNum"].ToString());
                }
                var gprsRows = _profile.GPRS.Select(string.Format("ProfileNumber={0}", CurrentProfileNumber));
                // Assumes the profile has a GPRS row; without one, [0] throws here. The stored values
                // are list positions, so 0 is "None" and n is the nth authorized number in row
                // order.
                var home = Convert.ToByte(gprsRows[0]["SendSmsNumberHome"]);
                var roaming = Convert.ToByte(gprsRows[0]["SendSmsNumberRoaming"]);
                sendSmsNumberHomeComboBox.DataSource = autorizedPhoneNumbers;
                sendSmsNumberRoamingComboBox.DataSource = autorizedPhoneSmsNumbers;
                // The selection is made by index, which works only because keys equal positions. A
                // stored value above the row count makes this assignment throw. The assignment
                // also raises SelectedIndexChanged, which updates the description panels.
                sendSmsNumberHomeComboBox.SelectedIndex = home;
                sendSmsNumberRoamingComboBox.SelectedIndex = roaming;
            }
        }

        /// <summary>
        /// Removes non-ASCII characters and commas, then moves the caret left by the number of
        /// removed characters that were before it. For example, "a,b" with the caret at 3 becomes
        /// "ab" with the caret at 2.
        /// </summary>
        private void ValidateTextBox(TextBox textBox)
        {
            int selectionStart = textBox.SelectionStart;
            string text = textBox.Text;

            var sb = new System.Text.StringBuilder();
            int index = 0;
            foreach (char c in text)
            {
                if (c < 128 && c != ',')
                {
                    sb.Append(c);
                }
                else if (index < textBox.SelectionStart)
                {
                    selectionStart--;
                }
                index++;
            }

            // Setting Text raises TextChanged again, but that nested pass finds nothing to strip.
            textBox.Text = sb.ToString();
            textBox.SelectionStart = selectionStart;
        }

        private void gprsContextActivationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckEnable();
        }

        private void numericUpDown_TextChanged(object sender, EventArgs e)
        {
            var current = sender as NumericUpDown;
            if (current != null)
            {
                long inputValue;
                // Empty or non-numeric text is left alone. Only a parsed number outside the range
                // is replaced: typing 70000 in the port box becomes 65535, and 0 in an upload box
                // becomes 1.
                if (long.TryParse(current.Text, out inputValue))
                {
                    if (inputValue < current.Minimum)
                    {
                        current.Text = current.Minimum.ToString();
                    }
                    else if (inputValue > current.Maximum)
                    {
                        current.Text = current.Maximum.ToString();
                    }
                }
            }
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            ValidateTextBox((TextBox)sender);
        }

        /// <summary>
        /// Runs for both VisibleChanged and Paint. It does nothing while the control is hidden.
        /// </summary>
        private void GprsUserControl_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                RefreshSecurnum();
            }
        }

        private void sendSmsNumberHomeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var current = sender as ComboBox;
            // Index 0 is the "None" entry, so no SMS goes out and the message preview is greyed
            // out.
            if (current.SelectedIndex == 0)
            {
                dataLimitHomeTxtTableLayoutPanel.Enabled = false;
                dataLimitHomeDescLabel.Text = Resources.SmsWontBeSent;
            }
            else
            {
                dataLimitHomeTxtTableLayoutPanel.Enabled = true;
                dataLimitHomeDescLabel.Text = Resources.SmsWillBeSent;
            }
        }

        private void sendSmsNumberRoamingComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var current = sender as ComboBox;
            // Mirrors the home handler for the roaming list and its own preview panel.
            if (current.SelectedIndex == 0)
            {
                dataLimitRoamingTxtTableLayoutPanel.Enabled = false;
                dataLimitRoamingDescLabel.Text = Resources.SmsWontBeSent;
            }
            else
            {
                dataLimitRoamingTxtTableLayoutPanel.Enabled = true;
                dataLimitRoamingDescLabel.Text = Resources.SmsWillBeSent;
            }
        }

        #region IConfigurationControl Members

        /// <summary>
        /// Write-only. The value fills the IMEI slot of both message previews through the resource
        /// format strings.
        /// </summary>
        public string ImeiString
        {
            set
            {
                dataLimitHomeTxtLabel.Text = string.Format(Resources.ReachedDataLimitInHome, value);
                dataLimitRoamingTxtLabel.Text = string.Format(Resources.ReachedDataLimitInRoaming, value);
            }
        }

        /// <summary>
        /// Refilters both the GPRS and the Gsm rows.
        /// </summary>
        public void SelectProfile(int profileNumber)
        {
            if (_bindingSource != null)
            {
                // Spaces around "=" are accepted by the DataView filter syntax, so this matches
                // the form used in SetDataBindings. The SMS lists are not rebuilt here.
                _bindingSource.Filter = string.Format("ProfileNumber = {0}", profileNumber);
            }

            if (_gsmBindingSource != null)
            {
                _gsmBindingSource.Filter = string.Format("ProfileNumber = {0}", profileNumber);
            }
        }

        #endregion
    }
}
