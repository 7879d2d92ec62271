/*
 * Builds the "f:upload_records" command followed by the end token. The explicit ResponsePacket
 * throws NotSupportedException, so no parser comes from this request.
 */
using System;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class RecordsUploadRequest : IRequestPacket
    {
        public RecordsUploadRequest()
        {
        }

        public string Request
        {
            get
            {
                var request = String.Format(Globalization.FormatProvider, "f:upload_records{0}", Constants.RequestPacketEndToken);
                return request;
            }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new NotSupportedException();
        }
    }
}
