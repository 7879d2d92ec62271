using System.Collections.Generic;

namespace FM5XXXConfigurator.Configuration.Fms.Data
{
    /// <summary>
    /// A named group of FMS parameters, in the order of the device data.
    /// </summary>
    public class FmsCategory
    {
        public FmsCategory(string name, List<FmsParameter> parameters)
        {
            Name = name;
            Parameters = parameters;
        }

        public string Name { get; private set; }

        public IEnumerable<FmsParameter> Parameters { get; private set; }
    }
}
