namespace FM5XXXConfigurator.Protocol.Parsing
{
    using System.Text.RegularExpressions;

    /// <summary>
    /// Parses the flash manufacturer response.
    /// </summary>
    internal class FlashManResponse : IResponsePacket
    {
        /// <summary>
        /// Regex variable to parse.
        /// </summary>
        private static readonly Regex regex = new Regex(@"Flash Man:\[(?<flashType>.*)\]\[.*\]\[.*\]" + Protocol.Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);
        
        /// <summary>
        /// The pattern requires three bracketed fields. Only the first, taken greedily, is exposed.
        /// </summary>
        private Match _match;

        /// <summary>
        /// Initializes a new instance of the <see cref="FlashManResponse"/> class.
        /// </summary>
        /// <param name="input">Input string to parse.</param>
        public FlashManResponse(string input)
        {
            // Greedy .* means a bracket inside the first field can shift the capture to a later
            // ']['.
            this._match = regex.Match(input);
        }

        /// <summary>
        /// Gets a value indicating whether the packet has been found.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the packet has been found; otherwise, <see langword="false"/>.
        /// </value>
        public bool IsValid
        {
            // A successful match does not promise that the flash type text is non-empty.
            get { return _match.Success; }
        }

        /// <summary>
        /// Gets the flash type.
        /// </summary>
        public string Response
        {
            // Empty when the packet was not found.
            get { return this._match.Groups["flashType"].Value; }
        }
    }
}
