/*
 * Builds ".flash_man" terminated by Constants.CRLF rather than the request end token. The explicit
 * ResponsePacket throws NotSupportedException.
 */
using System;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class FlashMangRequest : IRequestPacket
    {
        public FlashMangRequest()
        {
        }

        public string Request
        {
            get
            {
                var request = String.Format(".flash_man{0}", Constants.CRLF);
                return request;
            }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new NotSupportedException();
        }
    }
}
