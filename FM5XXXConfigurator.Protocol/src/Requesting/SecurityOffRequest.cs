/*
 * Builds the fixed ":CFG_SecurityOff:" command followed by the request end token. It takes no
 * arguments and is rebuilt on each read.
 */
using System;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class SecurityOffRequest : IRequestPacket
    {
        public string Request
        {
            get
            {
                return string.Format(":CFG_SecurityOff:{0}", Constants.RequestPacketEndToken);
            }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new NotImplementedException();
        }
    }
}
