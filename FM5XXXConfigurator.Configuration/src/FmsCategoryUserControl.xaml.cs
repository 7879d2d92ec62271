using System.Collections.Generic;
using System.Linq;
using FM5XXXConfigurator.Configuration.Fms.Data;

namespace FM5XXXConfigurator.Configuration
{
    /// <summary>
    /// One FMS category of the auto CAN tab: its name over one row per parameter.
    /// </summary>
    public partial class FmsCategoryUserControl
    {
        public FmsCategoryUserControl(FmsCategory category)
        {
            InitializeComponent();
            NameTextBlock.Text = category.Name;
            // One control per parameter, in the category's order, which FmsUserControl relies on.
            ParameterControls = category.Parameters.Select(x => new FmsParameterUserControl(x)).ToList();
            ParametersItemsControl.ItemsSource = ParameterControls;
        }

        public IEnumerable<FmsParameterUserControl> ParameterControls { get; private set; }
    }
}
