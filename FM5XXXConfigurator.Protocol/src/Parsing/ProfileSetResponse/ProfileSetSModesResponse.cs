/*
 * Treats "[PARAM.PARSER]->SDATAACQUISITION processed" followed by the end token as
 * acknowledgement, passing that pattern and the raw reply to ResponsePacketBase.
 */
using System.Text.RegularExpressions;
using FM5XXXConfigurator.Protocol.Parsing;

namespace FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse
{
    internal class ProfileSetSModesResponse : ResponsePacketBase
    {
        private static readonly Regex responseRegex = new Regex(@"\[PARAM\.PARSER\]\->SDATAACQUISITION processed" + Constants.ResponsePacketEndToken);

        public ProfileSetSModesResponse(string input) : base(responseRegex, input)
        {

        }
    }
}
