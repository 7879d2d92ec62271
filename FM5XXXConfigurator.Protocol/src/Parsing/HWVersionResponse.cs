namespace FM5XXXConfigurator.Protocol.Parsing
{
    using System.Text.RegularExpressions;

    /// <summary>
    /// Parses device hardware Version.
    /// </summary>
    internal class HWVersionResponse : IResponsePacket
    {
        /// <summary>
        /// Captures everything after "hw:" up to the carriage return.
        /// </summary>
        private static readonly Regex versionRegex = new Regex(@"hw:(?<hwVersion>.+)" + Protocol.Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);
        
        private string _hwVersion;        
        
        private bool hwversionFound;

        /// <summary>
        /// Initializes a new instance of the HWVersionResponse class.
        /// </summary>
        /// <param name="input">The input packet.</param>
        public HWVersionResponse(string input)
        {
            Match match = versionRegex.Match(input);
            // When there is no match, HardwareVersion stays null and IsValid stays false.
            if (match.Success)
            {
                _hwVersion = match.Groups["hwVersion"].Value;
                hwversionFound = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the hardware version has been found.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the hardware version has been found; otherwise, <see langword="false"/>.
        /// </value>
        public bool IsValid
        {
            get
            {
                return hwversionFound;
            }
        }

        /// <summary>
        /// Gets the device hardware version.
        /// </summary>
        /// <value>The device hardware version.</value>
        public string HardwareVersion
        {
            get { return this._hwVersion; }
        }

        /// <summary>
        /// Gets the response packet field value.
        /// </summary>
        /// <value>The response packet field value.</value>
        public string Response
        {
            // Always empty; read HardwareVersion for the parsed value.
            get { return string.Empty; }
        }
    }
}
