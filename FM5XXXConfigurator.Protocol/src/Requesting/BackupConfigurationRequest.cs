/*
 * Builds the ".wrtobackup" command ending with the end token, rebuilding the string on each
 * Request read. The explicit ResponsePacket throws NotSupportedException.
 */
using System;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class BackupConfigurationRequest : IRequestPacket
    {
        public BackupConfigurationRequest()
        {
        }

        public string Request
        {
            get
            {
                var request = String.Format(Globalization.FormatProvider, ".wrtobackup{0}", Constants.RequestPacketEndToken);
                return request;
            }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new NotSupportedException();
        }
    }
}
