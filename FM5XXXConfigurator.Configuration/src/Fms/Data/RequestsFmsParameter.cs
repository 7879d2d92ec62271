/*
 * Shows an FMS request parameter as one of four localized states. The constructor forwards its
 * defaults (size 2, configurable) to FmsParameter.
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
    public class RequestsFmsParameter : FmsParameter
    {
        public RequestsFmsParameter(string name, int size = 2, string units = null,
            bool configurable = true)
            : base(name, size, units, configurable)
        {
        }

        public override string GetDisplayValue(string value)
        {
            // Exact string matches: "0" is not supported, "1" supported, "2" reserved and "3"
            // don't care.
            switch (value)
            {
                    case "0": return Resources.RequestNotSupported;
                    case "1": return Resources.RequestSupported;
                    case "2": return Resources.Reserved;
                    case "3": return Resources.DontCare;

            }
            // Anything outside "0" to "3" is displayed raw, for example "4" stays "4".
            return value;
        }
    }
}
