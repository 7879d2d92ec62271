/*
 * Builds ":CFG_Gen:" followed by the end token, formatted with the invariant culture. The explicit
 * ResponsePacket throws NotSupportedException.
 */
using System.Globalization;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    public class CodeRequest : IRequestPacket
    {
        public CodeRequest()
        {
        }

        public string Request
        {
            get
            {
                return string.Format(CultureInfo.InvariantCulture, ":CFG_Gen:" + Constants.RequestPacketEndToken);
            }
        }

    
        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new System.NotSupportedException();
        }
    }
}
