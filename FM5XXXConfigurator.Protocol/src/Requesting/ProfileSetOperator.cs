/*
 * Writes operator settings. The "P:SOperator:" prefix is paired with two names, OperatorsList and
 * OperatorTimeStep, given to SetProfileRequestBase, and ProfileSetOperatorResponse parses the
 * reply.
 */
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Protocol.Parsing.ProfileSetResponse;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class ProfileSetOperator : SetProfileRequestBase, IRequestPacket
    {
        public ProfileSetOperator(Profile profile, int ProfileNumber)
            : base(profile, ProfileNumber, "P:SOperator:", new string[] { "OperatorsList", "OperatorTimeStep" })
        {
        }

        public override IResponsePacket ResponsePacket(string input)
        {
            return new ProfileSetOperatorResponse(input);
        }
    }
}
