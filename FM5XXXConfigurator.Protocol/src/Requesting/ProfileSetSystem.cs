/*
 * Writes the System section under "P:SSystem:". SetProfileDataInvoker finds it by its name prefix
 * and its (Profile, int) constructor, so renaming it or changing that signature changes discovery.
 */
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class ProfileSetSystem : SetProfileRequestBase, IRequestPacket
    {
        public ProfileSetSystem(Profile profile, int ProfileNumber)
            : base(profile, ProfileNumber, "P:SSystem:", new string[] { "System" })
        {            
        }

        public override IResponsePacket ResponsePacket(string input)
        {
            return new ProfileSetSystemResponse(input);
        }       
    }
}
