/*
 * Builds the ".reset" command plus the request end token, formatted with the shared
 * Globalization.FormatProvider. The command carries no arguments.
 */
namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class ResetDeviceRequest : IRequestPacket
    {
        public string Request
        {
            get
            {
                var result = string.Format(Globalization.FormatProvider, ".reset{0}", Constants.RequestPacketEndToken);
                return result;
            }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new System.NotImplementedException();
        }
    }
}
