/*
 * Writes the Gsm section using the "P:SGsm:" prefix. Its reply type shares this class's name, so
 * ResponsePacket qualifies it with the Parsing.ProfileSetResponse namespace.
 */
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class ProfileSetGsm : SetProfileRequestBase, IRequestPacket
    {
        public ProfileSetGsm(Profile profile, int ProfileNumber)
            : base(profile, ProfileNumber, "P:SGsm:", new string[] { "Gsm" })
        {
        }

        public override IResponsePacket ResponsePacket(string input)
        {
            return new Parsing.ProfileSetResponse.ProfileSetGsm(input);
        }
    }
}
