/*
 * Maps an FMS working state value to one of six localized texts. It reuses the shared Error and
 * NotAvailable resources, and the constructor forwards size 2 and configurable to FmsParameter.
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
    public class WorkingStateFmsParameter : FmsParameter
    {
        public WorkingStateFmsParameter(string name, int size = 2, string units = null,
            bool configurable = true)
            : base(name, size, units, configurable)
        {
        }

        public override string GetDisplayValue(string value)
        {
            // Codes run "0" to "5" in order: rest, driver available, work, drive, error and not
            // available.
            switch (value)
            {
                    case "0": return Resources.Rest;
                    case "1": return Resources.DriverAvailable;
                    case "2": return Resources.Work;
                    case "3": return Resources.Drive;
                    case "4": return Resources.Error;
                    case "5": return Resources.NotAvailable;

            }
            // Codes above "5", or non-numeric strings, are returned as given, so "6" shows as "6".
            return value;
        }
    }
}
