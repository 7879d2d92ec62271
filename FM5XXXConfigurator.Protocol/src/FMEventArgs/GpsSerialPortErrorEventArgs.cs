namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
    using System;

    /// <summary>
    /// Event args carrying a serial port error.
    /// </summary>
    public class GpsSerialPortErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the exception handed to the constructor; the property returns it unchanged.
        /// </summary>
        private Exception _error = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="GpsSerialPortErrorEventArgs"/> class.
        /// </summary>
        /// <param name="error">The error.</param>
        public GpsSerialPortErrorEventArgs(Exception error)
        {
            this._error = error;
            // The result of this check is never read, so it has no effect on the stored error.
            var isPortClosedError = error.Message.Contains("Port is closed.");
        }

        /// <summary>
        /// Gets the error.
        /// </summary>
        /// <value>The error.</value>
        public Exception Error
        {
            get
            {
                return this._error;
            }
        }
    }
}
