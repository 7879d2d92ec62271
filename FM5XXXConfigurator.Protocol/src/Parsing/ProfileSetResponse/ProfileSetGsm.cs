/*
 * Acknowledgement pattern "[PARAM.PARSER]->SGSM processed" plus end token, handed with the raw
 * reply to ResponsePacketBase.
 */
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse
{
    public class ProfileSetGsm : ResponsePacketBase
    {
        private static readonly Regex gsmRegex = new Regex(@"\[PARAM\.PARSER\]\->SGSM processed" + Constants.ResponsePacketEndToken);

        public ProfileSetGsm(string input)
            : base(gsmRegex, input)
        {

        }
    }
}
