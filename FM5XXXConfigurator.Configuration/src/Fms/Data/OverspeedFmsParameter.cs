/*
 * Turns the raw value of an FMS overspeed flag into localized text. The constructor passes its
 * defaults of size 2 and configurable to the base.
 */
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Configuration.Annotations;
using FM5XXXConfigurator.Configuration.Fms;
using FM5XXXConfigurator.Configuration.Fms.Data;
using FM5XXXConfigurator.Configuration.Properties;
using Jalterex.Logging;

namespace FM5XXXConfigurator.Configuration.Fms.Data
{
    [UsedImplicitly]
    public class OverspeedFmsParameter : FmsParameter
    {
        public OverspeedFmsParameter(string name, int size = 2, string units = null,
            bool configurable = true)
            : base(name, size, units, configurable)
        {
        }

        public override string GetDisplayValue(string value)
        {
            // The match is exact: "0" shows the no-overspeed text and "1" the overspeed text.
            switch (value)
            {
                    case "0": return Resources.NoOverspeed;
                    case "1": return Resources.Overspeed;

            }
            // Any other string, for example "2", is returned unchanged.
            return value;
        }
    }
}
