/*
 * Event data holding one read-only success flag, fixed in the constructor and exposed through the
 * Success property.
 */
using System;

namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
    public class FMSDataReceivedEventArgs : EventArgs
    {
        private bool _success;

        public FMSDataReceivedEventArgs(bool success)
        {
            _success = success;
        }

        public bool Success
        {
            get
            {
                return _success;
            }
        }
    }
}
