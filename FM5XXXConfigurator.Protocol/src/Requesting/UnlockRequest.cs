/*
 * Builds ":CFG_Unlock:" followed by the key and the end token. For example, key "k1" gives
 * ":CFG_Unlock:k1" plus the token. The key is private and inserted verbatim.
 */
using System;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class UnlockRequest : IRequestPacket
    {
        private string _key;
        public UnlockRequest(string key)
        {
            _key = key;
        }

        private string Key
        {
            get
            {
                return _key;
            }
        }

        public string Request
        {
            get
            {
                return string.Format(":CFG_Unlock:{0}{1}", Key, Constants.RequestPacketEndToken);
            }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new NotImplementedException();
        }
    }
}
