/*
 * Treats "[PARAM.PARSER]->SSECURNUM processed" followed by the end token as acknowledgement,
 * passing that pattern and the raw reply to ResponsePacketBase.
 */
using System.Text.RegularExpressions;
using FM5XXXConfigurator.Protocol.Parsing;

namespace FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse
{
    internal class ProfileSetSecurnumResponse : ResponsePacketBase
    {
        private static readonly Regex responseRegex = new Regex(@"\[PARAM\.PARSER\]\->SSECURNUM processed" + Constants.ResponsePacketEndToken);

        public ProfileSetSecurnumResponse(string input)
            : base(responseRegex, input)
        {
        }
    }
}
