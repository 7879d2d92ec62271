namespace FM5XXXConfigurator.Protocol.Parsing
{
    using System.Text.RegularExpressions;

    /// <summary>
    /// Parses configurator security status responses.
    /// </summary>
    /// <example>
    /// <c>[CONF.SECURITY]->New keyword saved</c>,
    /// <c>[CONF.SECURITY]->Keyword changed</c>,
    /// <c>[CONF.SECURITY]->Configurator security off</c>
    /// </example>
    internal class ConfSecurityResponse : IResponsePacket
    {
        /// <summary>
        /// The status group takes everything after the arrow up to the carriage return that ends a
        /// response. The dot in CONF.SECURITY is unescaped, so it matches any character there.
        /// </summary>
        private static readonly Regex confSecurityRegex = new Regex(@"\[CONF.SECURITY\]->(?<status>.+)" + Protocol.Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);

        private static readonly Regex addKeywordRegex = new Regex("New keyword saved", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        private static readonly Regex changeKeywordRegex = new Regex("Keyword changed", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        private static readonly Regex securityOffRegex = new Regex("Configurator security off", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        private Match _confSecurityMatch;

        /// <summary>
        /// Initializes a new instance of the ConfSecurityResponse class.
        /// </summary>
        /// <param name="input">The response packet.</param>
        public ConfSecurityResponse(string input)
        {
            this._confSecurityMatch = ConfSecurityResponse.confSecurityRegex.Match(input);
        }

        /// <summary>
        /// Gets a value indicating whether the packet has been found.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the packet has been found; otherwise, <see langword="false"/>.
        /// </value>
        public bool IsValid
        {
            get
            {
                return _confSecurityMatch.Success;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the new keyword has been saved.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the new keyword has been saved; otherwise, <see langword="false"/>.
        /// </value>
        public bool NewKeywordSaved
        {
            get
            {
                // Matches anywhere inside the status text. If the packet did not match, the group
                // is empty and this returns false.
                var addKey = addKeywordRegex.Match(this._confSecurityMatch.Groups["status"].Value);
                return addKey.Success;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the keyword has been changed.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the keyword has been changed; otherwise, <see langword="false"/>.
        /// </value>
        public bool KeywordChanged
        {
            get
            {
                // Same pattern as above: a substring search within the status, false when no
                // packet was found.
                var changeKey = changeKeywordRegex.Match(this._confSecurityMatch.Groups["status"].Value);
                return changeKey.Success;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the configurator security has been turned off.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the security has been turned off; otherwise, <see langword="false"/>.
        /// </value>
        public bool SecurityOff
        {
            get
            {
                // Same pattern again. These three checks are independent, so a status containing
                // more than one phrase would make several of them true.
                var securityOff = securityOffRegex.Match(this._confSecurityMatch.Groups["status"].Value);
                return securityOff.Success;
            }
        }

        /// <summary>
        /// The raw status text, or an empty string if the packet was not found.
        /// </summary>
        public string Response
        {
            get { return this._confSecurityMatch.Groups["status"].Value; }
        }
    }
}
