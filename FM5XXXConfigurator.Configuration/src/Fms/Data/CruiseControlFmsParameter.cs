using FM5XXXConfigurator.Configuration.Annotations;
using FM5XXXConfigurator.Configuration.Properties;

namespace FM5XXXConfigurator.Configuration.Fms.Data
{
    /// <summary>
    /// Turns the cruise control state into readable text. Other values are shown as the raw number.
    /// </summary>
    [UsedImplicitly]
    public class CruiseControlFmsParameter : FmsParameter
    {
        public CruiseControlFmsParameter(string name, int size = 2, string units = null,
            bool configurable = true)
            : base(name, size, units, configurable)
        {
        }

        public override string GetDisplayValue(string value)
        {
            switch (value)
            {
                    case "0": return Resources.FMS_off_disabled;
                    case "1": return Resources.FMS_Set;
                    case "2": return Resources.FMS_not_available;

            }
            return value;
        }
    }
}
