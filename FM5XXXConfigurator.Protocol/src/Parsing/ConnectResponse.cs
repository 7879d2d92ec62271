namespace FM5XXXConfigurator.Protocol.Parsing
{
    using System.Text.RegularExpressions;

    /// <summary>
    /// Parses device indentificators.
    /// </summary>
    /// <example>
    /// <c>[CONF.SECURITY]->301347916045612,03.25.04,0000222222222222222222222222222222,52</c>
    /// </example>
    internal class ConnectResponse : IResponsePacket
    {
        /// <summary>
        /// The IMEI group accepts 1 to 15 digits, so a short IMEI still matches. Each version part
        /// needs at least two digits. loginRequired is exactly one digit and loginCounter is every
        /// digit after it. From the example, ",52" gives loginRequired 5 and loginCounter 2.
        /// </summary>
        private static readonly Regex cfg_connectRegex = new Regex(@"\[CONF.SECURITY\]->(?<imei>\d{1,15}),(?<version>\d\d+\.\d\d+\.\d\d+),(?<hash>(\d|\w)+),(?<loginRequired>\d)(?<loginCounter>\d+)" + Protocol.Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);

        private Match cfg_connectMatch;

        private string _imei;

        private Common.FirmwareVersion _fwVersion;
        private string _hash;
        private bool _loginRequired;
        private byte _loginCounter;
        private bool _isValid;
        private bool _imeiFound;
        /// <summary>
        /// Initializes a new instance of the ConnectResponse class.
        /// </summary>
        /// <param name="input">The response packet.</param>
        public ConnectResponse(string input)
        {
            cfg_connectMatch = cfg_connectRegex.Match(input);
            
            if (cfg_connectMatch.Success)
            {
                bool parseOk = true;
                _imei = cfg_connectMatch.Groups["imei"].Value;

                // Only a 15-digit IMEI counts as found. A shorter one is kept, but ImeiFound stays
                // false and IsValid is unaffected.
                if (_imei.Length == 15) 
                {
                    _imeiFound = true;
                }
                else
                {
                    _imeiFound = false;
                }
                // parseOk collects every field parse, so any single failure leaves IsValid false
                // while the fields that did parse keep their values.
                parseOk &= Common.FirmwareVersion.TryParse(cfg_connectMatch.Groups["version"].Value, out _fwVersion);
                _hash = cfg_connectMatch.Groups["hash"].Value;
                byte loginRequiredDigit;
                // The regex guarantees one digit, so this parse cannot fail.
                parseOk &= byte.TryParse(cfg_connectMatch.Groups["loginRequired"].Value, out loginRequiredDigit);

                // Only the digit 5 means no login is needed; every other digit, 0 included, means
                // login is required.
                if (loginRequiredDigit == 5)
                {
                    LoginRequired = false;
                }
                else
                {
                    LoginRequired = true;
                }
                // byte.TryParse fails above 255, for example "300", which makes IsValid false.
                parseOk &= byte.TryParse(cfg_connectMatch.Groups["loginCounter"].Value, out _loginCounter);

                // When the regex does not match, this line is never reached and IsValid keeps its
                // default of false.
                _isValid = parseOk;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the device has been found.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the device has been found; otherwise, <see langword="false"/>.
        /// </value>
        public bool IsValid
        {
            get
            {
                return _isValid;
            }
        }

        /// <summary>
        /// Gets a value indicating whether a full IMEI code has been found.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if a full IMEI code has been found; otherwise, <see langword="false"/>.
        /// </value>
        public bool ImeiFound
        {
            get
            {
                return _imeiFound;
            }
        }
        
        /// <summary>
        /// Gets the response packet field value.
        /// </summary>
        /// <value>The response packet field value.</value>
        public string Response
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Gets the device IMEI code.
        /// </summary>
        /// <value>The device IMEI code.</value>
        public string Imei
        {
            get { return this._imei; }
        }

        /// <summary>
        /// Gets the device firmware version.
        /// </summary>
        /// <value>The device firmware version.</value>
        public Common.FirmwareVersion FirmwareVersion
        {
            get { return this._fwVersion; }
        }

        /// <summary>
        /// Gets the device hashed hexified id number.
        /// </summary>
        /// <value>The device hashed hexified id number.</value>
        public string Hash
        {
            get { return this._hash; }
        }

        /// <summary>
        /// Gets the device login failure counter value.
        /// </summary>
        /// <value>The device login failure counter value.</value>
        public byte LoginCounter
        {
            get { return this._loginCounter; }
        }

        /// <summary>
        /// Gets a value indicating whether this device requires login or no.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the device requires login; otherwise, <see langword="false"/>.
        /// </value>
        public bool LoginRequired
        {
            get { return _loginRequired; }
            private set { _loginRequired = value; }
        }
    }
}
