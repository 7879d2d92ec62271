using FM5XXXConfigurator.Configuration.Annotations;
using FM5XXXConfigurator.Configuration.Properties;

namespace FM5XXXConfigurator.Configuration.Fms.Data
{
    /// <summary>
    /// Turns the direction indicator into readable text. Other values are shown as the raw number.
    /// </summary>
    [UsedImplicitly]
    public class DirectionStateFmsParameter : FmsParameter
    {
        public DirectionStateFmsParameter(string name, int size = 2, string units = null,
            bool configurable = true)
            : base(name, size, units, configurable)
        {
        }

        public override string GetDisplayValue(string value)
        {
            switch (value)
            {
                    case "0": return Resources.DirectionForward;
                    case "1": return Resources.DirectionReverse;

            }
            return value;
        }
    }
}
