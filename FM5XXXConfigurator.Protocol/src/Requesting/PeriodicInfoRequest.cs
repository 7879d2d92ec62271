/*
 * Requests periodic device information with the ".info" command. The command is formatted through
 * the shared Globalization.FormatProvider and closed by the request end token.
 */
namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class PeriodicInfoRequest : IRequestPacket
    {
        public string Request
        {
            get
            {

                var result = string.Format(Globalization.FormatProvider, ".info{0}", Constants.RequestPacketEndToken);
                return result;
            }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new System.NotImplementedException();
        }
    }
}
