/*
 * Profile write request for CAN settings. Its prefix embeds the Baudrate and CanMode columns of
 * the first row selected for the profile number; for example, 250 and 1 give "P:CAN:250,1,".
 * Replies go to ProfileSetCANResponse.
 */
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class ProfileSetCANConfig : SetProfileRequestBase, IRequestPacket
    {
        public ProfileSetCANConfig(Profile profile, int ProfileNumber)
            : base(profile, ProfileNumber, "P:CAN:" + profile._Profile.Select("ProfileNumber=" + ProfileNumber)[0]["Baudrate"] + "," +
                profile._Profile.Select("ProfileNumber=" + ProfileNumber)[0]["CanMode"] + ",", new string[] { "CANConfig" })
        {
        }

        public override IResponsePacket ResponsePacket(string input)
        {
            return new ProfileSetCANResponse(input);
        }
    }
}
