/*
 * Treats "[PARAM.PARSER]->STRIP processed" plus the end token as acknowledgement, passing pattern
 * and raw reply to ResponsePacketBase.
 */
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse
{
    internal class ProfileSetTripResponse : ResponsePacketBase
    {
        private static readonly Regex responseRegex = new Regex(@"\[PARAM\.PARSER\]\->STRIP processed" + Constants.ResponsePacketEndToken);

        public ProfileSetTripResponse(string input)
            : base(responseRegex, input)
        {
        }
    }
}
