/*
 * Maps driver state codes to resource text: 0 to 6 name the normal state and the driving-time
 * warnings, 14 and 15 mean error and not available. Any other string, including 7 to 13, is passed
 * back unchanged. The constructor only forwards its arguments to FmsParameter.
 */
using FM5XXXConfigurator.Configuration.Annotations;
using FM5XXXConfigurator.Configuration.Properties;

namespace FM5XXXConfigurator.Configuration.Fms.Data
{
    /// <summary>
    /// Turns the driver time related state into readable text. Codes 7 to 13 have no name and are
    /// shown as the raw number.
    /// </summary>
    [UsedImplicitly]
    public class DriverStateFmsParameter : FmsParameter
    {
        public DriverStateFmsParameter(string name, int size = 2, string units = null,
            bool configurable = true)
            : base(name, size, units, configurable)
        {
        }

        public override string GetDisplayValue(string value)
        {
            // The match is on the exact string: "14" gives the error text, while "9" or "014" is
            // returned as it came.
            switch (value)
            {
                    case "0": return Resources.Normal;
                    case "1": return Resources.DriverState_15MinBefore4_5h;
                    case "2": return Resources.DriverState_4_5hReached;
                    case "3": return Resources.DriverState_15MinBefore9h;
                    case "4": return Resources.DriverState_9hReached;
                    case "5": return Resources.DriverState_15MinBefore16h;
                    case "6": return Resources.DriverState_16hReached;
                    case "14": return Resources.Error;
                    case "15": return Resources.NotAvailable;

            }
            return value;
        }
    }
}
