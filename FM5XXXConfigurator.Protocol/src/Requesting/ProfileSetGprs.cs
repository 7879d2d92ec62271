/*
 * Writes the GPRS section of one profile. SetProfileRequestBase gets the "P:SGprs:" prefix and the
 * GPRS name, and ProfileSetGprsResponse reads the device reply.
 */
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class ProfileSetGprs : SetProfileRequestBase, IRequestPacket
    {
        public ProfileSetGprs(Profile profile, int ProfileNumber)
            : base(profile, ProfileNumber, "P:SGprs:", new string[] { "GPRS" })
        {
        }

        public override IResponsePacket ResponsePacket(string input)
        {
            return new ProfileSetGprsResponse(input);
        }
    }
}
