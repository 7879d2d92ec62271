/*
 * Byte values for the YModem control symbols used to frame and end packets.
 */
namespace FM5XXXConfigurator.Common.YModem
{
    public enum SpecialSymbols : byte
    {
        NULL = 0x0,
        SOH = 0x01,
        STX = 0x02,
        ETX = 0x03,
        EOT = 0x04,
        ACK = 0x06,
        NACK = 0x15,
        CAN = 0x18,
        SUB = 0x1A,
        C = 0x43
    }
}
