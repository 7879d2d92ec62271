/*
 * Treats "[PARAM.PARSER]->IO processed" followed by the end token as acknowledgement, passing that
 * pattern and the raw reply to ResponsePacketBase.
 */
using System.Text.RegularExpressions;
using FM5XXXConfigurator.Protocol.Parsing;

namespace FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse
{
    internal class ProfileSetIOResponse : ResponsePacketBase
    {
        private static readonly Regex responseRegex = new Regex(@"\[PARAM\.PARSER\]\->IO processed" + Constants.ResponsePacketEndToken);


        public ProfileSetIOResponse(string input)
            : base(responseRegex, input)
        {
        }
    }
}
