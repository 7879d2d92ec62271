/*
 * Sends caller-built text unchanged as the request, adding no prefix or end token. The device
 * reply is parsed as SetGlobalParametersResponse.
 */
using FM5XXXConfigurator.Protocol.Parsing;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class SetGlobalParametersRequest : IRequestPacket
    {
        private readonly string _request;

        public SetGlobalParametersRequest(string request)
        {
            _request = request;
        }

        public string Request
        {
            get { return _request; }
        }

        public IResponsePacket ResponsePacket(string input)
        {
            return new SetGlobalParametersResponse(input);
        }
    }
}
