/*
 * Maps the raw value of an FMS PTO parameter to localized text. Only three separate codes are
 * named, and the constructor passes the size 2 and configurable defaults to the base.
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
    public class PtoFmsParameter : FmsParameter
    {
        public PtoFmsParameter(string name, int size = 2, string units = null,
            bool configurable = true)
            : base(name, size, units, configurable)
        {
        }

        public override string GetDisplayValue(string value)
        {
            // The codes are not contiguous: "0" is off/disabled, "5" is set and "31" is not
            // available, so a value such as "1" or "6" is not translated.
            switch (value)
            {
                    case "0": return Resources.FMS_off_disabled;
                    case "5": return Resources.FMS_Set;
                    case "31": return Resources.FMS_not_available;

            }
            // Unmatched values are returned as given.
            return value;
        }
    }
}
