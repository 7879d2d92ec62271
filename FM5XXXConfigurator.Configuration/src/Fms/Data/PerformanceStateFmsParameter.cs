/*
 * Maps the raw value of an FMS performance state parameter to localized text. The constructor
 * hands its defaults (size 2, configurable) straight to the base.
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
    public class PerformanceStateFmsParameter : FmsParameter
    {
        public PerformanceStateFmsParameter(string name, int size = 2, string units = null,
            bool configurable = true)
            : base(name, size, units, configurable)
        {
        }

        public override string GetDisplayValue(string value)
        {
            // Exact string match: "0" shows normal performance and "1" the analysis text.
            switch (value)
            {
                    case "0": return Resources.NormalPerformance;
                    case "1": return Resources.PerfornamceAnalysis;

            }
            // Any other value, including strings with padding or leading zeros, is returned
            // unchanged.
            return value;
        }
    }
}
