/*
 * Builds the ":CFG_Connect:" command followed by the end token. The explicit ResponsePacket throws
 * NotSupportedException, so no parser comes from this request.
 */
using System;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class ConnectRequest : IRequestPacket
    {
        public ConnectRequest()
        {
        }

        public string Request
        {
            get
            {
                var request = String.Format(Globalization.FormatProvider, ":CFG_Connect:{0}", Constants.RequestPacketEndToken);
                return request;
            }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new NotSupportedException();
        }
    }
}
