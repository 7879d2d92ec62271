/*
 * Builds the ".id" command plus the request end token, used as a ping. The string is rebuilt on
 * every access to Request.
 */
namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class PingRequest : IRequestPacket
    {
        public string Request
        {
            get
            {

                var result = string.Format(Globalization.FormatProvider, ".id{0}", Constants.RequestPacketEndToken);
                return result;
            }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new System.NotImplementedException();
        }
    }
}
