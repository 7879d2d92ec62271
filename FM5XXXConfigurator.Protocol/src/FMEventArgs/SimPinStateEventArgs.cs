/*
 * Event data carrying a SIM PIN state as a string, set once in the constructor and read-only
 * afterwards.
 */
using System;

namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
    public class SimPinStateEventArgs : EventArgs
    {
        private string _simPinState;

        public SimPinStateEventArgs(string simpinState)
        {
            _simPinState = simpinState;
        }

        public string SimPinState
        {
            get { return _simPinState; }
        }
    }

}
