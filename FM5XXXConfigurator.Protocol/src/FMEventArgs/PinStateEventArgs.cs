/*
 * Event data that adds a PinState value to the SIM PIN state text carried by the base
 * SimPinStateEventArgs.
 */
namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
    public class PinStateEventArgs : SimPinStateEventArgs
    {
        private PinState _pinState;

        public PinStateEventArgs(string simpinState, PinState pinState) : base(simpinState)
        {
            this._pinState = pinState;
        }

        public PinState PinState
        {
            get { return _pinState; }
        }
    }
}
