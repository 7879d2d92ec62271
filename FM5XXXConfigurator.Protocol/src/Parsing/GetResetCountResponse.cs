/*
 * Parses the reply that reports the total restart count. The text is matched once in the
 * constructor, and the captured digits are exposed both as a string and as a nullable int.
 */
using System.Linq;
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    internal class GetResetCountResponse : IResponsePacket
    {

        /// <summary>
        /// At least one whitespace character must follow the colon, and the end token must come
        /// right after the digits.
        /// </summary>
        private static readonly string RegexExpression = string.Concat(@"TOTAL restart cnt:\s+(?<COUNT>\d+)", Constants.ResponsePacketEndToken);
        private static readonly Regex Regex = new Regex(RegexExpression, RegexOptions.Compiled | RegexOptions.CultureInvariant);

        private readonly Match _match;

        public GetResetCountResponse(string input)
        {
            this._match = Regex.Match(input);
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
                return _match.Groups["COUNT"].Value;
            }
        }

        public int? ResetCount
        {
            get
            {
                if (_match != null && _match.Success)
                {
                    // Returns null when the text did not match. A digit run beyond the int range
                    // makes int.Parse throw OverflowException.
                    return int.Parse(_match.Groups["COUNT"].Value);
                }

                return null;
            }
        }
    }
}
