/*
 * Builds the request that writes one profile's FMS settings from its profile table row, and parses
 * the device's reply with the CAN profile-set response parser.
 */
using System.Data;
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class ProfileSetFMS : SetProfileRequestBase, IRequestPacket
    {
        /// <summary>
        /// Both values come from the first row whose ProfileNumber matches; no matching row makes
        /// [0] throw.
        /// </summary>
        public ProfileSetFMS(Profile profile,int ProfileNumber)
            : base(profile, ProfileNumber,
                   $"P:FMS:{profile._Profile.Select("ProfileNumber=" + ProfileNumber)[0]["FmsBaudrate"]},{profile._Profile.Select("ProfileNumber=" + ProfileNumber)[0]["VehicleNetworkProtocol"]},", new string[] { "FMS" })
        {
        }

        public override IResponsePacket ResponsePacket(string input)
        {
            return new ProfileSetCANResponse(input);
        }
    }
}
