/*
 * Parsed reply contract: IsValid tells whether the input matched, and Response gives the extracted
 * text.
 */
namespace FM5XXXConfigurator.Protocol
{
    internal interface IResponsePacket : IPacket
    {
        bool IsValid { get; }
        string Response { get; }
    }
}
