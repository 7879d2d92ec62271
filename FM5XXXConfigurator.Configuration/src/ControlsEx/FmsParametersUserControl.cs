/*
 * A single table row in a Windows Forms control that shows one FMS parameter: a name label, a
 * formatted value label, a send-data combo box, a data-acquisition combo box and low and high
 * threshold boxes. The integer set through ParameterNr drives all per-parameter behaviour, so
 * callers set it before ShowValue. ShowValue first calls CheckLowHighVisible to apply threshold
 * limits and choose the acquisition options, then formats the raw value for valueLabel.
 * SetDataBindings ties the four editors to SendData, DataAcquisition, Low and High on a
 * BindingSource, and ClearDataBindings removes those bindings. Clicks on the row raise
 * panelClicked, and send-data selections raise sendDataChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FM5XXXConfigurator.Configuration.Properties;

namespace FM5XXXConfigurator.Configuration.ControlsEx
{
    public class FmsParametersUserControl : UserControl
    {
        #region Class Fields

        /// <summary>
        /// The combo box binds with ValueMember "Key", so the bound SendData property gets the byte
        /// key (0 to 3) and users see the resource text.
        /// </summary>
        private static readonly KeyValuePair<byte, string>[] SendDataStatus = new[]
            {
                new KeyValuePair<byte, string>(0, Resources.Disable),
                new KeyValuePair<byte, string>(1, Resources.SendToServer_OnLow),
                new KeyValuePair<byte, string>(2, Resources.SendToServer_OnHigh),
                new KeyValuePair<byte, string>(3, Resources.SendToServer_OnPanic),
            };

        /// <summary>
        /// The six-option acquisition list. CheckLowHighVisible swaps it in only for parameter
        /// numbers that have low and high thresholds.
        /// </summary>
        private static readonly KeyValuePair<byte, string>[] DataAcquisitionStatus6 = new[]
            {
                new KeyValuePair<byte, string>(0, Resources.Monitoring),
                new KeyValuePair<byte, string>(1, Resources.OnChange),
                new KeyValuePair<byte, string>(2, Resources.Hysteresis),
                new KeyValuePair<byte, string>(3, Resources.EventOnExit),
                new KeyValuePair<byte, string>(4, Resources.EventOnEntrance),
                new KeyValuePair<byte, string>(5, Resources.EventOnBoth),
            };

        /// <summary>
        /// The default two-option acquisition list, assigned in the constructor.
        /// </summary>
        private static readonly KeyValuePair<byte, string>[] DataAcquisitionStatus2 = new[]
            {
                new KeyValuePair<byte, string>(0, Resources.Monitoring),
                new KeyValuePair<byte, string>(1, Resources.OnChange),
            };

        /// <summary>
        /// Parameter number, written only through ParameterNr and read by ShowValue,
        /// CheckLowHighVisible, GetMinimum and GetMaximum. It stays 0 until set, and 0 formats as a
        /// pedal state.
        /// </summary>
        private int nr;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label valueLabel;
        private Label parameterLabel;
        private ComboBox sendDataComboBox;
        private ComboBox dataAcquisitionComboBox;
        private NumericUpDown highNumericUpDown;
        private NumericUpDown lowNumericUpDown;
        /// <summary>
        /// Every branch of levelNumericUpDown_TextChanged calls Clear before SetError, so at most
        /// one error icon shows across both threshold boxes.
        /// </summary>
        private ErrorProvider levelErrorProvider;

        #endregion

        #region Public Methods

        /// <summary>
        /// Hides all four editors and leaves both labels visible. A later ShowValue for a threshold
        /// parameter makes the low and high boxes visible again, but nothing here re-shows the
        /// combo boxes.
        /// </summary>
        public void HideAllParams()
        {
            sendDataComboBox.Visible = dataAcquisitionComboBox.Visible = lowNumericUpDown.Visible = highNumericUpDown.Visible = false;
        }

        /// <summary>
        /// Hides only the threshold boxes. CheckLowHighVisible can show them again on the next
        /// ShowValue.
        /// </summary>
        public void HideLowHigh()
        {
            lowNumericUpDown.Visible = highNumericUpDown.Visible = false;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The constructor wires TextChanged for the threshold boxes here rather than in
        /// InitializeComponent. Both boxes share one handler, which tells them apart by sender.
        /// </summary>
        public FmsParametersUserControl()
        {
            InitializeComponent();
            sendDataComboBox.DisplayMember = "Value";
            sendDataComboBox.ValueMember = "Key";
            sendDataComboBox.DataSource = SendDataStatus;

            dataAcquisitionComboBox.DisplayMember = "Value";
            dataAcquisitionComboBox.ValueMember = "Key";
            dataAcquisitionComboBox.DataSource = DataAcquisitionStatus2;

            lowNumericUpDown.TextChanged += levelNumericUpDown_TextChanged;
            highNumericUpDown.TextChanged += levelNumericUpDown_TextChanged;
        }

        #endregion

        #region Data Binding

        /// <summary>
        /// Each binding is set to update the source on every property change, not on validation.
        /// DataBindings[0] assumes the binding just added is the control's only one, so call
        /// ClearDataBindings before binding to another source.
        /// </summary>
        public void SetDataBindings(BindingSource bindingSource)
        {
            sendDataComboBox.DataBindings.Add("SelectedValue", bindingSource, "SendData");
            sendDataComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            dataAcquisitionComboBox.DataBindings.Add("SelectedValue", bindingSource, "DataAcquisition");
            dataAcquisitionComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // This binds Text instead of Value, so typed text reaches the source on each change,
            // after the TextChanged handler has clamped it.
            lowNumericUpDown.DataBindings.Add("Text", bindingSource, "Low");
            lowNumericUpDown.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            highNumericUpDown.DataBindings.Add("Text", bindingSource, "High");
            highNumericUpDown.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        }

        /// <summary>
        /// Removes every binding from the four editors, so the control stops writing to the old
        /// BindingSource before SetDataBindings is called again.
        /// </summary>
        public void ClearDataBindings()
        {
            sendDataComboBox.DataBindings.Clear();
            dataAcquisitionComboBox.DataBindings.Clear();
            lowNumericUpDown.DataBindings.Clear();
            highNumericUpDown.DataBindings.Clear();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Shared by both threshold boxes. It first clamps the changed box to its range, then
        /// checks high against low and shows at most one error on the box that changed.
        /// </summary>
        private void levelNumericUpDown_TextChanged(object sender, EventArgs e)
        {
            var item = sender as NumericUpDown;
            if (item != null)
            {
                long value;
                // Only whole numbers take part in clamping. Text such as "1.5" or "abc" skips this
                // step and goes straight to the checks below.
                if (long.TryParse(item.Text, out value))
                {
                    if (value < item.Minimum)
                    {
                        // Rewriting Text raises TextChanged again, so this handler runs a second
                        // time with the in-range value. For example, with Maximum 125 (parameter
                        // 6), typing 200 becomes "125".
                        item.Text = item.Minimum.ToString();
                    }
                    else if (value > item.Maximum)
                    {
                        item.Text = item.Maximum.ToString();
                    }
                }
            }

            // Empty text gets the NoNumberEntered error on the box that changed.
            if (!string.IsNullOrEmpty(item.Text))
            {
                decimal high;
                decimal low;
                // Both boxes must parse as decimals. If either fails, the NoValidNumberEntered
                // error goes on the sender, even when the sender's own text is valid.
                if (decimal.TryParse(highNumericUpDown.Text, out high) && decimal.TryParse(lowNumericUpDown.Text, out low))
                {
                    // For example, low 50 and high 20 puts the HighLevelLowLevelWarning on
                    // whichever box was edited last. Equal values are accepted.
                    if (high < low)
                    {
                        levelErrorProvider.Clear();
                        levelErrorProvider.SetError(item, Resources.HighLevelLowLevelWarning);
                    }
                    else
                    {
                        levelErrorProvider.Clear();
                    }
                }
                else
                {
                    levelErrorProvider.Clear();
                    levelErrorProvider.SetError(item, Resources.NoValidNumberEntered);
                }
            }
            else
            {
                levelErrorProvider.Clear();
                levelErrorProvider.SetError(item, Resources.NoNumberEntered);
            }
        }

        #endregion

        #region Parameters

        public string ParameterName
        {
            get { return parameterLabel.Text; }
            set { parameterLabel.Text = value; }
        }

        public string Parameter
        {
            get { return valueLabel.Text; }
            set { valueLabel.Text = value; }
        }

        /// <summary>
        /// Searches the threshold list linearly. On a match it shows both boxes, gives them
        /// identical limits and switches to the six-option acquisition list. For other numbers it
        /// changes nothing, so the boxes and list keep whatever state they already had.
        /// </summary>
        private void CheckLowHighVisible()
        {
            int[] thresholdParameterNumbers = new int[]{1,5,6,7,8,9,12,15,18,21,24,27,30,33,36,39,42,45,48,51,54,55,60,61,74,75,76,79,80,82};
            for (int i = 0; i < thresholdParameterNumbers.Length; i++)
            {
                if (nr == thresholdParameterNumbers[i])
                {
                    lowNumericUpDown.Visible = highNumericUpDown.Visible = true;
                    lowNumericUpDown.Minimum = highNumericUpDown.Minimum = GetMinimum();
                    lowNumericUpDown.Maximum = highNumericUpDown.Maximum = GetMaximum();
                    // GetDecimalPlaces returns 0 for every parameter, so both boxes always show
                    // whole numbers.
                    lowNumericUpDown.DecimalPlaces = highNumericUpDown.DecimalPlaces = GetDecimalPlaces(); 
                    dataAcquisitionComboBox.DataSource = DataAcquisitionStatus6;
                    break;
                }
            }
        }

        /// <summary>
        /// Lower bound for a threshold parameter. Numbers not listed, including 12 to 54, fall
        /// through to 0.
        /// </summary>
        private decimal GetMinimum()
        {
            if (nr == 1) return new decimal(0);

            if (nr == 5) return new decimal(0);

            if (nr == 6) return new decimal(0);

            if (nr == 7) return new decimal(0);

            if (nr == 8) return new decimal(1);

            if (nr == 9) return new decimal(0);

            if (nr == 55) return new decimal(0);

            if (nr == 60) return new decimal(0);

            if (nr == 61) return new decimal(-160635);

            if (nr == 74) return new decimal(0);

            if (nr == 75) return new decimal(-40);

            if (nr == 76) return new decimal(-237);

            if (nr == 79) return new decimal(0);

            if (nr == 80) return new decimal(0);

            if (nr == 82) return new decimal(0);

            return new decimal(0);
        }

        /// <summary>
        /// Upper bound for a threshold parameter. Numbers not matched return 0.
        /// </summary>
        private decimal GetMaximum()
        {
            if (nr == 1) return new decimal(65536);

            if (nr == 5) return new decimal(102);

            if (nr == 6) return new decimal(125);

            // This uses the decimal constructor that takes the low, middle and high 32-bit parts,
            // a sign flag and a scale. The scale gives the count of digits after the decimal
            // point.
            if (nr == 7) return new decimal(-419430405, 4, 0, false, 1);

            if (nr == 8) return new decimal(102);

            if (nr == 9) return new decimal(8031875, 0, 0, false, 3);

            // The numbers 12 to 54, in steps of 3, share one maximum of 32766.
            if (nr == 12 || nr == 15 || nr == 18 || nr == 21 || nr == 24 || nr == 27 || nr == 30 || nr == 33 || nr == 36 || nr == 39 || nr == 42 || nr == 45 || nr == 48 || nr == 51 || nr == 54)
                return new decimal(32766);

            if (nr == 55) return new decimal(214748364);

            if (nr == 60) return new decimal(21055406);

            if (nr == 61) return new decimal(167040);

            if (nr == 74) return new decimal(65000);

            if (nr == 75) return new decimal(210);

            if (nr == 76) return new decimal(1770);

            if (nr == 79) return new decimal(321275, 0, 0, false, 2);

            if (nr == 80) return new decimal(1255, 0, 0, false, 1);

            if (nr == 82) return new decimal(-83886081, 0, 0, false, 3);

            return new decimal(0);
        }

        /// <summary>
        /// Feeds DecimalPlaces in CheckLowHighVisible. It returns 0 regardless of nr.
        /// </summary>
        private int GetDecimalPlaces()
        {
            return 0;
        }
        #endregion

        #region Get FMS Data Value

        /// <summary>
        /// Calls CheckLowHighVisible before formatting so the limits and acquisition list match nr.
        /// It then either appends a unit after a space or maps a code through a lookup helper. For
        /// example, nr 9 with "1500" shows "1500 rpm". Numbers with no branch, such as 10, 11 or
        /// 78, show the raw string.
        /// </summary>
        public void ShowValue(string value)
        {
            CheckLowHighVisible();

            string displayText = value;
            if (nr == 0 || nr == 3) displayText = GetPedal(value);
            else if (nr == 1) displayText = value + " km/h";
            else if (nr == 2) displayText = GetCruiseControl(value);
            else if (nr == 4) displayText = GetPTOState(value);
            else if (nr == 5 || nr == 6 || nr == 8) displayText = value + " %";
            else if (nr == 7) displayText = value + " liters";
            else if (nr == 9) displayText = value + " rpm";
            else if (nr == 12 || nr == 15 || nr == 18 || nr == 21 || nr == 24 || nr == 27 || nr == 30 || nr == 33 || nr == 36 || nr == 39 || nr == 42 || nr == 45 || nr == 48 || nr == 51 || nr == 54)
                displayText = value + " kg";
            else if (nr == 56 || nr == 57) displayText = value;
            else if (nr == 55) displayText = value + " hours";
            else if (nr == 58) displayText = GetDiagnostics(value);
            else if (nr == 59) displayText = GetRequests(value);
            else if (nr == 60) displayText = value + " m";
            else if (nr == 61) displayText = value + " km";
            else if (nr == 62) displayText = GetMotion(value);
            else if (nr == 63 || nr == 64) displayText = GetWorkingState(value);
            else if (nr == 65) displayText = GetOverspeed(value);
            else if (nr == 66 || nr == 67) displayText = GetDriverState(value);
            else if (nr == 68 || nr == 69) displayText = GetCardState(value);
            else if (nr == 70) displayText = GetDirectionState(value);
            else if (nr == 71) displayText = GetPerformanceState(value);
            else if (nr == 72) displayText = GetHandlingState(value);
            else if (nr == 73) displayText = GetSystemEventState(value);
            else if (nr == 74) displayText = value + " km/h";
            else if (nr == 75 || nr == 76) displayText = value + " ºC";
            else if (nr == 77) displayText = value;
            else if (nr == 79) displayText = value + " litres/h";
            else if (nr == 80) displayText = value + " km/litre";
            else if (nr == 81) displayText = GetPTOEngagement(value);
            else if (nr == 82) displayText = value + " litres";
            // Writes the label directly, just as the Parameter setter does.
            valueLabel.Text = displayText;
        }

        /// <summary>
        /// Every lookup helper below compares the exact string. Anything unmatched, such as "01" or
        /// " 1", comes back unchanged and is shown raw.
        /// </summary>
        private string GetPTOEngagement(string value)
        {
            if (value == "0") return "No PTO drive is engaged";
            if (value == "1") return "At least one PTO drive is engaged";
            if (value == "2") return "Error";
            if (value == "3") return "Not available";
            return value;
        }

        private string GetSystemEventState(string value)
        {
            if (value == "0") return " No Tacho Event";
            if (value == "1") return "Tacho Event";
            return value;
        }

        private string GetHandlingState(string value)
        {
            if (value == "0") return "No Handling Information";
            if (value == "1") return "Handling Information";
            return value;
        }

        private string GetPerformanceState(string value)
        {
            if (value == "0") return "Normal Performance";
            if (value == "1") return "Performance Analysis";
            return value;
        }

        private string GetDirectionState(string value)
        {
            if (value == "0") return "Forward";
            if (value == "1") return "Reverse";
            return value;
        }

        private string GetCardState(string value)
        {
            if (value == "0") return "Card not present";
            if (value == "1") return "Card present";
            return value;
        }

        /// <summary>
        /// Codes 7 to 13 have no text, so they are shown as the number itself.
        /// </summary>
        private string GetDriverState(string value)
        {
            if (value == "0") return "Normal";
            if (value == "1") return "15min bef. 4,5h";
            if (value == "2") return "4,5h reached";
            if (value == "3") return "15min bef. 9h";
            if (value == "4") return "9h reached";
            if (value == "5") return "15min bef. 16h";
            if (value == "6") return "16h reached";
            if (value == "14") return "Error";
            if (value == "15") return "Not available";
            return value;
        }

        private string GetOverspeed(string value)
        {
            if (value == "0") return "No Overspeed";
            if (value == "1") return "Overspeed";
            return value;
        }

        private string GetWorkingState(string value)
        {
            if (value == "0") return "Rest";
            if (value == "1") return "Driver Available";
            if (value == "2") return "Work";
            if (value == "3") return "Drive";
            if (value == "4") return "Error";
            if (value == "5") return "Not available";
            return value;
        }

        private string GetMotion(string value)
        {
            if (value == "0") return "Motion not detected";
            if (value == "1") return "Motion detected";
            return value;
        }

        private string GetRequests(string value)
        {
            if (value == "0") return "Request is not supported";
            if (value == "1") return "Request is supported";
            if (value == "2") return "Reserved";
            if (value == "3") return "Don´t care";
            return value;
        }

        private string GetDiagnostics(string value)
        {
            if (value == "0") return "Diagnostics is not supported";
            if (value == "1") return "Diagnostics is supported";
            if (value == "2") return "Reserved";
            if (value == "3") return "Don´t care";
            return value;
        }

        /// <summary>
        /// Unlike most helpers here, this one and the PTO and pedal helpers take their text from
        /// Resources.
        /// </summary>
        private string GetCruiseControl(string value)
        {
            if (value == "0") return Resources.FMS_off_disabled;
            if (value == "1") return Resources.FMS_Set;
            if (value == "2") return Resources.FMS_not_available;
            return value;
        }

        /// <summary>
        /// Maps only the codes 0, 5 and 31. Any other code is shown unchanged.
        /// </summary>
        private string GetPTOState(string value)
        {
            if (value == "0") return Resources.FMS_off_disabled;
            if (value == "5") return Resources.FMS_Set;
            if (value == "31") return Resources.FMS_not_available;
            return value;
        }

        private string GetPedal(string value)
        {
            if (value == "0") return Resources.FMS_pedal_released;
            if (value == "1") return Resources.FMS_pedal_depressed;
            return value;
        }
        #endregion

        #region Event Handling

        /// <summary>
        /// Private backing delegate for the public panelClicked event. It is null until someone
        /// subscribes.
        /// </summary>
        private event EventHandler _panelClicked;

        /// <summary>
        /// Raises panelClicked with this control as sender and no arguments. With no subscribers it
        /// does nothing.
        /// </summary>
        protected void OnPanelClicked()
        {
            if (this._panelClicked != null)
            {
                this._panelClicked(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Forwards subscriptions to the private delegate, so only this class can raise the event.
        /// </summary>
        public event EventHandler panelClicked
        {
            add
            {
                this._panelClicked += value;
            }
            remove
            {
                this._panelClicked -= value;
            }
        }
        /// <summary>
        /// Clicks on the table, the value label and the parameter label all raise the same event,
        /// so the row acts as one click target. The combo boxes and threshold boxes are not wired
        /// to it.
        /// </summary>
        private void tableLayoutPanel1_MouseClick(object sender, MouseEventArgs e)
        {
            OnPanelClicked();
        }

        private void valueLabel_Click(object sender, EventArgs e)
        {
            OnPanelClicked();
        }

        private void parameterLabel_Click(object sender, EventArgs e)
        {
            OnPanelClicked();
        }

        /// <summary>
        /// Backing delegate for sendDataChanged.
        /// </summary>
        private event EventHandler _sendDataChanged;

        /// <summary>
        /// Passes the original sender through, so subscribers receive the ComboBox rather than this
        /// control.
        /// </summary>
        protected void OnSendDataChanged(object sender, EventArgs e)
        {
            if (this._sendDataChanged != null)
            {
                this._sendDataChanged(sender, e);
            }
        }

        public event EventHandler sendDataChanged
        {
            add
            {
                this._sendDataChanged += value;
            }
            remove
            {
                this._sendDataChanged -= value;
            }
        }

        /// <summary>
        /// Forwards every selection change of the send-data combo box, whether the user or a
        /// binding made it.
        /// </summary>
        private void sendDataComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnSendDataChanged(sender, e);
        }

        #endregion

        #region Other


        /// <summary>
        /// Write-only parameter number. Set it before ShowValue, which reads it to choose limits
        /// and formatting.
        /// </summary>
        public int ParameterNr
        {
            set { nr = value; }
        }

        /// <summary>
        /// When true, the width becomes the first two column widths plus 6 (124 + 96 + 6 = 226), so
        /// only the name and value columns show. When false, it goes back to the designer width of
        /// 664.
        /// </summary>
        public bool MonitoringMode
        {
            set
            {
                if (value)
                {
                    Width = Convert.ToInt32(tableLayoutPanel1.ColumnStyles[0].Width) +
                            Convert.ToInt32(tableLayoutPanel1.ColumnStyles[1].Width) + 6;
                }
                else
                {
                    Width = 664;
                }
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposing components also disposes levelErrorProvider, which was created with that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out one 664-pixel row of six columns, in order: parameter name, value, send data,
        /// data acquisition, low and high. The threshold boxes start hidden until
        /// CheckLowHighVisible shows them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.dataAcquisitionComboBox = new ComboBox();
            this.parameterLabel = new Label();
            this.sendDataComboBox = new ComboBox();
            this.lowNumericUpDown = new NumericUpDown();
            this.highNumericUpDown = new NumericUpDown();
            this.valueLabel = new Label();
            this.levelErrorProvider = new ErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.lowNumericUpDown)).BeginInit();
            ((ISupportInitialize)(this.highNumericUpDown)).BeginInit();
            ((ISupportInitialize)(this.levelErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 124F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 96F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 98F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 98F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 115F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.dataAcquisitionComboBox, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.parameterLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.sendDataComboBox, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lowNumericUpDown, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.highNumericUpDown, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.valueLabel, 1, 0);
            this.tableLayoutPanel1.Location = new Point(0, -2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(664, 40);
            this.tableLayoutPanel1.TabIndex = 8;
            this.tableLayoutPanel1.MouseClick += new MouseEventHandler(this.tableLayoutPanel1_MouseClick);
            // 
            // dataAcquisitionComboBox
            // 
            this.dataAcquisitionComboBox.Anchor = AnchorStyles.Left;
            this.dataAcquisitionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dataAcquisitionComboBox.FormattingEnabled = true;
            this.dataAcquisitionComboBox.Location = new Point(329, 9);
            this.dataAcquisitionComboBox.Name = "dataAcquisitionComboBox";
            this.dataAcquisitionComboBox.Size = new Size(92, 21);
            this.dataAcquisitionComboBox.TabIndex = 4;
            // 
            // parameterLabel
            // 
            this.parameterLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.parameterLabel.AutoSize = true;
            this.parameterLabel.Location = new Point(5, 7);
            this.parameterLabel.Name = "parameterLabel";
            this.parameterLabel.Size = new Size(118, 26);
            this.parameterLabel.TabIndex = 1;
            this.parameterLabel.Text = "High resolution engine total fuel used";
            this.parameterLabel.Click += new EventHandler(this.parameterLabel_Click);
            // 
            // sendDataComboBox
            // 
            this.sendDataComboBox.Anchor = AnchorStyles.Left;
            this.sendDataComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.sendDataComboBox.FormattingEnabled = true;
            this.sendDataComboBox.Location = new Point(229, 9);
            this.sendDataComboBox.Name = "sendDataComboBox";
            this.sendDataComboBox.Size = new Size(92, 21);
            this.sendDataComboBox.TabIndex = 3;
            this.sendDataComboBox.SelectedIndexChanged += new EventHandler(this.sendDataComboBox_SelectedIndexChanged);
            // 
            // lowNumericUpDown
            // 
            this.lowNumericUpDown.Anchor = AnchorStyles.Left;
            this.lowNumericUpDown.Location = new Point(429, 10);
            this.lowNumericUpDown.Name = "lowNumericUpDown";
            this.lowNumericUpDown.Size = new Size(95, 20);
            this.lowNumericUpDown.TabIndex = 5;
            this.lowNumericUpDown.Visible = false;
            // 
            // highNumericUpDown
            // 
            this.highNumericUpDown.Anchor = AnchorStyles.Left;
            this.highNumericUpDown.Location = new Point(546, 10);
            this.highNumericUpDown.Name = "highNumericUpDown";
            this.highNumericUpDown.Size = new Size(95, 20);
            this.highNumericUpDown.TabIndex = 6;
            this.highNumericUpDown.Visible = false;
            // 
            // valueLabel
            // 
            this.valueLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.valueLabel.AutoSize = true;
            this.valueLabel.Location = new Point(131, 2);
            this.valueLabel.Name = "valueLabel";
            this.valueLabel.Size = new Size(90, 36);
            this.valueLabel.TabIndex = 2;
            this.valueLabel.Text = "High resolution engine total fuel used";
            this.valueLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.valueLabel.Click += new EventHandler(this.valueLabel_Click);
            // 
            // levelErrorProvider
            // 
            this.levelErrorProvider.ContainerControl = this;
            // 
            // FmsParametersUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FmsParametersUserControl";
            this.Size = new Size(664, 38);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.lowNumericUpDown)).EndInit();
            ((ISupportInitialize)(this.highNumericUpDown)).EndInit();
            ((ISupportInitialize)(this.levelErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
