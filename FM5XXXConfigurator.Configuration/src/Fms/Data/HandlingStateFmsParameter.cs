/*
 * Gives an FMS handling flag a readable display value. The base FmsParameter gets a default size
 * of 2 and is configurable, and only the display text is overridden.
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
    public class HandlingStateFmsParameter : FmsParameter
    {
        public HandlingStateFmsParameter(string name, int size = 2, string units = null,
            bool configurable = true)
            : base(name, size, units, configurable)
        {
        }

        public override string GetDisplayValue(string value)
        {
            // Matching is on the exact string: "0" shows the no-handling text and "1" the handling
            // text.
            switch (value)
            {
                    case "0": return Resources.NoHandlingInformation;
                    case "1": return Resources.HandlingInformation;

            }
            // Any other string, such as "01" or " 1", is returned unchanged.
            return value;
        }
    }
}
