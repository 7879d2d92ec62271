namespace FM5XXXConfigurator.Protocol.Parsing
{
    using System.Text.RegularExpressions;

    /// <summary>
    /// Parses device Message response.
    /// </summary>
    /// <example>
    /// Msg:text
    /// </example>
    internal class BackupMessageResponse : IResponsePacket
    {
        /// <summary>
        /// Captures at least one character after "Msg:", up to the CR that ends a response.
        /// </summary>
        private static readonly Regex MessageRegex = new Regex(@"Msg:(?<message>.+)" +
                                                                Protocol.Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);
        
        private readonly Match _msgFound;

        /// <summary>
        /// Initializes a new instance of the <see cref="BackupMessageResponse"/> class.
        /// </summary>
        /// <param name="input">Input string to parse..</param>
        public BackupMessageResponse(string input)
        {
            this._msgFound = MessageRegex.Match(input);
        }

        /// <summary>
        /// Gets a value indicating whether the packet has been found.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the packet has been found; otherwise, <see langword="false"/>.
        /// </value>
        public bool IsValid
        {
            get { return this._msgFound.Success; }
        }

        /// <summary>
        /// Gets the response packet field value.
        /// </summary>
        /// <value>The response packet field value.</value>
        public string Response
        {
            // Empty when there is no match, so it behaves the same as Message.
            get { return _msgFound.Groups["message"].Value; }
        }

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>The message, or an empty string if none was found.</value>
        public string Message
        {
            get
            {
                // The same value as Response; the Success check is explicit here.
                return this._msgFound.Success ? this._msgFound.Groups["message"].Value : string.Empty;
            }
        }
    }
}
