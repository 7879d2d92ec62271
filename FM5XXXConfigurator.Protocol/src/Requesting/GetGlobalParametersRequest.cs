/*
 * Builds the "S:get_param" command followed by the end token, rebuilding it on each read. The
 * explicit ResponsePacket throws NotSupportedException.
 */
using System;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class GetGlobalParametersRequest : IRequestPacket
    {
        public GetGlobalParametersRequest()
        {
        }

        public string Request
        {
            get
            {
                var request = String.Format(Globalization.FormatProvider, "S:get_param{0}", Constants.RequestPacketEndToken);
                return request;
            }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new NotSupportedException();
        }
    }
}
