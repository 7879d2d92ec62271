/*
 * Parser identifiers backed by short, matching IProfileParser.ID. Numbering starts at 1, so
 * Start_Profile is 1, Trip is 11 and Version is 18.
 */
namespace FM5XXXConfigurator.Protocol.Parsing
{
    internal enum ParserID : short
    {
        Start_Profile = 1,
        System,
        SModes,
        Geofence,
        Gsm,
        Gprs,
        Sms,
        Securnum,
        SmsWTime,
        Operator,
        Trip,
        Autogeofencing,
        Scenarios,
        IButton,
        IO,
        CANconfig,
        FMS,
        Version
    }
}
