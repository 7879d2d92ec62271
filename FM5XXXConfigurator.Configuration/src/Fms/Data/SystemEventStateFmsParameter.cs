/*
 * Turns an FMS system event state into tachograph event text. The constructor only forwards the
 * size 2 and configurable defaults to the base.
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
    public class SystemEventStateFmsParameter : FmsParameter
    {
        public SystemEventStateFmsParameter(string name, int size = 2, string units = null,
            bool configurable = true)
            : base(name, size, units, configurable)
        {
        }

        public override string GetDisplayValue(string value)
        {
            // "0" maps to the no-event text and "1" to the event text, compared as exact strings.
            switch (value)
            {
                    case "0": return Resources.NoTachoEvent;
                    case "1": return Resources.TachoEvent;

            }
            // Any other value is returned unchanged.
            return value;
        }
    }
}
