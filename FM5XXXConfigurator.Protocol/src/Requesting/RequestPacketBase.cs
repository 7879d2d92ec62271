/*
 * Abstract base where subclasses supply Request. ResponsePacket throws NotSupportedException
 * unless a subclass overrides it.
 */
using System;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal abstract class RequestPacketBase : IRequestPacket
    {
        public abstract string Request { get; }

        public virtual IResponsePacket ResponsePacket(string input)
        {
            throw new NotSupportedException();
        }
    }
}
