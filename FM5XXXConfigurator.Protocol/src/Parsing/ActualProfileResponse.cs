namespace FM5XXXConfigurator.Protocol.Parsing
{
    using System;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Parses the device actual profile number.
    /// </summary>
    /// <example>
    /// PROFILE:1
    /// </example>
    public class ActualProfileResponse : IResponsePacket
    {
        /// <summary>
        /// One digit only. "PROFILE:12" followed by CR does not match, because the CR must come
        /// right after that single digit.
        /// </summary>
        private static readonly Regex actualProfileRegex = new Regex(@"PROFILE:(?<actualProfile>\d)" + Protocol.Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);
        
        private Match _actualProfileMatch;

        /// <summary>
        /// Initializes a new instance of the <see cref="ActualProfileResponse"/> class.
        /// </summary>
        /// <param name="input">The input packet.</param>
        public ActualProfileResponse(string input)
        {
            // Parses the first occurrence found anywhere in the input.
            this._actualProfileMatch = actualProfileRegex.Match(input);
        }

        /// <summary>
        /// Gets a value indicating whether the packet has been found.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the packet has been found; otherwise, <see langword="false"/>.
        /// </value>
        public bool IsValid
        {
            get { return _actualProfileMatch.Success; }
        }

        /// <summary>
        /// Gets the raw actual profile string.
        /// </summary>
        public string Response
        {
            get { return _actualProfileMatch.Groups["actualProfile"].Value; }
        }

        /// <summary>
        /// When IsValid is false the group is empty and Convert.ToInt16 throws, so check IsValid
        /// first.
        /// </summary>
        public Int32 ActualProfile
        {
            get { return Convert.ToInt16(this._actualProfileMatch.Groups["actualProfile"].Value); }
        }
    }
}
