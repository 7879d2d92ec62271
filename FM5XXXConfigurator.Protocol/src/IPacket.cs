namespace FM5XXXConfigurator.Protocol
{
    /// <summary>
    /// Marks a request or a reply that travels over the serial line. It has no members:
    /// FmsDataResponse implements it without Request or Response.
    /// </summary>
    internal interface IPacket
    {
    }
}
