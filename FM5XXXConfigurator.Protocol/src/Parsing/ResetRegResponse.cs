/*
 * Extracts the reset-cause value from the reset register reply. The match runs once in the
 * constructor, and Response returns the captured text.
 */
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    internal class ResetRegResponse : IResponsePacket
    {
        /// <summary>
        /// Only one digit is captured, and only whitespace may come before the end token. So
        /// "reset_caused_by:4" gives "4", while "reset_caused_by:12" does not match.
        /// </summary>
        private static readonly Regex resetRegRegex = new Regex(@"reset_caused_by:(?<resetcause>\d)\s*" + Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);

        private Match _resetRegMatch;

        public ResetRegResponse(string input)
        {
            _resetRegMatch = resetRegRegex.Match(input);
        }

        public bool IsValid
        {
            get
            {
                return _resetRegMatch.Success;
            }
        }

        public string Response
        {
            get
            {
                return _resetRegMatch.Groups["resetcause"].Value;
            }
        }

    }
}
