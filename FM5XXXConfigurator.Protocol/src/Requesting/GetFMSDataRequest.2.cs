/*
 * Supplies the fixed FMSDAT query with the request end token; asking it for a response parser
 * throws NotSupportedException.
 */
using System;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    class GetFMSDataRequest : IRequestPacket
    {
        public string Request
        {
            get { return string.Format(Globalization.FormatProvider, "P:FMSDAT:{0}", Constants.RequestPacketEndToken); }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new NotSupportedException();
        }
    }
}
