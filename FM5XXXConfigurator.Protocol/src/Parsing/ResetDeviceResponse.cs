/*
 * Detects the "OS Loaded!" boot line and extracts the code version after "Code Ver.". The match
 * runs once in the constructor.
 */
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    internal class ResetDeviceResponse : IResponsePacket
    {
        /// <summary>
        /// The version is one or more digit runs, each optionally followed by a dot, so "Code
        /// Ver.1.2.3" yields "1.2.3".
        /// </summary>
        private static readonly Regex ResetDeviceRegex = new Regex(@".*-\[INIT\.OS\]->OS Loaded! Code Ver\.(?<codeVersion>(\d+\.?)+)" + Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);

        private Match _match;

        public ResetDeviceResponse(string input)
        {
            _match = ResetDeviceRegex.Match(input);
        }
        
        public bool IsValid
        {
            get
            { return _match.Success; }
        }

        public string Response
        {
            get { return _match.Groups["codeVersion"].Value; }
        }

    }
}
