/*
 * Builds the "f:get_records_info" command followed by the end token. The explicit ResponsePacket
 * throws NotSupportedException, so no parser comes from this request.
 */
using System;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class RecordsInfoRequest : IRequestPacket
    {
        public RecordsInfoRequest()
        {
        }

        public string Request
        {
            get
            {                
                var request = String.Format(Globalization.FormatProvider, "f:get_records_info{0}", Constants.RequestPacketEndToken);
                return request;
            }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new NotSupportedException();
        }
    }
}
