/*
 * Builds ".back2prof" followed by the end token, the same text RestoreConfigurationRequest sends.
 * The explicit ResponsePacket throws NotSupportedException.
 */
using System;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class LoadConfigurationRequest : IRequestPacket
    {
        public LoadConfigurationRequest()
        {
        }

        public string Request
        {
            get
            {
                return String.Format(Globalization.FormatProvider, ".back2prof{0}", Constants.RequestPacketEndToken);
            }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new NotSupportedException();
        }
    }
}
