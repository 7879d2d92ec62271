/*
 * Profile write request for auto geofencing settings. It hands the "P:SAutogeofence:" prefix and
 * the AutoGeofencing name list to SetProfileRequestBase, and reads replies as
 * ProfileSetAutogeofenceResponse.
 */
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class ProfileSetAutoGeofence : SetProfileRequestBase, IRequestPacket
    {
        public ProfileSetAutoGeofence(Profile profile, int ProfileNumber)
            : base(profile, ProfileNumber, "P:SAutogeofence:", new string[] { "AutoGeofencing" })
        {
        }

        public override IResponsePacket ResponsePacket(string input)
        {
            return new ProfileSetAutogeofenceResponse(input);
        }
    }
}
