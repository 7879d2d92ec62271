/*
 * Builds ".clr_reset_reg" followed by the end token, using the current culture. The explicit
 * ResponsePacket throws NotSupportedException.
 */
using System;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class ClearResetRegRequest : IRequestPacket
    {
        public ClearResetRegRequest()
        {
        }

        public string Request
        {
            get
            {
                var request = String.Format(".clr_reset_reg{0}", Constants.RequestPacketEndToken);
                return request;
            }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new NotSupportedException();
        }
    }
}
