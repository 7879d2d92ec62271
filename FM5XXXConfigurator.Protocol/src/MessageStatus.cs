namespace FM5XXXConfigurator.Protocol
{
    /// <summary>
    /// Kind of a message raised through MessageReceived.
    /// </summary>
    public enum MessageStatus
    {
        INFORMATION,
        Log,
        Ok,
        Error
    }
}
