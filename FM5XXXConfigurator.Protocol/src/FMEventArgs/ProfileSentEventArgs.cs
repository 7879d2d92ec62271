/*
 * Event data carrying one flag, fixed at construction, that tells handlers whether a profile was
 * sent.
 */
using System;

namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
    public class ProfileSentEventArgs : EventArgs
    {
        private bool _sent;

        public ProfileSentEventArgs(bool sent)
        {
            _sent = sent;
        }

        public bool Sent
        {
            get { return _sent; }
        }
    }
}
