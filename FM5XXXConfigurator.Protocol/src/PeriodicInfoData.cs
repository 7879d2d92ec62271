/*
 * Bit flags for periodic info fields. ExcludingActualProfile is 14 (2+4+8), and All sets every bit
 * of the lowest byte.
 */
using System;

namespace FM5XXXConfigurator.Protocol
{
    [Flags]
    public enum PeriodicInfoData
    {
        ActualProfile = 1,
        DeviceImei = 2,
        CodeVersion = 4,
        HardwareVersion = 8,

        ExcludingActualProfile = CodeVersion | HardwareVersion | DeviceImei,
        All = 255
    }
}
