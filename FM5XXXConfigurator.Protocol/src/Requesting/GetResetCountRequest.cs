/*
 * Builds the fixed ".batram" command, which asks for the reset count. The text is built once and
 * shared by all instances, and replies are parsed as GetResetCountResponse.
 */
using FM5XXXConfigurator.Protocol.Parsing;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal sealed class GetResetCountRequest : IRequestPacket
    {
        private static readonly string RequestText =
            string.Concat(".batram", Constants.RequestPacketEndToken);

        public string Request
        {
            get { return RequestText; }
        }

        public IResponsePacket ResponsePacket(string input)
        {
            return new GetResetCountResponse(input);
        }
    }
}
