/*
 * Hosts the WPF FmsUserControl in an ElementHost inside the configuration panel and hands profile
 * data binding over to it.
 */
using System.Windows;

namespace FM5XXXConfigurator.Configuration
{
    public partial class FmsShellUserControl : ConfigurationPanelUserControl, IConfigurationControl
    {
        private readonly FmsUserControl _fmsUserControl;

        public FmsShellUserControl()
           : base()
        {
            InitializeComponent();
            _fmsUserControl = new FmsUserControl();
            elementHost.Child = _fmsUserControl;
            // Forces the host and its child to be created now instead of on first display.
            elementHost.CreateControl();

        }

        protected override void SetDataBindings(int currentProfileNumber)
        {
            // The base binding logic is not called; the profile and profile number go straight to
            // the hosted control.
            _fmsUserControl.SetDataBindings(Profile, currentProfileNumber);
        }
    }
}
