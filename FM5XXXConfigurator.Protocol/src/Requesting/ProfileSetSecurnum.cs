/*
 * Adds only the "P:SSecurnum:" prefix, the Securnum name and the ProfileSetSecurnumResponse reply
 * type on top of SetProfileRequestBase.
 */
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class ProfileSetSecurnum : SetProfileRequestBase, IRequestPacket
    {
        public ProfileSetSecurnum(Profile profile, int ProfileNumber)
            : base(profile, ProfileNumber, "P:SSecurnum:", new string[] { "Securnum" })
        {
        }

        public override IResponsePacket ResponsePacket(string input)
        {
            return new ProfileSetSecurnumResponse(input);
        }
    }
}
