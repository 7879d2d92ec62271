/*
 * Edits the system section of a configuration profile: the deep sleep mode, the sleep timeout, the
 * ignition source and the high and low voltage levels that go with it. SetDataBindings wraps the
 * profile's System data in a BindingSource filtered to the current profile and binds each
 * control's Text or SelectedValue to a column, writing every change back at once. EndEdit commits
 * whatever is still pending. Picking the ignition source enables the voltage inputs only for its
 * second option, TextChanged clamps typed numbers and flags an inverted high/low pair in red, and
 * leaving the main group box swaps the pair so that high ends at or above low.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using FM5XXXConfigurator.Configuration.Extensions;
using FM5XXXConfigurator.Configuration.Properties;
using Jalterex.Logging;

namespace FM5XXXConfigurator.Configuration
{
    /// <summary>
    /// Builds on the inherited panel, which supplies mainGroupBox, _profile and the binding hooks,
    /// and adds the controls created in InitializeComponent.
    /// </summary>
    public class SystemUserControl : ConfigurationPanelUserControl, IConfigurationControl
    {
        /// <summary>
        /// Availiable deep sleep status options.
        /// </summary>
        static readonly KeyValuePair<byte, string>[] DeepSleepStatus = {
            new KeyValuePair<byte, string>(0, Resources.Disable),
            new KeyValuePair<byte, string>(1, Resources.Enable),
            new KeyValuePair<byte, string>(2, Resources.Deep_Sleep)
        };

        /// <summary>
        /// Availiable ignition source types.
        /// </summary>
        static readonly KeyValuePair<byte, string>[] IgnitionsourceTypes = {
            new KeyValuePair<byte, string>(0, Resources.DIN1),
            new KeyValuePair<byte, string>(1, Resources.ExternalVoltage)
        };

        /// <summary>
        /// Holds only the two voltage inputs, so edits to the sleep timeout never run the red
        /// high/low check.
        /// </summary>
        private readonly IList<NumericUpDown> _numericUpDownControls;
        /// <summary>
        /// Null until SetDataBindings first runs, which is why EndEdit checks it; each rebinding
        /// replaces it with a new instance.
        /// </summary>
        private BindingSource _bindingSource;
        private IContainer components;
        private Label sleepSettingsCaptionLabel;
        private TableLayoutPanel deepSleepTableLayoutPanel;
        private ComboBox deepSleepStatusComboBox;
        private Label sleepModeCaptionLabel;
        private Label sleepTimeoutCaptionLabel;
        private NumericUpDown sleepTimeoutNumericUpDown;
        private ComboBox ignitionSourceComboBox;
        private Label ignitionSourceCaptionLabel;
        private GroupBox ignitionSourceGroupBox;
        private TableLayoutPanel ignitionSourceTableLayoutPanel;
        private Label highVoltageLevelCaptionLabel;
        private Label lowVoltageLevelCaptionLabel;
        private NumericUpDown highVoltageLevelNumericUpDown;
        private NumericUpDown lowVoltageLevelNumericUpDown;
        private Label sleepTimeoutUnitsLabel;

        /// <summary>
        /// Creates instance of <b>SystemUserControl</b>.
        /// </summary>
        public SystemUserControl()
        {
            // Must run first, because every control touched below is created there.
            InitializeComponent();

            deepSleepStatusComboBox.Initialize(DeepSleepStatus);
            ignitionSourceComboBox.Initialize(IgnitionsourceTypes);
            // The handler reads SelectedValue as a byte, matching the byte keys of
            // IgnitionsourceTypes.
            ignitionSourceComboBox.SelectedValueChanged += IgnitionSourceComboBox_SelectedValueChanged;

            // These ranges are kept by numericUpDown_TextChanged, which rewrites typed text
            // outside them to the nearest bound.
            sleepTimeoutNumericUpDown.Minimum = 1;
            sleepTimeoutNumericUpDown.Maximum = 9000;
            sleepTimeoutNumericUpDown.TextChanged += numericUpDown_TextChanged;

            highVoltageLevelNumericUpDown.Minimum = 0;
            highVoltageLevelNumericUpDown.Maximum = 30000;
            highVoltageLevelNumericUpDown.TextChanged += numericUpDown_TextChanged;

            lowVoltageLevelNumericUpDown.Minimum = 0;
            lowVoltageLevelNumericUpDown.Maximum = 30000;
            lowVoltageLevelNumericUpDown.TextChanged += numericUpDown_TextChanged;

            _numericUpDownControls = new List<NumericUpDown> { highVoltageLevelNumericUpDown, lowVoltageLevelNumericUpDown };
        }

        /// <summary>
        /// Ends data editing.
        /// </summary>
        public override void EndEdit()
        {
            base.EndEdit();

            // Sets pending data into bound control source
            if (_bindingSource != null)
            {
                // Pushes the current control values into the bound DataRowView so the row holds
                // them.
                _bindingSource.EndEdit();
            }
        }

        /// <summary>
        /// Sets data bindings to <see cref="Control"/> objects according to current profile number.
        /// </summary>
        /// <param name="profileNumber">Number of profile.</param>
        protected override void SetDataBindings(int profileNumber)
        {
            base.SetDataBindings(profileNumber);

            // Initializes BindingSource with parsed Profile profiles.
            _bindingSource = new BindingSource
            {
                DataSource = _profile.System,
                Filter = string.Format("ProfileNumber={0}", CurrentProfileNumber)
            };

            // Creates bindings between controls and BindingSource
            deepSleepStatusComboBox.DataBindings.Add("SelectedValue", _bindingSource,
                "DeepSleepEnable");
            // DataBindings[0] is the binding just added only if the control had none before, which
            // is the state ClearDataBindings leaves it in; OnPropertyChanged writes each change to
            // the row immediately instead of waiting for validation.
            deepSleepStatusComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            sleepTimeoutNumericUpDown.DataBindings.Add("Text", _bindingSource,
                "SleepTmo");
            sleepTimeoutNumericUpDown.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // An empty filtered view, e.g. no row with this profile number, skips the reset.
            if (_bindingSource.List.Count > 0)
            {
                // Resets invalid values
                var row = (DataRowView)_bindingSource.List[0];
                // IgnitionsourceTypes has two entries, so a stored value above 1 (say 5) becomes 0
                // in the first row; this runs before the combo is bound, so the combo is bound to
                // a key its list contains.
                if (Convert.ToInt32(row["IgnitionSource"]) > IgnitionsourceTypes.Length - 1)
                    row["IgnitionSource"] = 0;
            }

            ignitionSourceComboBox.DataBindings.Add("SelectedValue", _bindingSource,
                "IgnitionSource");
            ignitionSourceComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            highVoltageLevelNumericUpDown.DataBindings.Add("Text", _bindingSource,
                "HighVoltageLevel");
            highVoltageLevelNumericUpDown.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            lowVoltageLevelNumericUpDown.DataBindings.Add("Text", _bindingSource,
                "LowVoltageLevel");
            lowVoltageLevelNumericUpDown.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        }

        /// <summary>
        /// Clears all data bindings.
        /// </summary>
        protected override void ClearDataBindings()
        {
            base.ClearDataBindings();

            // Removing the bindings lets SetDataBindings add fresh ones that sit at
            // DataBindings[0], and stops edits from flowing into the previous profile's row.
            deepSleepStatusComboBox.DataBindings.Clear();
            sleepTimeoutNumericUpDown.DataBindings.Clear();
            ignitionSourceComboBox.DataBindings.Clear();
            highVoltageLevelNumericUpDown.DataBindings.Clear();
            lowVoltageLevelNumericUpDown.DataBindings.Clear();
        }

        /// <summary>
        /// Occurs when user changest value in voltage NumericUpDown control.
        /// Changes <see cref="NumericUpDown"/> controls foreColor if high vlue is lesser than low value.
        /// Swaps values on form leave event.
        /// </summary>
        void numericUpDown_TextChanged(object sender, System.EventArgs e)
        {
            // Shared by all three numeric inputs; any other sender is ignored.
            var numericUpDown = sender as NumericUpDown;
            if (numericUpDown == null)
                return;

            // Checks text
            long value;
            // Empty or non-integer text fails to parse and is left alone. For example, 40000 typed
            // in a voltage input is rewritten to 30000, and 0 in the sleep timeout becomes 1; the
            // rewrite raises TextChanged again, and that second call finds the value in range.
            if (long.TryParse(numericUpDown.Text, out value))
            {
                // Adjusts value and avoids exceptions.
                if (value < numericUpDown.Minimum)
                    numericUpDown.Text = numericUpDown.Minimum.ToString(CultureInfo.InvariantCulture);
                else if (value > numericUpDown.Maximum)
                    numericUpDown.Text = numericUpDown.Maximum.ToString(CultureInfo.InvariantCulture);

                // Only the voltage pair is compared; red means high is below low, e.g. high 12000
                // with low 14000.
                if (_numericUpDownControls.Contains(numericUpDown))
                    SetHighLowNumericUpDownForeColor(highVoltageLevelNumericUpDown.Value >= lowVoltageLevelNumericUpDown.Value);

                // Changes low level value if it is greater than high level value while the voltage
                // inputs are disabled; enabled inputs keep the entry, show red and swap on leave.
                if (!lowVoltageLevelNumericUpDown.Enabled && highVoltageLevelNumericUpDown.Value < lowVoltageLevelNumericUpDown.Value)
                    lowVoltageLevelNumericUpDown.Value = highVoltageLevelNumericUpDown.Value;
            }
        }

        /// <summary>
        /// Occurs when value is changed in ignition source type ComboBox.
        /// </summary>
        void IgnitionSourceComboBox_SelectedValueChanged(object sender, System.EventArgs e)
        {
            byte type = (byte)((ComboBox)sender).SelectedValue;
            // Key 0 (DIN1) and any unknown key disable the voltage inputs; only key 1
            // (ExternalVoltage) enables them.
            switch (type)
            {
                case 0:
                    EnableExternalVoltage(false);
                    break;
                case 1:
                    EnableExternalVoltage(true);
                    break;
                default:
                    EnableExternalVoltage(false);
                    break;
            }
        }

        /// <summary>
        /// Enables or disables high and low voltage NumericUpDown controls.
        /// </summary>
        void EnableExternalVoltage(bool enable)
        {
            // Enables/disables voltage controls
            highVoltageLevelNumericUpDown.Enabled = enable;
            // Disabling the low input also turns on the low-to-high clamp in
            // numericUpDown_TextChanged, and disabled inputs are skipped when the red colour is
            // applied.
            lowVoltageLevelNumericUpDown.Enabled = enable;
        }

        void SetHighLowNumericUpDownForeColor(bool valid)
        {
            // Disabled inputs keep whatever colour they last had.
            _numericUpDownControls.Where(x => x.Enabled).ToList().ForEach(c => c.ForeColor = valid ? SystemColors.WindowText : Color.Red);
        }

        /// <summary>
        /// Occurs event of leaving <b>Sleep</b> GroupBox.
        /// Checks high and low <see cref="NumericUpDown"/> values and change positions depending of value.
        /// </summary>
        void mainGroupBox_Leave(object sender, System.EventArgs e)
        {
            // Runs when focus leaves the inherited mainGroupBox; values that are equal or already
            // in order need nothing.
            if (highVoltageLevelNumericUpDown.Value >= lowVoltageLevelNumericUpDown.Value)
                return;

            SwapHighLowNumericUpDownValues();
        }

        /// <summary>
        /// Swaps high and low values in voltage <see cref="NumericUpDown"/> controls.
        /// </summary>
        private void SwapHighLowNumericUpDownValues()
        {
            // Low is set before high, so the in-between state (both equal to the old high) is
            // valid. For example, high 12000 and low 14000 become high 14000 and low 12000, and
            // the last TextChanged restores the normal colour while the Text bindings write both
            // values to the row.
            decimal value = lowVoltageLevelNumericUpDown.Value;
            lowVoltageLevelNumericUpDown.Value = highVoltageLevelNumericUpDown.Value;
            highVoltageLevelNumericUpDown.Value = value;
        }

        /// <summary>
        /// Releases resources and sets <b>null</b> to components.
        /// </summary>
        /// <param name="disposing">Value indicating whether managed objects will be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not from a finalizer.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Each voltage Maximum is set to 30000 before its Value, because the
        /// NumericUpDown default maximum of 100 would reject 30000 or 14000. The defaults are sleep
        /// timeout 1, high 30000 and low 14000 until the bindings overwrite them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SystemUserControl));
            this.sleepSettingsCaptionLabel = new Label();
            this.deepSleepTableLayoutPanel = new TableLayoutPanel();
            this.deepSleepStatusComboBox = new ComboBox();
            this.sleepModeCaptionLabel = new Label();
            this.sleepTimeoutCaptionLabel = new Label();
            this.sleepTimeoutNumericUpDown = new NumericUpDown();
            this.sleepTimeoutUnitsLabel = new Label();
            this.ignitionSourceComboBox = new ComboBox();
            this.ignitionSourceCaptionLabel = new Label();
            this.ignitionSourceGroupBox = new GroupBox();
            this.ignitionSourceTableLayoutPanel = new TableLayoutPanel();
            this.highVoltageLevelCaptionLabel = new Label();
            this.lowVoltageLevelCaptionLabel = new Label();
            this.highVoltageLevelNumericUpDown = new NumericUpDown();
            this.lowVoltageLevelNumericUpDown = new NumericUpDown();
            this.mainGroupBox.SuspendLayout();
            this.deepSleepTableLayoutPanel.SuspendLayout();
            this.sleepTimeoutNumericUpDown.BeginInit();
            this.ignitionSourceGroupBox.SuspendLayout();
            this.ignitionSourceTableLayoutPanel.SuspendLayout();
            this.highVoltageLevelNumericUpDown.BeginInit();
            this.lowVoltageLevelNumericUpDown.BeginInit();
            this.SuspendLayout();
            // 
            // mainGroupBox
            // 
            this.mainGroupBox.Controls.Add(this.ignitionSourceGroupBox);
            this.mainGroupBox.Controls.Add(this.deepSleepTableLayoutPanel);
            this.mainGroupBox.Controls.Add(this.sleepSettingsCaptionLabel);
            resources.ApplyResources(this.mainGroupBox, "mainGroupBox");
            this.mainGroupBox.Leave += new System.EventHandler(this.mainGroupBox_Leave);
            // 
            // sleepSettingsCaptionLabel
            // 
            resources.ApplyResources(this.sleepSettingsCaptionLabel, "sleepSettingsCaptionLabel");
            this.sleepSettingsCaptionLabel.Name = "sleepSettingsCaptionLabel";
            // 
            // deepSleepTableLayoutPanel
            // 
            resources.ApplyResources(this.deepSleepTableLayoutPanel, "deepSleepTableLayoutPanel");
            this.deepSleepTableLayoutPanel.Controls.Add(this.deepSleepStatusComboBox, 1, 0);
            this.deepSleepTableLayoutPanel.Controls.Add(this.sleepModeCaptionLabel, 0, 0);
            this.deepSleepTableLayoutPanel.Controls.Add(this.sleepTimeoutCaptionLabel, 0, 1);
            this.deepSleepTableLayoutPanel.Controls.Add(this.sleepTimeoutNumericUpDown, 1, 1);
            this.deepSleepTableLayoutPanel.Controls.Add(this.sleepTimeoutUnitsLabel, 2, 1);
            this.deepSleepTableLayoutPanel.Name = "deepSleepTableLayoutPanel";
            // 
            // deepSleepStatusComboBox
            // 
            resources.ApplyResources(this.deepSleepStatusComboBox, "deepSleepStatusComboBox");
            this.deepSleepStatusComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.deepSleepStatusComboBox.FormattingEnabled = true;
            this.deepSleepStatusComboBox.Name = "deepSleepStatusComboBox";
            // 
            // sleepModeCaptionLabel
            // 
            resources.ApplyResources(this.sleepModeCaptionLabel, "sleepModeCaptionLabel");
            this.sleepModeCaptionLabel.Name = "sleepModeCaptionLabel";
            // 
            // sleepTimeoutCaptionLabel
            // 
            resources.ApplyResources(this.sleepTimeoutCaptionLabel, "sleepTimeoutCaptionLabel");
            this.sleepTimeoutCaptionLabel.Name = "sleepTimeoutCaptionLabel";
            // 
            // sleepTimeoutNumericUpDown
            // 
            resources.ApplyResources(this.sleepTimeoutNumericUpDown, "sleepTimeoutNumericUpDown");
            this.sleepTimeoutNumericUpDown.Name = "sleepTimeoutNumericUpDown";
            this.sleepTimeoutNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // sleepTimeoutUnitsLabel
            // 
            resources.ApplyResources(this.sleepTimeoutUnitsLabel, "sleepTimeoutUnitsLabel");
            this.sleepTimeoutUnitsLabel.Name = "sleepTimeoutUnitsLabel";
            // 
            // ignitionSourceComboBox
            // 
            resources.ApplyResources(this.ignitionSourceComboBox, "ignitionSourceComboBox");
            this.ignitionSourceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ignitionSourceComboBox.FormattingEnabled = true;
            this.ignitionSourceComboBox.Name = "ignitionSourceComboBox";
            // 
            // ignitionSourceCaptionLabel
            // 
            resources.ApplyResources(this.ignitionSourceCaptionLabel, "ignitionSourceCaptionLabel");
            this.ignitionSourceCaptionLabel.Name = "ignitionSourceCaptionLabel";
            // 
            // ignitionSourceGroupBox
            // 
            this.ignitionSourceGroupBox.Controls.Add(this.ignitionSourceTableLayoutPanel);
            resources.ApplyResources(this.ignitionSourceGroupBox, "ignitionSourceGroupBox");
            this.ignitionSourceGroupBox.Name = "ignitionSourceGroupBox";
            this.ignitionSourceGroupBox.TabStop = false;
            // 
            // ignitionSourceTableLayoutPanel
            // 
            resources.ApplyResources(this.ignitionSourceTableLayoutPanel, "ignitionSourceTableLayoutPanel");
            this.ignitionSourceTableLayoutPanel.Controls.Add(this.ignitionSourceComboBox, 1, 1);
            this.ignitionSourceTableLayoutPanel.Controls.Add(this.highVoltageLevelCaptionLabel, 2, 0);
            this.ignitionSourceTableLayoutPanel.Controls.Add(this.lowVoltageLevelCaptionLabel, 3, 0);
            this.ignitionSourceTableLayoutPanel.Controls.Add(this.highVoltageLevelNumericUpDown, 2, 1);
            this.ignitionSourceTableLayoutPanel.Controls.Add(this.lowVoltageLevelNumericUpDown, 3, 1);
            this.ignitionSourceTableLayoutPanel.Controls.Add(this.ignitionSourceCaptionLabel, 0, 1);
            this.ignitionSourceTableLayoutPanel.Name = "ignitionSourceTableLayoutPanel";
            // 
            // highVoltageLevelCaptionLabel
            // 
            resources.ApplyResources(this.highVoltageLevelCaptionLabel, "highVoltageLevelCaptionLabel");
            this.highVoltageLevelCaptionLabel.Name = "highVoltageLevelCaptionLabel";
            // 
            // lowVoltageLevelCaptionLabel
            // 
            resources.ApplyResources(this.lowVoltageLevelCaptionLabel, "lowVoltageLevelCaptionLabel");
            this.lowVoltageLevelCaptionLabel.Name = "lowVoltageLevelCaptionLabel";
            // 
            // highVoltageLevelNumericUpDown
            // 
            resources.ApplyResources(this.highVoltageLevelNumericUpDown, "highVoltageLevelNumericUpDown");
            this.highVoltageLevelNumericUpDown.Maximum = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.highVoltageLevelNumericUpDown.Name = "highVoltageLevelNumericUpDown";
            this.highVoltageLevelNumericUpDown.Value = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            // 
            // lowVoltageLevelNumericUpDown
            // 
            resources.ApplyResources(this.lowVoltageLevelNumericUpDown, "lowVoltageLevelNumericUpDown");
            this.lowVoltageLevelNumericUpDown.Maximum = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.lowVoltageLevelNumericUpDown.Name = "lowVoltageLevelNumericUpDown";
            this.lowVoltageLevelNumericUpDown.Value = new decimal(new int[] {
            14000,
            0,
            0,
            0});
            // 
            // SystemUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.MinimumSize = new System.Drawing.Size(201, 56);
            this.Name = "SystemUserControl";
            this.mainGroupBox.ResumeLayout(false);
            this.mainGroupBox.PerformLayout();
            this.deepSleepTableLayoutPanel.ResumeLayout(false);
            this.deepSleepTableLayoutPanel.PerformLayout();
            this.sleepTimeoutNumericUpDown.EndInit();
            this.ignitionSourceGroupBox.ResumeLayout(false);
            this.ignitionSourceTableLayoutPanel.ResumeLayout(false);
            this.ignitionSourceTableLayoutPanel.PerformLayout();
            this.highVoltageLevelNumericUpDown.EndInit();
            this.lowVoltageLevelNumericUpDown.EndInit();
            this.ResumeLayout(false);
        }
    }
}
