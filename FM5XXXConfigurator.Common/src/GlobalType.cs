namespace FM5XXXConfigurator.Common
{
    /// <summary>
    /// Global parameters in the order of the device's S:get_param reply; the value is the Id of the
    /// parameter's GlobalParameters row.
    /// </summary>
    public enum GlobalType
    {
        PrChOnEvent = 1,
        MicrophoneLvl,
        SpeakerLvl,
        CallNumber,
        CallTrigger,
        Ringtone,
        AutoAnswer,
        Ain_1,
        Ain_2,
        StatNav,
        RecordSort,
        RecordTimeout,
        Gnss_1,
        Axl_x1,
        Axl_x2,
        Com1_x1,
        Com1_x2,
        X1,
        X2,
        X3,
        X4,
        X5,
        X6,
        X7,
        ContinousOdometer,
        StartValue,
        GarminPing,
        GarminUnicode,
        GarminMultipacket,
        GarminReserved1,
        GarminReserved2,
        GarminReserved3,
        GarminReserved4,
        NetworkPing,
        Tsensor_1,
        Tsensor_2,
        Tsensor_3,
        LlsMode,
        BackupProfileMode,
        DismissTs
    }
}
