/*
 * Public request that sends ":simpin_reg:" followed by the PIN and the end token. For example, PIN
 * "1234" gives ":simpin_reg:1234" plus the token. The PIN is inserted verbatim and can be read
 * through Pin.
 */
namespace FM5XXXConfigurator.Protocol.Requesting
{
    public class SimPinRegRequest : IRequestPacket
    {
        private string _pin;
        
        public SimPinRegRequest(string pin)
        {
            _pin = pin;
        }
        
        public string Request
        {
            get
            {
                var result = string.Format(":simpin_reg:{0}{1}", Pin, Constants.RequestPacketEndToken);
                    return result;
            }
        }

        public string Pin
        {
            get { return _pin; }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new System.NotImplementedException();
        }           
    }
}
