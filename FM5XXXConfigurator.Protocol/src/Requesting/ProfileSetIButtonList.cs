/*
 * Writes the IButtonList section of the chosen profile with the "P:SIbuttons:" prefix. The
 * constructor only forwards to SetProfileRequestBase, and replies are parsed by
 * ProfileSetIButtonListResponse.
 */
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class ProfileSetIButtonList : SetProfileRequestBase, IRequestPacket
    {
        public ProfileSetIButtonList(Profile profile, int ProfileNumber)
            : base(profile, ProfileNumber, "P:SIbuttons:", new string[] { "IButtonList" })
        {
        }

        public override IResponsePacket ResponsePacket(string input)
        {
            return new ProfileSetIButtonListResponse(input);
        }
    }
}
