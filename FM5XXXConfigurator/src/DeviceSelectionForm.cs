/*
 * Lists devices found in programming mode by hosting one control per device in a flow layout
 * panel. The form keeps a running count of devices and shows the supported firmware version
 * derived from the configurator version. Each AddDevice call adds the control, increments the
 * count, refreshes the count label and raises DeviceAdded.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace FM5XXXConfigurator
{
    /// <summary>
    /// Displays a list of FmxXXX devices found in programming mode
    /// </summary>
    public partial class DeviceSelectionForm : Form
    {
        private readonly Version _configuratorVersion;
        private int _deviceCount;

        #region Events

        public delegate void DeviceAddedEventHandler(object sender,EventArgs e);

        public event DeviceAddedEventHandler DeviceAdded;

        #endregion Events

        #region Properties

        private Version ConfiguratorVersion
        {
            get { return _configuratorVersion; }
        }

        public int DeviceCount
        {
            get { return _deviceCount; }
        }

        #endregion

        #region Methods

        public DeviceSelectionForm(Version configuratorVersion)
        {
            InitializeComponent();

            _configuratorVersion = configuratorVersion;
            _deviceCount = 0;

            UpdateSupportedVersionLabel();
        }

        private void UpdateSupportedVersionLabel()
        {
            // Minor and Build are written as two-digit uppercase hex, so version 1.12.3 shows
            // "0C,03,xx"; the ",xx" part is literal.
            supportedVersionLabel.Text = string.Format("{0:X2},{1:X2},xx", ConfiguratorVersion.Minor, ConfiguratorVersion.Build);
        }

        protected virtual void OnDeviceAdded()
        {
            // The count is incremented before the event fires, so handlers see the updated
            // DeviceCount.
            _deviceCount++;

            deviceFoundCount.Text = DeviceCount.ToString(CultureInfo.InvariantCulture);

            // The event is raised only when there are subscribers; with none, only the count and
            // its label change.
            if (DeviceAdded != null)
            {
                DeviceAdded(this, new EventArgs());
            }
        }

        public void AddDevice(Control control)
        {
            ControlContainerFlowLayoutPanel.Controls.Add(control);

            OnDeviceAdded();
        }

        #endregion Methods
    }
}
