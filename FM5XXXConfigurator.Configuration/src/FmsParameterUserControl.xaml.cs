using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using FM5XXXConfigurator.Configuration.Fms.Data;
using Strings = FM5XXXConfigurator.Configuration.Properties.Resources;

namespace FM5XXXConfigurator.Configuration
{
    /// <summary>
    /// One parameter row of the auto CAN tab: name, last value and, for a configurable parameter,
    /// its FMS row's SendData and DataAcquisition, plus Low and High where the parameter has a
    /// range. While monitoring, the row shows only once it has a value and its filter box is
    /// checked.
    /// </summary>
    public partial class FmsParameterUserControl
    {
        /// <summary>
        /// The keys are what SendData stores, as in the WinForms row FmsParametersUserControl.
        /// </summary>
        private static readonly KeyValuePair<byte, string>[] SendDataStatus = new[]
        {
            new KeyValuePair<byte, string>(0, Strings.Disable),
            new KeyValuePair<byte, string>(1, Strings.SendToServer_OnLow),
            new KeyValuePair<byte, string>(2, Strings.SendToServer_OnHigh),
            new KeyValuePair<byte, string>(3, Strings.SendToServer_OnPanic),
        };

        /// <summary>
        /// Keys 2..5 work on Low and High, so only parameters with a range list them.
        /// </summary>
        private static readonly KeyValuePair<byte, string>[] DataAcquisitionStatus6 = new[]
        {
            new KeyValuePair<byte, string>(0, Strings.Monitoring),
            new KeyValuePair<byte, string>(1, Strings.OnChange),
            new KeyValuePair<byte, string>(2, Strings.Hysteresis),
            new KeyValuePair<byte, string>(3, Strings.EventOnExit),
            new KeyValuePair<byte, string>(4, Strings.EventOnEntrance),
            new KeyValuePair<byte, string>(5, Strings.EventOnBoth),
        };

        private static readonly KeyValuePair<byte, string>[] DataAcquisitionStatus2 = new[]
        {
            new KeyValuePair<byte, string>(0, Strings.Monitoring),
            new KeyValuePair<byte, string>(1, Strings.OnChange),
        };

        private readonly FmsParameter _parameter;
        private string _dataValue;
        private bool _monitoring;

        public FmsParameterUserControl(FmsParameter parameter)
        {
            InitializeComponent();
            _parameter = parameter;
            NameTextBlock.Text = parameter.Name;
            SendDataComboBox.ItemsSource = SendDataStatus;
            var hasRange = parameter.Min.HasValue;
            DataAcquisitionComboBox.ItemsSource = hasRange ? DataAcquisitionStatus6 : DataAcquisitionStatus2;
            LowTextBox.Visibility = HighTextBox.Visibility = hasRange ? Visibility.Visible : Visibility.Hidden;
            // Axle and tire locations have no FMS row: their row shows the value only.
            if (!parameter.Configurable)
                SendDataComboBox.Visibility = DataAcquisitionComboBox.Visibility = Visibility.Hidden;
            FilterCheckBox.Checked += (sender, e) => UpdateVisibility();
            FilterCheckBox.Unchecked += (sender, e) => UpdateVisibility();
        }

        public bool Monitoring
        {
            set
            {
                _monitoring = value;
                UpdateVisibility();
            }
        }

        /// <summary>
        /// True once the row holds a value, live or the offline "0".
        /// </summary>
        public bool FilterAvailable
        {
            get { return !string.IsNullOrEmpty(_dataValue); }
        }

        public bool FilterShow
        {
            set { FilterCheckBox.IsChecked = value; }
        }

        /// <summary>
        /// The raw value from the device, shown through the parameter's GetDisplayValue and
        /// followed by its units; an empty value clears the cell.
        /// </summary>
        public string DataValue
        {
            set
            {
                // Scanned data arrives on the serial port's thread.
                if (!Dispatcher.CheckAccess())
                {
                    Dispatcher.Invoke(new Action(() => DataValue = value));
                    return;
                }
                _dataValue = value;
                var text = _parameter.GetDisplayValue(value);
                ValueTextBlock.Text = string.IsNullOrEmpty(value) || _parameter.Units == null
                    ? text
                    : text + " " + _parameter.Units;
                UpdateVisibility();
            }
        }

        public bool Configurable
        {
            get { return _parameter.Configurable; }
        }

        /// <summary>
        /// The row's combo and text boxes bind to SendData, DataAcquisition, Low and High of this
        /// FMS row.
        /// </summary>
        public void SetDataBindings(DataRowView fmsRow)
        {
            DataContext = fmsRow;
        }

        private void UpdateVisibility()
        {
            Visibility = !_monitoring || (FilterAvailable && FilterCheckBox.IsChecked == true)
                ? Visibility.Visible
                : Visibility.Collapsed;
        }
    }
}
