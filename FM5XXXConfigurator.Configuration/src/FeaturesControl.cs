/*
 * Declares a sealed, empty Control subclass whose constructor only calls the base constructor and
 * adds no members.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using FM5XXXConfigurator.Common;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using FM5XXXConfigurator.Configuration.ControlsEx;

namespace FM5XXXConfigurator.Configuration
{
    public sealed class FeaturesControl : Control
    {
        public FeaturesControl()
            : base()
        {
        }
    }
}
