/*
 * Treats "[PARAM.PARSER]->SGPRS processed" plus the end token as acknowledgement, passing pattern
 * and raw reply to ResponsePacketBase.
 */
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse
{
    internal class ProfileSetGprsResponse : ResponsePacketBase
    {
        private static readonly Regex responseRegex = new Regex(@"\[PARAM\.PARSER\]\->SGPRS processed" + Constants.ResponsePacketEndToken);

        public ProfileSetGprsResponse(string input)
            : base(responseRegex, input)
        {
        }
    }
}
