namespace FM5XXXConfigurator.Protocol
{
    /// <summary>
    /// Why a wait for the device timed out.
    /// </summary>
    public enum TimeoutReason
    {
        ResponseTimeout,
        LoginTimeout
    }
}
