/*
 * Writes the Scenarios section of the given profile under the "P:SScenarios:" prefix. This class
 * adds only the prefix, the name list and the ProfileSetScenariosResponse reply type.
 */
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class ProfileSetScenarios : SetProfileRequestBase, IRequestPacket
    {
        public ProfileSetScenarios(Profile profile, int ProfileNumber)
            : base(profile, ProfileNumber, "P:SScenarios:", new string[] { "Scenarios" })
        {
        }

        public override IResponsePacket ResponsePacket(string input)
        {
            return new ProfileSetScenariosResponse(input);
        }
    }
}
