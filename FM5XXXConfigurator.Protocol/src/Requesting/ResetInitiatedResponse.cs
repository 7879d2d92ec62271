/*
 * Recognises the fixed "CPU reset has been initiated" reply followed by the response end token.
 * The match is searched anywhere in the input, so leading text is allowed.
 */
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class ResetInitiatedResponse : IResponsePacket
    {
        /// <summary>
        /// Built once, compiled and shared by all instances. The end token is inserted as pattern
        /// text, not escaped.
        /// </summary>
        private static readonly Regex ResetInitiatedRegex = new Regex(
            "(?<resetInitiatedResponse>" +
            "CPU reset has been initiated" +
            ")" + Constants.ResponsePacketEndToken,
            RegexOptions.Compiled | RegexOptions.CultureInvariant);

        private Match _resetInitiatedMatch;

        public ResetInitiatedResponse(string input)
        {
           _resetInitiatedMatch = ResetInitiatedRegex.Match(input);
        }

        public bool IsValid
        {
            get
            {
                return _resetInitiatedMatch.Success;
            }
        }

        public string Response
        {
            get
            {
                // Empty when the match failed.
                return _resetInitiatedMatch.Groups["resetInitiatedResponse"].Value;
            }
        }
    }
}
