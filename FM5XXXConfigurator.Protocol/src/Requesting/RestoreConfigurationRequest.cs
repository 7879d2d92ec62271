/*
 * Builds ".back2prof" followed by the end token, the same text LoadConfigurationRequest sends. The
 * explicit ResponsePacket throws NotSupportedException.
 */
using System;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class RestoreConfigurationRequest : IRequestPacket
    {
        public RestoreConfigurationRequest()
        {
        }

        public string Request
        {
            get
            {
                var request = String.Format(Globalization.FormatProvider, ".back2prof{0}", Constants.RequestPacketEndToken);
                return request;
            }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new NotSupportedException();
        }
    }
}
