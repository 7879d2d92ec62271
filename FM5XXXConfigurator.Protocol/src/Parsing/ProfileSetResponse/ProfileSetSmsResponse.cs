/*
 * Treats "[PARAM.PARSER]->SSMS processed" plus the end token, the same text
 * ProfileSetCANResponse's pattern describes, as acknowledgement via ResponsePacketBase.
 */
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse
{
    internal class ProfileSetSmsResponse : ResponsePacketBase
    {
        private static readonly Regex responseRegex = new Regex(@"\[PARAM\.PARSER\]\->SSMS processed" + Constants.ResponsePacketEndToken);

        public ProfileSetSmsResponse(string input)
            : base(responseRegex, input)
        {

        }
    }
}
