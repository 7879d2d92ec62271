/*
 * Sealed Control subclass with an empty constructor and no behavior of its own.
 */
using System.Windows.Forms;

namespace FM5XXXConfigurator.Configuration.FeaturesControls
{
    public sealed class FeaturesControl : Control
    {
        public FeaturesControl()
        {
        }
    }
}
