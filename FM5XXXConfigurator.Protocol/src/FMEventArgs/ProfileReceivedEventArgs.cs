/*
 * Event data pairing a ProfileReceivedResult with the received Profile. Both are set once in the
 * constructor and are read-only to subscribers.
 */
using System;
using FM5XXXConfigurator.Common;

namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
    public class ProfileReceivedEventArgs : EventArgs
    {
        public ProfileReceivedEventArgs(ProfileReceivedResult result, Profile profile)
        {
            Profile = profile;
            Result = result;
        }

        public ProfileReceivedResult Result
        {
            get;
            private set;
        }

        public Profile Profile
        {
            get;
            private set;
        }
    }
}
