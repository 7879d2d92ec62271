/*
 * Captures all text after "[SIMPIN]->" up to the end token, matching once in the constructor.
 * IsValid reports whether the match succeeded.
 */
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    public class SimPinRegResponse : IResponsePacket
    {
        private static readonly Regex regSimPinRegex = new Regex(@"\[SIMPIN\]->(?<regSimPinResponse>.+)" + Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant );

        private Match _match;

        public SimPinRegResponse(string input)
        {
            _match = regSimPinRegex.Match(input);
        }

        public bool IsValid
        {
            get
            {
                return _match.Success;
            }
        }

        public string Response
        {
            get
            {
                // Empty string when the reply did not match.
                return _match.Groups["regSimPinResponse"].Value;
            }
        }
    }
}
