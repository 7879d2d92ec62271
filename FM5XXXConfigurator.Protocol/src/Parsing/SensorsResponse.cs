namespace FM5XXXConfigurator.Protocol.Parsing
{
    using System;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Parses device sensor data.
    /// </summary>
    /// <example>
    /// S:TSensorRam:0.0000,0.0000,28.9375
    /// </example>
    public class SensorsResponse : IResponsePacket
    {
        /// <summary>
        /// Each reading may hold a sign and a decimal point, as in the example "28.9375".
        /// </summary>
        private static readonly Regex sensorsRegex = new Regex(@"S:TSensorRam:(?<sensor1>[-\w.]*),(?<sensor2>[-\w.]*),(?<sensor3>[-\w.]*)" + Protocol.Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);
        
        private Match _sensorsMatch;

        /// <summary>
        /// Initializes a new instance of the <see cref="SensorsResponse"/> class.
        /// </summary>
        /// <param name="input">The input packet.</param>
        public SensorsResponse(string input)
        {
            this._sensorsMatch = sensorsRegex.Match(input);
        }

        /// <summary>
        /// Gets a value indicating whether the packet has been found.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the packet has been found; otherwise, <see langword="false"/>.
        /// </value>
        public bool IsValid
        {
            get { return _sensorsMatch.Success; }
        }

        /// <summary>
        /// Gets the raw response sensor parse string..
        /// </summary>
        public string[] ResponseSensors()
        {
            // Always three entries. Each one is empty when the packet did not match.
            var temp = new String[3];
            
            temp[0] = (this._sensorsMatch.Groups["sensor1"].Value);
            temp[1] = (this._sensorsMatch.Groups["sensor2"].Value);
            temp[2] = (this._sensorsMatch.Groups["sensor3"].Value);
            
            return temp;
        }

        /// <summary>
        /// Gets the response packet field value.
        /// </summary>
        public string Response
        {
            // The three readings as the device sent them, comma-separated.
            get { return string.Join(",", ResponseSensors()); }
        }
    }
}
