/*
 * Public request building the fixed ":simpin_stt:" command with the request end token and no
 * arguments. The text is rebuilt on each read.
 */
namespace FM5XXXConfigurator.Protocol.Requesting
{
    public class SimPinRequest : IRequestPacket
    {
        public string Request
        {
            get
            {
                var result = string.Format(":simpin_stt:{0}", Constants.RequestPacketEndToken);
                return result;
            }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new System.NotImplementedException();
        }           
    }
}
