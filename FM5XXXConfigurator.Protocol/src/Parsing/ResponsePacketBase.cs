/*
 * Matches the given pattern against input once, at construction, and exposes whether it matched
 * and the matched text. Response is only the matched part, not the whole input, and a null input
 * throws from Regex.Match.
 */
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    public class ResponsePacketBase : IResponsePacket
    {
        protected Regex _responseRegex;
        protected Match _responseMatch;

        public ResponsePacketBase(Regex responseRegex, string input = "")
        {
            _responseRegex = responseRegex;
            _responseMatch = _responseRegex.Match(input);
        }

        public virtual bool IsValid => _responseMatch.Success;
        public virtual string Response => _responseMatch.Value;
    }
}
