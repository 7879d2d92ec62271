/*
 * Carries the profile chosen by a ProfileToolStripButton to ProfileChanged handlers.
 */
using System;

namespace FM5XXXConfigurator.Configuration.ControlsEx
{
    public class ProfileEventArgs : EventArgs
    {
        public Common.ProfileType ProfileNumber { get; set; }

        public ProfileEventArgs(Common.ProfileType pn)
        {
            ProfileNumber = pn;
        }
    }
}
