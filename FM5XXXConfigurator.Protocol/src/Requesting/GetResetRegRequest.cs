/*
 * Builds the ".get_reset_reg" command followed by the request end token. The text is formatted
 * anew on each read of Request.
 */
namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class GetResetRegRequest : IRequestPacket
    {
        public string Request
        {
            get
            {

                var result = string.Format(".get_reset_reg{0}", Constants.RequestPacketEndToken);
                return result;
            }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new System.NotImplementedException();
        }
    }
}
