using System.Windows.Forms;

namespace FM5XXXConfigurator.Configuration.GSMControls
{
    /// <summary>
    /// The GSM node of the page tree; like FeaturesControl it has no settings of its own.
    /// </summary>
    public sealed class GsmControl : Control
    {
        public GsmControl()
        {
        }
    }
}
