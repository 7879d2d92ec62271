namespace FM5XXXConfigurator
{
    /// <summary>
    /// Security state of a found device. Connected and Synchronized may be connected, Locked must be
    /// unlocked first, LockedWithMaxCount cannot be unlocked. Unknown is used when the device gave no
    /// usable reply, UNDEFINED before any device was found.
    /// </summary>
    public enum SecurityState
    {
        Connected,
        Synchronized,
        Locked,
        LockedWithMaxCount,
        Unknown,
        UNDEFINED
    }
}
