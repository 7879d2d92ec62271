namespace FM5XXXConfigurator.Configuration.Fms.Data
{
    /// <summary>
    /// One auto CAN (FMS) parameter. Size is the record bytes it takes when sent: the value bytes
    /// plus one ID byte. Parameters that are not configurable (axle and tire locations) only
    /// describe the data and have no FMS row. Min and Max are set for the parameters that take
    /// low/high thresholds.
    /// </summary>
    public class FmsParameter
    {
        public FmsParameter(string name, int size, string units = null, bool configurable = true)
        {
            Name = name;
            Size = size;
            Units = units;
            Configurable = configurable;
        }

        public FmsParameter(string name, int size, int min, int max, string units)
            : this(name, size, units)
        {
            Min = min;
            Max = max;
        }

        public string Name { get; private set; }

        public int Size { get; private set; }

        public string Units { get; private set; }

        public bool Configurable { get; private set; }

        public int? Min { get; private set; }

        public int? Max { get; private set; }

        /// <summary>
        /// The text shown for a value received from the device; the raw value by default.
        /// </summary>
        public virtual string GetDisplayValue(string value)
        {
            return value;
        }
    }
}
