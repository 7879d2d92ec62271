/*
 * Writes the Trip section of one profile with the "P:STrip:" prefix through SetProfileRequestBase.
 * The device's answer is wrapped in ProfileSetTripResponse.
 */
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class ProfileSetTrip : SetProfileRequestBase, IRequestPacket
    {
        public ProfileSetTrip(Profile profile, int ProfileNumber)
            : base(profile, ProfileNumber, "P:STrip:", new string[] { "Trip" })
        {            
        }

        public override IResponsePacket ResponsePacket(string input)
        {
            return new ProfileSetTripResponse(input);
        }        
    }
}
