/*
 * Builds "S:TSens_conect" followed by the end token, using the current culture. The explicit
 * ResponsePacket throws NotSupportedException.
 */
using System;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    public class SensorsRequest : IRequestPacket
    {
        public SensorsRequest()
        {

        }

        public string Request
        {
            get
            {               
                string request = String.Format("S:TSens_conect{0}", Constants.RequestPacketEndToken);
                return request;
            }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new NotSupportedException();
        }
    }
}
