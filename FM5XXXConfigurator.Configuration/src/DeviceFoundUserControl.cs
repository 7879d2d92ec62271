/*
 * Shows one device found on a port and lets the user act on it. The constructor stores the port
 * name, IMEI, firmware version, security state, login flag and login counter in readonly fields.
 * InitControls then fills the group box caption, text boxes and labels, and picks the action
 * button caption from the security state. Clicking the button raises ConnectButtonPressed with a
 * ConnectionEventArgs built from those stored values, so the subscriber decides whether to connect
 * or unlock. Nothing changes after construction except that DisableAction can turn the button off.
 */
using System;
using System.Windows.Forms;
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Configuration.Properties;

namespace FM5XXXConfigurator.Configuration
{
    public partial class DeviceFoundUserControl : UserControl
    {
        private readonly SecurityState _securityStatus;
        private readonly string _imei;
        private readonly FirmwareVersion _fwversion;
        private readonly bool _loginRequired;
        private readonly byte _loginCounter;
        private readonly string _portName;

        private EventHandler<ConnectionEventArgs> _connectButtonPressed;


        /// <summary>
        /// When loginCounter is omitted it is 5; the value is passed unchanged into the event args.
        /// </summary>
        public DeviceFoundUserControl(string portName, string imei, FirmwareVersion fwversion, SecurityState securityStatus,
            bool loginRequired, byte loginCounter = 5)
        {
            // InitializeComponent must run first because InitControls writes to the
            // designer-created controls, and the fields must be set before InitControls because it
            // reads them through the properties.
            InitializeComponent();
            _portName = portName;
            _imei = imei;
            _fwversion = fwversion;
            _securityStatus = securityStatus;
            _loginRequired = loginRequired;
            _loginCounter = loginCounter;
            InitControls();
        }

        /// <summary>
        /// Custom accessors over a private delegate; remove does nothing while no handler is
        /// attached.
        /// </summary>
        public event EventHandler<ConnectionEventArgs> ConnectButtonPressed
        {
            add{_connectButtonPressed += value;}
            remove
            {
                if(_connectButtonPressed != null)
                    _connectButtonPressed -= value;
            }
        }

        protected void OnConnectButtonPressed()
        {
            // Raised only when at least one handler is attached, and each raise builds a new args
            // object from the current property values.
            if (_connectButtonPressed != null) _connectButtonPressed(this, new ConnectionEventArgs(PortName, SecurityStatus, LoginRequired, LoginCounter));
        }

        public string PortName
        {
            get { return _portName; }
        }

        public string IMEI
        {
            get { return _imei; }
        }

        public Common.FirmwareVersion FirmwareVersion
        {
            get { return _fwversion; }
        }

        public bool LoginRequired
        {
            get { return _loginRequired; }
        }

        public byte LoginCounter { get { return _loginCounter; } }

        public SecurityState SecurityStatus
        {
            get { return _securityStatus; }
        }

        private void InitControls()
        {
            // The port name fills placeholder {0} of the DeviceOnPort_Format resource string.
            deviceOnPortGroupBox.Text = string.Format(Resources.DeviceOnPort_Format, PortName);
            imeiTextBox.Text = IMEI;
            versionTextBox.Text = FirmwareVersion.ToString();
            securityLabel.Text =  _securityStatus.ToString();

            // When no login is needed, both the caption and value labels are hidden, though the
            // value label still gets the NotRequired text.
            if (LoginRequired)
            {
                loginRequiredLabel.Text = Resources.Required;
            }
            else
            {
                HideLoginRequired();
                loginRequiredLabel.Text = Resources.NotRequired;
            }

            // Connected and Synchronized both show Connect, and Locked shows Unlock;
            // LockedWithMaxCount and any other state disable the button and show
            // NotAvailable_Short, so no event can be raised for them.
            switch (_securityStatus)
            {
                case SecurityState.Connected:
                    actionButton.Text = Resources.Connect;
                    break;
                case SecurityState.Synchronized:
                    actionButton.Text = Resources.Connect;
                    break;
                case SecurityState.Locked:
                    actionButton.Text = Resources.Unlock;
                    break;
                case SecurityState.LockedWithMaxCount:
                    DisableAction();
                    actionButton.Text = Resources.NotAvailable_Short;
                    break;
                default:
                    DisableAction();
                    actionButton.Text = Resources.NotAvailable_Short;
                    break;
            }
        }

        private void HideLoginRequired()
        {
            loginRequiredTextCaptionLabel.Hide();
            loginRequiredLabel.Hide();
        }

        /// <summary>
        /// Public so the owner can disable the button later; nothing in this class enables it
        /// again.
        /// </summary>
        public void DisableAction()
        {
            actionButton.Enabled = false;
        }

        private void ActionButton_Click(object sender, EventArgs e)
        {
            OnConnectButtonPressed();
        }

        /// <summary>
        /// Carries the values the control was built with; the port name is exposed as
        /// PortToConnect.
        /// </summary>
        public class ConnectionEventArgs : EventArgs
        {
            private readonly string _portName;
            private readonly SecurityState _securityStatus;
            private readonly bool _loginRequired;
            private readonly byte _loginCounter;

            public ConnectionEventArgs(string portName, SecurityState securityStatus, bool loginRequired, byte loginCounter)
            {
                _portName = portName;
                _securityStatus = securityStatus;
                _loginRequired = loginRequired;
                _loginCounter = loginCounter;
            }

            public string PortToConnect
            {
                get { return _portName; }
            }

            public SecurityState SecurityStatus
            {
                get { return _securityStatus; }
            }

            public bool LoginRequired 
            {
                get { return _loginRequired;}
            }

            public byte LoginCounter
            {
                get { return _loginCounter; }
            }
        }
    }
}
