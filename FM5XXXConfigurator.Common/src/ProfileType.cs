namespace FM5XXXConfigurator.Common
{
    /// <summary>
    /// The device's four profiles and its global parameters; the value is the number sent on the
    /// wire, and the value order is the read and write order.
    /// </summary>
    public enum ProfileType
    {
        Home = 1,
        Profile2 = 2,
        Profile3 = 3,
        Profile4 = 4,
        GlobalParameters = 5
    }
}
