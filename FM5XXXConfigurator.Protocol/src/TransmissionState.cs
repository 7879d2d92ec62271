/*
 * Stages reported while a file is sent, from entering UART boot mode to completion.
 */
namespace FM5XXXConfigurator.Protocol
{
    public enum TransmissionState
    {
        UARTBootModeEntered,
        TransmissionStarted,
        TransmissionProgressChanged,
        TransmissionEnded,
        FileTransmitted
    }
}
