namespace FM5XXXConfigurator.Protocol
{
    using System;
    using System.Globalization;

    /// <summary>
    /// A static reference to the global structures.
    /// </summary>
    internal class Globalization
    {
        /// <summary>
        /// Format provider to use during parsing.
        /// </summary>
        public static readonly IFormatProvider FormatProvider = CultureInfo.InvariantCulture;
    }
}
