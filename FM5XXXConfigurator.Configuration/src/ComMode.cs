namespace FM5XXXConfigurator.Configuration
{
    /// <summary>
    /// Device codes of the COM1/COM2 modes, stored in the global parameters as the decimal text of
    /// the value. Lls is 97 (dual LLS needs both ports at 97); Lcd, Rfid, RfidKeyHid, Garmin,
    /// Teltonike and Codec follow from the incompatible mode pairs GlobalParametersUserControl
    /// checks. The code gives no number for Silent, Fm1Record and NmeaRecord: they take 0 to 2.
    /// </summary>
    public enum ComMode
    {
        Silent = 0,
        Fm1Record = 1,
        NmeaRecord = 2,
        Lls = 97,
        Lcd = 98,
        Rfid = 99,
        RfidKeyHid = 100,
        Garmin = 101,
        Teltonike = 161,
        Codec = 177
    }
}
