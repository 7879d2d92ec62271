/*
 * Maps codes 0 to 3 of an FMS diagnostics value to resource text and passes any other string back
 * unchanged. The constructor only forwards its arguments to FmsParameter.
 */
using FM5XXXConfigurator.Configuration.Annotations;
using FM5XXXConfigurator.Configuration.Properties;

namespace FM5XXXConfigurator.Configuration.Fms.Data
{
    /// <summary>
    /// Turns the diagnostics support state into readable text. Other values are shown as the raw
    /// number.
    /// </summary>
    [UsedImplicitly]
    public class DiagnosticsFmsParameter : FmsParameter
    {
        public DiagnosticsFmsParameter(string name, int size = 2, string units = null,
            bool configurable = true)
            : base(name, size, units, configurable)
        {
        }

        public override string GetDisplayValue(string value)
        {
            // The match is on the exact string, so "03" or " 3" is not recognized and is shown as
            // given.
            switch (value)
            {
                    case "0": return Resources.DiagnosticsNotSupported;
                    case "1": return Resources.DiagnosticsSupported;
                    case "2": return Resources.Reserved;
                    case "3": return Resources.DontCare;

            }
            return value;
        }
    }
}
