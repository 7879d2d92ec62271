/*
 * Provides the FMS/CAN configuration panel, with an automatic tab that lists vehicle parameters by
 * category and shows live values, and a manual tab of CAN property rows. Scan asks the shared
 * GpsSerialPort for FMS data, and its FMSDataReceived event fills each parameter control by
 * position. SetDataBindings filters the profile's DataTables to one profile number and binds
 * configurable parameter controls and manual CAN controls to the filtered rows, also by position.
 * Offline configuration fills every value with "0", and those values are blanked again on the next
 * Monitoring change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Configuration.Annotations;
using FM5XXXConfigurator.Configuration.ControlsEx;
using FM5XXXConfigurator.Configuration.Fms.Data;
using FM5XXXConfigurator.Configuration.Properties;
using FM5XXXConfigurator.Protocol;
using FM5XXXConfigurator.Protocol.FMEventArgs;
using Strings = FM5XXXConfigurator.Configuration.Properties.Resources;

namespace FM5XXXConfigurator.Configuration
{
    public partial class FmsUserControl : INotifyPropertyChanged
    {
        /// <summary>
        /// Disable/Enable choices stored as byte 0 or 1; set as the ItemsSource of
        /// VehicleProtocolComboBox.
        /// </summary>
        private static readonly KeyValuePair<byte, string>[] VehicleNetworkProtocol = new[]
        {
            new KeyValuePair<byte, string>(0, Strings.Disable),
            new KeyValuePair<byte, string>(1, Strings.Enable)
        };

        /// <summary>
        /// Keys are baud rates in kbps; key 0 pairs with the autobaud label rather than a rate.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] CanBaudrateOptions = new[]
        {
            new KeyValuePair<int, string>(0, Strings.kbps_autobaud),
            new KeyValuePair
                <int, string>(50, Strings.kbps_50),
            new KeyValuePair
                <int, string>(100, Strings.kbps_100),
            new KeyValuePair
                <int, string>(125, Strings.kbps_125),
            new KeyValuePair
                <int, string>(250, Strings.kbps_250),
            new KeyValuePair
                <int, string>(500, Strings.kbps_500),
            new KeyValuePair
                <int, string>(1000, Strings.kbps_1000)
        };

        /// <summary>
        /// Only the display strings are used: ManualCanControls creates one control per entry, so
        /// these ten entries yield ten controls, and each is bound to the CANConfig row with the
        /// same index.
        /// </summary>
        private static readonly KeyValuePair<byte, string>[] CanProperty = new[]
        {
            new KeyValuePair<byte, string>(0, Strings.IOEnableValue_2),
            new KeyValuePair
                <byte, string>(1, Strings.IOEnableValue_3),
            new KeyValuePair
                <byte, string>(2, Strings.IOEnableValue_4),
            new KeyValuePair
                <byte, string>(3, Strings.IOEnableValue_5),
            new KeyValuePair
                <byte, string>(4, Strings.IOEnableValue_6),
            new KeyValuePair
                <byte, string>(5, Strings.IOEnableValue_7),
            new KeyValuePair
                <byte, string>(6, Strings.IOEnableValue_8),
            new KeyValuePair
                <byte, string>(7, Strings.IOEnableValue_9),
            new KeyValuePair
                <byte, string>(8, Strings.IOEnableValue_10),
            new KeyValuePair
                <byte, string>(9, Strings.IOEnableValue_11),
        };

        private static readonly KeyValuePair<byte, string>[] CanMode = new[]
        {
            new KeyValuePair<byte, string>(0, Strings.Normal),
            new KeyValuePair
                <byte, string>(1, Strings.Silent),

        };

        /// <summary>
        /// Shared port instance; the constructor subscribes to its FMSDataReceived event, and
        /// Monitoring drives its NeedPingFms flag.
        /// </summary>
        private readonly GpsSerialPort _gpsSerialPort;

        /// <summary>
        /// True while the values on screen came from OfflineConfigurationButton_Click rather than
        /// from the device; received data or a Monitoring change resets it.
        /// </summary>
        private bool _afterOfflineConf;
        /// <summary>
        /// Built on first access and then reused, so the category controls and their parameter
        /// controls are created once per panel.
        /// </summary>
        private List<FmsCategoryUserControl> _categoryUserControls;
        private bool _filtersVisible;
        private List<ManualCanUserControl> _manualCanUserControls;
        private bool _monitoring;
        private List<FmsParameterUserControl> _parameterUserControls;
        private DataRowView _rowView;
     

        /// <summary>
        /// Localize runs after InitializeComponent because it writes to named XAML elements, and
        /// DataContext = this lets the XAML bind to the properties below.
        /// </summary>
        public FmsUserControl()
        {
            InitializeComponent();
            Localize();
            DataContext = this;
            _gpsSerialPort = GpsSerialPort.Instance;
            _gpsSerialPort.FMSDataReceived += Instance_FMSDataReceived;
            BaudrateComboBox.ItemsSource = CanBaudrateOptions;
            CanModeComboBox.ItemsSource = CanMode;
            VehicleProtocolComboBox.ItemsSource = VehicleNetworkProtocol;          
            VehicleProtocolComboBox.SelectionChanged += VehicleProtocolComboBoxSelectionChanged;
            ScanButton.Click += ScanButton_Click;
            OfflineConfigurationButton.Click += OfflineConfigurationButton_Click;
            FiltersButton.Click += FiltersButton_Click;
            SelectAllButton.Click += SelectAllButton_Click;
            SelectNoneButton.Click += SelectNoneButton_Click;
        }
        

        public List<FmsCategoryUserControl> CategoryUserControls
        {
            get
            {
                // One control per entry of FmsCategories; their order fixes the order of
                // ParameterControls.
                return _categoryUserControls ??
                       (_categoryUserControls =
                           new List<FmsCategoryUserControl>(
                               FmsCategories.Select(
                                   x =>
                                       new FmsCategoryUserControl(x))));
            }
        }

        public List<FmsParameterUserControl> ParameterControls
        {
            get
            {
                // Flattened in category order; DisplayData maps index i to received value i, and
                // SetDataBindings maps configurable controls in this order to FMS rows.
                return _parameterUserControls ??
                       (_parameterUserControls =
                           CategoryUserControls.SelectMany(x => x.ParameterControls).ToList());
            }
        }

        public List<ManualCanUserControl> ManualCanControls
        {
            get
            {
                return _manualCanUserControls ??
                       (_manualCanUserControls =
                           new List<ManualCanUserControl>(
                               CanProperty.Select(x => new ManualCanUserControl(x.Value))));
            }
        }

        public DataRowView RowView
        {
            get { return _rowView; }
            set
            {
                // Skips notification when the same row view is assigned again.
                if (Equals(value, _rowView)) return;
                _rowView = value;
                OnPropertyChanged();
            }
        }

        public bool Monitoring
        {
            get { return _monitoring; }
            set
            {
                if (value.Equals(_monitoring)) return;
                // Offline "0" values are blanked before monitoring state changes so they are not
                // shown as live readings.
                if (_afterOfflineConf)
                {
                    _afterOfflineConf = false;
                    DisplayData(string.Empty);
                }
                _monitoring = value;
                ParameterControls.ForEach(x => x.Monitoring = value);
                OnPropertyChanged();
                OnPropertyChanged("WaitingForData");
                // Turning monitoring off also hides the filters; turning it on leaves
                // FiltersVisible unchanged.
                FiltersVisible &= Monitoring;
                OnPropertyChanged("FiltersVisible");
                _gpsSerialPort.NeedPingFms = Monitoring;
            }
        }

        public bool WaitingForData
        {
            // True only while monitoring and no parameter control reports FilterAvailable, for
            // example right after monitoring starts and before any data arrives.
            get { return Monitoring ? !ParameterControls.Any(x => x.FilterAvailable) : false; }
        }

        public bool FiltersVisible
        {
            get { return _filtersVisible; }
            set
            {
                if (value.Equals(_filtersVisible)) return;
                _filtersVisible = value;
                OnPropertyChanged();
            }
        }

        #region Events

        /// <summary>
        /// Handles the port's FMS data event; on success it blanks some fields, pushes all values
        /// to the parameter controls and clears the offline flag.
        /// </summary>
        private void Instance_FMSDataReceived(object sender, CanDataReceivedEventArgs e)
        {
            if (e.Success)
            {
                var data = e.CanData;
                _afterOfflineConf = false;
                // Visits i = 10, 13, …, 52, fifteen groups of three; when the first value of a
                // group is "0", the whole group is blanked, e.g. data[10] == "0" clears data[10],
                // data[11] and data[12]. The received list is changed in place before display.
                for (var i = 10; i < 55; i += 3)
                {
                    if (data[i] != "0") continue;
                    data[i] = "";
                    data[i + 1] = "";
                    data[i + 2] = "";
                }
                DisplayData(data);
                // WaitingForData is computed from the parameters that now hold values.
                OnPropertyChanged("WaitingForData");
            }
            else
            {
                // A failed read only shows a warning; the displayed values stay as they were.
                MessageBox.Show(Strings.CanScan_NoDataReceived, Strings.AutoCan, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void ScanButton_Click(object sender, RoutedEventArgs e)
        {
            // Only sends the request; values reach the screen when FMSDataReceived fires and
            // Instance_FMSDataReceived handles it.
            _gpsSerialPort.ReadFmsData();
        }

        private void OfflineConfigurationButton_Click(object sender, RoutedEventArgs e)
        {
            // The flag is set before filling so that the next Monitoring change knows to blank
            // these placeholder values.
            _afterOfflineConf = true;
            DisplayData("0");
        }

        private void FiltersButton_Click(object sender, RoutedEventArgs e)
        {
            // Toggles only while monitoring; when not monitoring the result is always false.
            FiltersVisible = Monitoring && !FiltersVisible;
        }

        private void SelectAllButton_Click(object sender, RoutedEventArgs e)
        {
            ParameterControls.ForEach(x => x.FilterShow = true);
        }

        private void SelectNoneButton_Click(object sender, RoutedEventArgs e)
        {
            ParameterControls.ForEach(x => x.FilterShow = false);
        }

        #endregion

        

        /// <summary>
        /// Positional copy: control i gets fmsData[i], so the list must hold at least
        /// ParameterControls.Count items or the indexer throws; extra items are ignored.
        /// </summary>
        private void DisplayData(IList<string> fmsData)
        {
            for (var i = 0; i < ParameterControls.Count; i++)
            {
                ParameterControls[i].DataValue = fmsData[i];
            }
        }

        /// <summary>
        /// Gives every parameter control the same value, used for the "0" offline fill and the
        /// empty-string reset.
        /// </summary>
        private void DisplayData(string fmsData)
        {
            foreach (var control in ParameterControls)
            {
                control.DataValue = fmsData;
            }
        }

        public void SetDataBindings(Profile profile, int currentProfileNumber)
        {
            // With currentProfileNumber 2 the filter is "ProfileNumber=2"; index 0 of the filtered
            // view must exist, so the profile table needs a row for that number.
            profile._Profile.DefaultView.RowFilter = string.Format("ProfileNumber={0}", currentProfileNumber);
            RowView = profile._Profile.DefaultView[0];
            profile.FMS.DefaultView.RowFilter = string.Format("ProfileNumber={0}", currentProfileNumber);
            // Only configurable controls get rows: the i-th configurable control binds to the i-th
            // filtered FMS row, so row order must match control order and the view needs at least
            // as many rows.
            var configurableControls = ParameterControls.Where(x => x.Configurable).ToArray();
            for (var i = 0; i < configurableControls.Length; i++)
            {
                configurableControls[i].SetDataBindings(profile.FMS.DefaultView[i]);
            }
            profile.CANConfig.DefaultView.RowFilter = string.Format("ProfileNumber={0}", currentProfileNumber);

            // The i-th manual CAN control binds to the i-th filtered CANConfig row, so that view
            // needs at least as many rows as CanProperty has entries.
            for (var i = 0; i < ManualCanControls.Count(); i++)
            {
                ManualCanControls[i].SetDataBindings(profile.CANConfig.DefaultView[i]);
            }
        }

        /// <summary>
        /// Sets all visible texts from the resource strings.
        /// </summary>
        private void Localize()
        {
            CanBaudrateTextBlock.Text = Strings.CanBaudrate;
            CanModeTextBlock.Text = Strings.CanMode;
            AutoCanTabItem.Header = Strings.AutoCan;
            AutoCanWorkDescriptionTextBox.Text = Strings.AutoCanWorkDescription;
            ScanButton.Content = Strings.Scan_UpperCase;
            OfflineConfigurationButton.Content = Strings.OfflineConfiguration;
            MonitoringCheckBox.Content = Strings.Monitoring;
            FiltersButton.Content = Strings.MonitoringFilters;
            SelectAllButton.Content = Strings.SelectAll;
            SelectNoneButton.Content = Strings.SelectNone;
            WaitingForCanDataTextBlock.Text = Strings.WaitingForCanData;
            CategoryTextBlock.Text = Strings.Category;
            ParameterTextBlock.Text = Strings.Parameter;
            ValueTextBlock.Text = Strings.Value;
            SendToServerTextBlock.Text = Strings.SendDataToServer;
            DataAcquisitionTextBlock.Text = Strings.DataAcquisitionType;
            LowTextBlock.Text = Strings.Low;
            HighTetBlock.Text = Strings.High;
            ManualCanTabItem.Header = Strings.ManualCan;
            PropertyInputTextBox.Text = Strings.PropertyInput;
            EnabledTextBox.Text = Strings.Enabled;
            CanTypeIdTextBox.Text = Strings.CanTypeId;
            OututDataMaskTextBox.Text = Strings.OutputDataMask;
            CanIdTextBox.Text = Strings.CanId;
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the named property; CallerMemberName supplies the calling
        /// property's name when none is given.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The handler is copied to a local first so an unsubscribe between the null check and
            // the call cannot lead to a null invocation.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raising RowView makes bindings on the profile row view re-read their values after the
        /// vehicle protocol selection changes.
        /// </summary>
        private void VehicleProtocolComboBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OnPropertyChanged("RowView");
        }
    }
}
