/*
 * Recognizes the acknowledgement that SAUTOGEOFENCE was processed. The base class runs the match
 * once, and the unanchored pattern lets the text appear anywhere in input.
 */
using System.Text.RegularExpressions;
using FM5XXXConfigurator.Common;

namespace FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse
{
    class ProfileSetAutogeofenceResponse : ResponsePacketBase
    {
        private static readonly Regex responseRegex = new Regex($@"\[PARAM\.PARSER\]\->SAUTOGEOFENCE processed{Constants.ResponsePacketEndToken}");

        public ProfileSetAutogeofenceResponse(string input) : base(responseRegex, input)
        {
        }
    }
}
