/*
 * Event data that wraps a TimeoutReason, set once in the constructor and read back through the
 * TimeoutReason property. It has no setter, so handlers cannot change it.
 */
using System;
using FM5XXXConfigurator.Common;

namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
    public class TimeoutEventArgs : EventArgs
    {
        private TimeoutReason _timeoutReason;

        public TimeoutEventArgs(TimeoutReason tr)
        {
            _timeoutReason = tr;
        }

        public TimeoutReason TimeoutReason
        {
            get
            {
                return _timeoutReason;
            }
        }
    }
}
