/*
 * Set-profile command for the FMS table. Its prefix carries two values read from the profile row
 * for this profile number, and replies are wrapped in ProfileSetCANResponse.
 */
using System.Linq;
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Protocol.Parsing;
using FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class ProfileSetFms : SetProfileRequestBase
    {
        /// <summary>
        /// The first selected row supplies both values. With FmsBaudrate 250 and
        /// VehicleNetworkProtocol 1, the prefix is "P:FMS:250,1,", and the base then appends the
        /// FMS values and the end token.
        /// </summary>
        public ProfileSetFms(Profile profile, int profileNumber)
            : base(profile, profileNumber, string.Format("P:FMS:{0},{1},",
                profile._Profile.Select("ProfileNumber=" + profileNumber)[0]["FmsBaudrate"],
                profile._Profile.Select("ProfileNumber=" + profileNumber)[0]["VehicleNetworkProtocol"]),
                   "FMS")
        {
        }

        public override IResponsePacket ResponsePacket(string input)
        {
            return new ProfileSetCANResponse(input);
        }
    }
}
