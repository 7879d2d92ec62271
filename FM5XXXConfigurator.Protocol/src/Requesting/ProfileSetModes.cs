/*
 * Writes the sModes section under the "P:SDataAcquisition:" prefix rather than a name matching the
 * class. The reply is parsed back by ProfileSetSModesResponse.
 */
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class ProfileSetModes : SetProfileRequestBase, IRequestPacket
    {
        public ProfileSetModes(Profile profile, int ProfileNumber)
            : base(profile, ProfileNumber, "P:SDataAcquisition:", new string[] { "sModes" })
        {
        }

        public override IResponsePacket ResponsePacket(string input)
        {
            return new ProfileSetSModesResponse(input);
        }
    }
}
