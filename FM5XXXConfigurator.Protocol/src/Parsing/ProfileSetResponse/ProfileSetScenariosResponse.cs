/*
 * Treats "[PARAM.PARSER]->SSCENARIOS processed" followed by the end token as acknowledgement,
 * passing that pattern and the raw reply to ResponsePacketBase.
 */
using System.Text.RegularExpressions;
using FM5XXXConfigurator.Protocol.Parsing;

namespace FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse
{
    internal class ProfileSetScenariosResponse : ResponsePacketBase
    {
        private static readonly Regex responseRegex = new Regex(@"\[PARAM\.PARSER\]\->SSCENARIOS processed" + Constants.ResponsePacketEndToken);


        public ProfileSetScenariosResponse(string input)
            : base(responseRegex, input)
        {
        }
    }
}
