/*
 * Treats "[PARAM.PARSER]->P:SSMSWTIME processed" followed by the end token as acknowledgement,
 * passing that pattern and the raw reply to ResponsePacketBase.
 */
using System.Text.RegularExpressions;
using FM5XXXConfigurator.Protocol.Parsing;

namespace FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse
{
    internal class ProfileSetSmsWTimeResponse : ResponsePacketBase
    {
        private static readonly Regex responseRegex = new Regex(@"\[PARAM\.PARSER\]\->P:SSMSWTIME processed" + Constants.ResponsePacketEndToken);

        public ProfileSetSmsWTimeResponse(string input)
            : base(responseRegex, input)
        {
        }
    }
}
