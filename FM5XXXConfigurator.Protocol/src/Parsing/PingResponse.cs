/*
 * Recognises a ping reply of the form ID:<digits>, optionally followed by whitespace, then the end
 * token. Response returns only the digits, or an empty string when IsValid is false.
 */
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    internal class PingResponse : IResponsePacket
    {
        Match _match;

        private static readonly Regex PingResponseRegex = new Regex(
            @"ID:(?<id>\d+)\s*" + Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);

        public PingResponse(string input)
        {
            _match = PingResponseRegex.Match(input);
        }

        public bool IsValid
        {
            get { return _match.Success; }
        }

        public string Response
        {
            get { return _match.Groups["id"].Value; }
        }
    }
}
