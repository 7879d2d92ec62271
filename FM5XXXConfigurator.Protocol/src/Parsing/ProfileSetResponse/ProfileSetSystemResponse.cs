/*
 * Treats "[PARAM.PARSER]->SSYSTEM processed" followed by the end token as acknowledgement, passing
 * that pattern and the raw reply to ResponsePacketBase.
 */
using System.Text.RegularExpressions;
using FM5XXXConfigurator.Protocol.Parsing;

namespace FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse
{
    public class ProfileSetSystemResponse : ResponsePacketBase
    {
        private static readonly Regex systemRegex = new Regex(@"\[PARAM\.PARSER\]\->SSYSTEM processed" + Constants.ResponsePacketEndToken);

        public ProfileSetSystemResponse(string input)
            : base(systemRegex, input)
        {

        }
    }
}
