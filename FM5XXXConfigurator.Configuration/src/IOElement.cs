using System.Collections.Generic;

namespace FM5XXXConfigurator.Configuration
{
    /// <summary>
    /// The Enable value of an IO row. Disabled and Enabled are the choices of the I/O page; 2 to
    /// 11 hand the element to manual CAN input 1 to 10 (labels IOEnableValue_2 to _11).
    /// </summary>
    public enum IOStatus : byte
    {
        Disabled = 0,
        Enabled = 1,
        Off = Disabled,
        On = Enabled
    }

    /// <summary>
    /// One I/O element: its IOId, its caption and the bytes it takes in a record when enabled.
    /// </summary>
    public class IOElement
    {
        public IOElement(int id, string type, int size)
        {
            Id = id;
            Type = type;
            Size = size;
        }

        public int Id { get; private set; }

        public string Type { get; private set; }

        public int Size { get; private set; }
    }

    /// <summary>
    /// The I/O elements in IOId order.
    /// </summary>
    public class IOElementCollection : List<IOElement>
    {
    }
}
