/*
 * Recognises a version reply: three two-digit groups joined by dots, e.g. 01.02.03, directly
 * before the end token. Response yields just that version text, or an empty string when IsValid is
 * false.
 */
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    internal class InfoResponse : IResponsePacket
    {
        private static readonly Regex versionRegex = new Regex(
            @"(?<codeVersion>\d{2}\.\d{2}\.\d{2})" + Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);

        Match _versionMatch;

        public InfoResponse(string input)
        {
            _versionMatch = versionRegex.Match(input);
        }

        public bool IsValid
        {
            get { return _versionMatch.Success; }
        }

        public string Response
        {
            get { return _versionMatch.Groups["codeVersion"].Value; }
        }
    }
}
