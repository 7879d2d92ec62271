namespace FM5XXXConfigurator.Configuration
{
    /// <summary>
    /// The global parameters the global parameters page edits, named as the page names them. Each
    /// value is the GlobalParameters row Id that Common.GlobalType (the device's reply order) gives
    /// the same parameter; the COM2 fields X1 to X7 are taken in the page's order (baud rate,
    /// parity, mode, binary timeout, prefixes 1 to 3).
    /// </summary>
    public enum GlobalType
    {
        ChangeProfileEvent = (int)Common.GlobalType.PrChOnEvent,
        MicrophoneLevel = (int)Common.GlobalType.MicrophoneLvl,
        SpeakerLevel = (int)Common.GlobalType.SpeakerLvl,
        DtmfNumber = (int)Common.GlobalType.CallNumber,
        ConnectTrigger = (int)Common.GlobalType.CallTrigger,
        RingTone = (int)Common.GlobalType.Ringtone,
        AnswerTime = (int)Common.GlobalType.AutoAnswer,
        Ains = (int)Common.GlobalType.Ain_1,
        Ains2 = (int)Common.GlobalType.Ain_2,
        StaticNavigation = (int)Common.GlobalType.StatNav,
        EraseWay = (int)Common.GlobalType.RecordSort,
        ActiveDatalinkTimeout = (int)Common.GlobalType.RecordTimeout,
        SatteliteSystem = (int)Common.GlobalType.Gnss_1,
        MovementFilterStart = (int)Common.GlobalType.Axl_x1,
        MovementFilterStop = (int)Common.GlobalType.Axl_x2,
        COM1Baudrate = (int)Common.GlobalType.Com1_x1,
        COM1Mode = (int)Common.GlobalType.Com1_x2,
        COM2Baudrate = (int)Common.GlobalType.X1,
        COM2Parity = (int)Common.GlobalType.X2,
        COM2Mode = (int)Common.GlobalType.X3,
        BinaryDataprotocolTmo = (int)Common.GlobalType.X4,
        PacketPrefix1 = (int)Common.GlobalType.X5,
        PacketPrefix2 = (int)Common.GlobalType.X6,
        PacketPrefix3 = (int)Common.GlobalType.X7,
        ContinuousOdometer = (int)Common.GlobalType.ContinousOdometer,
        StartValue = (int)Common.GlobalType.StartValue,
        GarminPingFilter = (int)Common.GlobalType.GarminPing,
        GarminUnicodeFilter = (int)Common.GlobalType.GarminUnicode,
        GarminMultipacket = (int)Common.GlobalType.GarminMultipacket,
        NetworkPingTmo = (int)Common.GlobalType.NetworkPing,
        DualLLSMode = (int)Common.GlobalType.LlsMode,
        OnlyFixed = (int)Common.GlobalType.DismissTs
    }
}
