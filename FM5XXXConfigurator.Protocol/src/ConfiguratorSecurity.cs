using FM5XXXConfigurator.Common;

namespace FM5XXXConfigurator.Protocol
{
    /// <summary>
    /// Decides from the fields of a Connect reply whether a found device may be connected, must be
    /// unlocked, or is locked for good. It reads only these fields:
    /// - no IMEI or no hash: Unknown, the reply does not tell who the device is;
    /// - loginCounter is the number of logins left (Login succeeds while it does not drop, Unlock
    ///   succeeds only when it is back at MaxLoginCounter): 0 means Locked, the device must be
    ///   unlocked; a value above MaxLoginCounter is one no unlock can bring back, LockedWithMaxCount;
    /// - any other counter: Connected.
    /// The hash is not verified: no key, secret or algorithm for it is known, so nothing makes a
    /// device Synchronized and no value lets a locked device through.
    /// </summary>
    internal static class ConfiguratorSecurity
    {
        /// <summary>
        /// The login counter of an unlocked device (see GpsSerialPort.Unlock).
        /// </summary>
        public const byte MaxLoginCounter = 5;

        public static SecurityState GetSecurityStatus(string imei, FirmwareVersion firmwareVersion, string hash, byte loginCounter)
        {
            if (string.IsNullOrEmpty(imei) || string.IsNullOrEmpty(hash))
                return SecurityState.Unknown;

            if (loginCounter == 0)
                return SecurityState.Locked;

            if (loginCounter > MaxLoginCounter)
                return SecurityState.LockedWithMaxCount;

            return SecurityState.Connected;
        }
    }
}
