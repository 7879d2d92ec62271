/*
 * Event data for a received firmware version. The FirmwareVersion passed to the constructor is
 * kept as is and returned by the read-only FirmwareVersion property.
 */
using System;
using FM5XXXConfigurator.Common;

namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
    public class VersionRecievedEventArgs : EventArgs
    {
        private FirmwareVersion _fwVersion;

        public VersionRecievedEventArgs(FirmwareVersion firmwareVersion)
        {
            _fwVersion = firmwareVersion;
        }

        public FirmwareVersion FirmwareVersion
        {
            get { return _fwVersion; }
        }
    }
}
