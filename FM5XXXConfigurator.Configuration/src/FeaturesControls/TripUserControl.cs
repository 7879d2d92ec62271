/*
 * Binds four controls to the current profile's Trip row through one BindingSource made in
 * SetDataBindings. Each change is written at once, and EndEdit commits any edit still pending.
 * ClearDataBindings removes the bindings so the panel can be bound again for another profile.
 * Choosing Enable also checks free record bytes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FM5XXXConfigurator.Configuration.Extensions;
using FM5XXXConfigurator.Configuration.Properties;

namespace FM5XXXConfigurator.Configuration.FeaturesControls
{
    /// <summary>
    /// Edits one profile's trip settings: trip detection on or off, the start/stop speed, the
    /// ignition timeout and continuous distance counting.
    /// </summary>
    public class TripUserControl : ConfigurationPanelUserControl, IConfigurationControl
    {
        /// <summary>
        /// Caption and byte pairs for the combo boxes. Because SelectedValue is bound to the Trip
        /// columns, the bytes are what those columns hold: 0 for disable and 1 for enable.
        /// </summary>
        private static readonly KeyValuePair<string, byte>[] TripStatus =
        {
            new KeyValuePair<string, byte>(Resources.Disable, 0),
            new KeyValuePair<string, byte>(Resources.Enable, 1)
        };

        private static readonly KeyValuePair<string, byte>[] ContinuousCountingStatus =
        {
            new KeyValuePair<string, byte>(Resources.Disable, 0),
            new KeyValuePair<string, byte>(Resources.Enable, 1)
        };

        private BindingSource _bindingSource;
        private TableLayoutPanel tripTableLayoutPanel;
        private ComboBox enableComboBox;
        private NumericUpDown startStopSpeedNumericUpDown;
        private NumericUpDown timeoutNumericUpDown;
        private ComboBox continuousCountingComboBox;

        public TripUserControl()
        {
            InitializeComponent();

            enableComboBox.Initialize(TripStatus);
            continuousCountingComboBox.Initialize(ContinuousCountingStatus);
            // The limits are those of the Trip columns: a byte speed and a 16-bit timeout.
            startStopSpeedNumericUpDown.Maximum = byte.MaxValue;
            timeoutNumericUpDown.Maximum = ushort.MaxValue;
        }

        public override void EndEdit()
        {
            base.EndEdit();
            // EndEdit can come before any profile was bound, when no BindingSource exists yet.
            if (_bindingSource != null)
            {
                _bindingSource.EndEdit();
            }
        }

        protected override void SetDataBindings(int profileNumber)
        {
            // The filter below reads _profile and CurrentProfileNumber, so the base call must come
            // first.
            base.SetDataBindings(profileNumber);

            // The filter leaves only the current profile's row; each change is written at once.
            _bindingSource = new BindingSource { DataSource = _profile.Trip, Filter = string.Format("ProfileNumber={0}", CurrentProfileNumber) };
            enableComboBox.DataBindings.Add("SelectedValue", _bindingSource, "Enable", false, DataSourceUpdateMode.OnPropertyChanged);
            // The numeric boxes bind Text, not Value, with formatting off, and SetBindingHandlers
            // is given these two bindings only.
            SetBindingHandlers(startStopSpeedNumericUpDown.DataBindings.Add("Text", _bindingSource, "StartStopSpeed", false, DataSourceUpdateMode.OnPropertyChanged));
            SetBindingHandlers(timeoutNumericUpDown.DataBindings.Add("Text", _bindingSource, "Timeout", false, DataSourceUpdateMode.OnPropertyChanged));
            continuousCountingComboBox.DataBindings.Add("SelectedValue", _bindingSource, "ContinuousCounting", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        protected override void ClearDataBindings()
        {
            base.ClearDataBindings();
            // Clearing is needed before a rebind: adding a second binding to the same property of
            // a control throws in Windows Forms.
            enableComboBox.DataBindings.Clear();
            startStopSpeedNumericUpDown.DataBindings.Clear();
            timeoutNumericUpDown.DataBindings.Clear();
            continuousCountingComboBox.DataBindings.Clear();
        }

        private void enableComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A trip takes record bytes, so only enabling is checked.
            if (enableComboBox.SelectedIndex == 1)
            {
                enableComboBox.DisableIfNoBytesAvailable();
            }
        }

        private static void AddCaption(TableLayoutPanel table, string text, int column, int row)
        {
            table.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left }, column, row);
        }

        private void InitializeComponent()
        {
            this.tripTableLayoutPanel = new TableLayoutPanel();
            this.enableComboBox = new ComboBox();
            this.startStopSpeedNumericUpDown = new NumericUpDown();
            this.timeoutNumericUpDown = new NumericUpDown();
            this.continuousCountingComboBox = new ComboBox();
            this.mainGroupBox.SuspendLayout();
            this.SuspendLayout();
            //
            // mainGroupBox
            //
            this.mainGroupBox.Controls.Add(this.tripTableLayoutPanel);
            this.mainGroupBox.Size = new System.Drawing.Size(380, 150);
            this.mainGroupBox.Text = "Trip";
            //
            // tripTableLayoutPanel
            //
            this.tripTableLayoutPanel.ColumnCount = 3;
            this.tripTableLayoutPanel.RowCount = 4;
            this.tripTableLayoutPanel.Location = new System.Drawing.Point(6, 19);
            this.tripTableLayoutPanel.Size = new System.Drawing.Size(366, 120);
            this.tripTableLayoutPanel.Name = "tripTableLayoutPanel";
            AddCaption(this.tripTableLayoutPanel, "Trip", 0, 0);
            this.tripTableLayoutPanel.Controls.Add(this.enableComboBox, 1, 0);
            AddCaption(this.tripTableLayoutPanel, "Start/stop speed", 0, 1);
            this.tripTableLayoutPanel.Controls.Add(this.startStopSpeedNumericUpDown, 1, 1);
            AddCaption(this.tripTableLayoutPanel, "km/h", 2, 1);
            AddCaption(this.tripTableLayoutPanel, "Ignition off timeout", 0, 2);
            this.tripTableLayoutPanel.Controls.Add(this.timeoutNumericUpDown, 1, 2);
            AddCaption(this.tripTableLayoutPanel, "s", 2, 2);
            AddCaption(this.tripTableLayoutPanel, "Continuous distance counting", 0, 3);
            this.tripTableLayoutPanel.Controls.Add(this.continuousCountingComboBox, 1, 3);
            //
            // enableComboBox
            //
            this.enableComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.enableComboBox.Name = "enableComboBox";
            this.enableComboBox.SelectedIndexChanged += new EventHandler(this.enableComboBox_SelectedIndexChanged);
            //
            // startStopSpeedNumericUpDown
            //
            this.startStopSpeedNumericUpDown.Name = "startStopSpeedNumericUpDown";
            //
            // timeoutNumericUpDown
            //
            this.timeoutNumericUpDown.Name = "timeoutNumericUpDown";
            //
            // continuousCountingComboBox
            //
            this.continuousCountingComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.continuousCountingComboBox.Name = "continuousCountingComboBox";
            //
            // TripUserControl
            //
            this.Name = "TripUserControl";
            this.Size = new System.Drawing.Size(380, 150);
            this.mainGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
