/*
 * Writes the Sms section with the "P:SSms:" prefix. Like each ProfileSet class here, it is created
 * by SetProfileDataInvoker through reflection.
 */
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class ProfileSetSms : SetProfileRequestBase, IRequestPacket
    {
        public ProfileSetSms(Profile profile, int ProfileNumber)
            : base(profile, ProfileNumber, "P:SSms:", new string[] { "Sms" })
        {
        }

        public override IResponsePacket ResponsePacket(string input)
        {
            return new ProfileSetSmsResponse(input);
        }
    }
}
