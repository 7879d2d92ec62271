/*
 * Reply object that ProfileSetFms returns. The base gets an empty string instead of the input, and
 * IsValid is overridden to return true, so every reply counts as accepted.
 */
using System;
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse
{
    public class ProfileSetCANResponse : ResponsePacketBase
    {
        private static readonly Regex responseRegex = new Regex(@"\[PARAM\.PARSER\]\->SSMS processed" + Constants.ResponsePacketEndToken);

        public ProfileSetCANResponse(string input)
            : base(responseRegex, String.Empty)
        {

        }

        public override bool IsValid
        {
            get
            {
                return true;
            }
        }
    }
}
