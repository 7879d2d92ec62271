/*
 * Shows an FMS pedal parameter as released or depressed text. The constructor forwards its size 2
 * and configurable defaults to FmsParameter unchanged.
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
    public class PedalFmsParameter : FmsParameter
    {
        public PedalFmsParameter(string name, int size = 2, string units = null,
            bool configurable = true)
            : base(name, size, units, configurable)
        {
        }

        public override string GetDisplayValue(string value)
        {
            // "0" maps to the released text and "1" to the depressed text, by exact string match.
            switch (value)
            {
                    case "0": return Resources.FMS_pedal_released;
                    case "1": return Resources.FMS_pedal_depressed;

            }
            // Values outside these two fall through and are shown as they came in.
            return value;
        }
    }
}
