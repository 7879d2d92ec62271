/*
 * Treats "[PARAM.PARSER]->SOPERATOR processed" plus the end token as acknowledgement, passing
 * pattern and raw reply to ResponsePacketBase.
 */
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse
{
    internal class ProfileSetOperatorResponse : ResponsePacketBase
    {
        private static readonly Regex responseRegex = new Regex(@"\[PARAM\.PARSER\]\->SOPERATOR processed" + Constants.ResponsePacketEndToken);

        public ProfileSetOperatorResponse(string input)
            : base(responseRegex, input)
        {

        }
    }
}
