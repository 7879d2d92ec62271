/*
 * Turns an FMS PTO engagement value into localized text. It covers four codes and shares the Error
 * and NotAvailable texts with other parameters, and the constructor forwards size 2 and
 * configurable to FmsParameter.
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
    public class PtoEngagementFmsParameter : FmsParameter
    {
        public PtoEngagementFmsParameter(string name, int size = 2, string units = null,
            bool configurable = true)
            : base(name, size, units, configurable)
        {
        }

        public override string GetDisplayValue(string value)
        {
            // Exact matches: "0" is no PTO engaged, "1" is at least one engaged, "2" is the error
            // text, and "3" is not available.
            switch (value)
            {
                    case "0": return Resources.NoPtoDriveEngaged;
                    case "1": return Resources.AtLeastOnePtoDriveEngaged;
                    case "2": return Resources.Error;
                    case "3": return Resources.NotAvailable;

            }
            // Values beyond "3" are shown as raw strings.
            return value;
        }
    }
}
