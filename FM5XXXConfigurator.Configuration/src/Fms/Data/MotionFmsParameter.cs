/*
 * Turns the raw value of an FMS motion parameter into localized text. The constructor only
 * forwards its defaults (size 2, configurable) to FmsParameter.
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
    public class MotionFmsParameter : FmsParameter
    {
        public MotionFmsParameter(string name, int size = 2, string units = null,
            bool configurable = true)
            : base(name, size, units, configurable)
        {
        }

        public override string GetDisplayValue(string value)
        {
            // The match is exact: "0" gives the not-detected text and "1" the detected text.
            switch (value)
            {
                    case "0": return Resources.MotionNotDetected;
                    case "1": return Resources.MotionDetected;

            }
            // An unmatched string comes back as it was, so raw data stays visible.
            return value;
        }
    }
}
