/*
 * Treats "[PARAM.PARSER]->SGEOFENCE processed" followed by the end token as acknowledgement,
 * passing that pattern and the raw reply to ResponsePacketBase.
 */
using System.Text.RegularExpressions;
using FM5XXXConfigurator.Protocol.Parsing;

namespace FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse
{
    internal class ProfileSetGeofenceResponse : ResponsePacketBase
    {
        private static readonly Regex responseRegex = new Regex(@"\[PARAM\.PARSER\]\->SGEOFENCE processed" + Constants.ResponsePacketEndToken);

        public ProfileSetGeofenceResponse(string input)
            : base(responseRegex, input)
        {
        }
    }
}
