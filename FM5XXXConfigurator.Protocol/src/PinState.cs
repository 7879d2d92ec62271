namespace FM5XXXConfigurator.Protocol
{
    /// <summary>
    /// SIM PIN state class, as SimPinResponse sorts the device text.
    /// </summary>
    public enum PinState
    {
        Success,
        Require,
        Init,
        Warning,
        None
    }
}
