using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse
{
    /// <summary>
    /// Recognises the device's confirmation that the iButton list was processed.
    /// </summary>
    internal class ProfileSetIButtonListResponse : ResponsePacketBase
    {
        private static readonly Regex systemRegex = new Regex(@"\[PARAM\.PARSER\]\->SIBUTTONS processed" + Constants.ResponsePacketEndToken);

        public ProfileSetIButtonListResponse(string input)
            : base(systemRegex, input)
        {
        }
    }
}
