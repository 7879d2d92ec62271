/*
 * Profile write request for geofence data. It passes "P:SGeofence:" and two names, Geofencing and
 * Frame, to SetProfileRequestBase, and parses replies with ProfileSetGeofenceResponse from the
 * parsing namespace.
 */
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class ProfileSetGeofence : SetProfileRequestBase, IRequestPacket
    {
        public ProfileSetGeofence(Profile profile, int ProfileNumber)
            : base(profile, ProfileNumber, "P:SGeofence:", new string[] { "Geofencing", "Frame" })
        {
        }

        public override IResponsePacket ResponsePacket(string input)
        {
            return new Parsing.ProfileSetResponse.ProfileSetGeofenceResponse(input);
        }
    }
}
