/*
 * Possible outcomes of receiving a profile, with a separate value for global parameters.
 */
using FM5XXXConfigurator.Common;

namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
    public enum ProfileReceivedResult
    {
        Ok,
        Failed,
        NotReceived,
        GlobalParametersReceived
    }
}
