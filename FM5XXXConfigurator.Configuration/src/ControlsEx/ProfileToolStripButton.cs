/*
 * A tool strip button tied to one profile: each click raises ProfileChanged with the button's
 * ProfileNumber. That number starts as Home, which matches its DefaultValue, so the designer only
 * stores other values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FM5XXXConfigurator.Configuration.ControlsEx
{

    public sealed class ProfileToolStripButton : ToolStripButton
    {
        public ProfileToolStripButton()
        {
            this.ProfileNumber = Common.ProfileType.Home;

            // The handler reads ProfileNumber at click time, so a later change to the property is
            // reflected.
            this.Click += (sender, e) =>
            {
                OnProfileChanged(((ProfileToolStripButton)sender).ProfileNumber);
            };
        }

        #region ProfileChanged
        private EventHandler<ProfileEventArgs> _profileChanged;

        [Category("Action"), Browsable(true)]
        public event EventHandler<ProfileEventArgs> ProfileChanged
        {
            add { _profileChanged += value; }
            remove { _profileChanged -= value; }
        }

        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        private void OnProfileChanged(Common.ProfileType pn)
        {
            if (_profileChanged != null)
                _profileChanged(this, new ProfileEventArgs(pn));
        }
        #endregion

        [Category("Profile"), Browsable(true), DefaultValue(Common.ProfileType.Home)]
        public Common.ProfileType ProfileNumber { get; set; }
    }
}
