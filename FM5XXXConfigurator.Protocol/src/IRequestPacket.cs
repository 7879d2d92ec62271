/*
 * Outgoing command contract: Request is the text sent, and ResponsePacket wraps a reply string in
 * its response type.
 */
namespace FM5XXXConfigurator.Protocol
{
    internal interface IRequestPacket : IPacket
    {
        string Request { get; }

        IResponsePacket ResponsePacket(string input);
    }
}
