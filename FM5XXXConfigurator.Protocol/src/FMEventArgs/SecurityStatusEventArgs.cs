/*
 * Event data holding one SecurityState value. It is fixed at construction and exposed read-only
 * through SecurityStatus for security status notifications.
 */
using System;

namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
    public class SecurityStatusEventArgs : EventArgs
    {
        private SecurityState _securityStatus;

        public SecurityStatusEventArgs(SecurityState securityStatsus)
        {
            _securityStatus = securityStatsus;
        }

        public SecurityState SecurityStatus
        {
            get { return _securityStatus; }
        }
    }
}
