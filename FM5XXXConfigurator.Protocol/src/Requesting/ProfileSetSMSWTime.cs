/*
 * Writes the SSMSWTime section using the "P:SSMSWTime:" prefix. The class, the prefix and the
 * reply type ProfileSetSmsWTimeResponse each spell the name with different case.
 */
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class ProfileSetSMSWTime : SetProfileRequestBase, IRequestPacket
    {
        public ProfileSetSMSWTime(Profile profile, int ProfileNumber)
            : base(profile, ProfileNumber, "P:SSMSWTime:", new string[] { "SSMSWTime" })
        {
        }

        public override IResponsePacket ResponsePacket(string input)
        {
            return new ProfileSetSmsWTimeResponse(input);
        }
    }
}
