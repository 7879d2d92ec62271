/*
 * Treats "[PARAM.PARSER]->SIBUTTONS processed" followed by the end token as acknowledgement,
 * passing pattern and raw reply to ResponsePacketBase.
 */
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse
{
    internal class ProfileSetIButtonListResponse : ResponsePacketBase
    {
        private static readonly Regex responseRegex = new Regex(@"\[PARAM\.PARSER\]\->SIBUTTONS processed" + Constants.ResponsePacketEndToken);

        public ProfileSetIButtonListResponse(string input)
            : base(responseRegex, input)
        {
        }
    }
}
