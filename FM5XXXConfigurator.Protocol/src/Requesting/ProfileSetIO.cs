/*
 * Writes the IO section with the "P:IO:" prefix via SetProfileRequestBase, and
 * ProfileSetIOResponse reads the answer. SetProfileDataInvoker builds it through its (Profile,
 * int) constructor.
 */
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse;
namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class ProfileSetIO : SetProfileRequestBase, IRequestPacket
    {
        public ProfileSetIO(Profile profile, int ProfileNumber)
            : base(profile, ProfileNumber, "P:IO:", new string[] { "IO" })
        {
        }

        public override IResponsePacket ResponsePacket(string input)
        {
            return new ProfileSetIOResponse(input);
        }
    }
}
