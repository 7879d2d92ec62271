/*
 * Event data for a device search result. On top of the identity and security details kept by
 * FM5XXXFoundEventArgs, it adds whether a device was found and the port name.
 */
using FM5XXXConfigurator.Common;

namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
    public class OnlyDeviceFoundEventArgs : FM5XXXFoundEventArgs
    {
        private bool _found;
        private string _portName;

        /// <summary>
        /// Found and portName are stored as given; the other five arguments go unchanged to the
        /// base constructor.
        /// </summary>
        public OnlyDeviceFoundEventArgs(bool found,
            string portName,
            string imei,
            FirmwareVersion fwversion,
            SecurityState securityStatus,
            bool loginRequired,
            byte loginCounter)
            : base(imei, fwversion, securityStatus, loginRequired, loginCounter)
        {
            _found = found;
            _portName = portName;
        }

        public bool Found
        {
            get { return _found; }
        }

        public string PortName
        {
            get { return _portName; }
        }
    }
}
