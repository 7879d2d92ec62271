namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
    using System;

    /// <summary>
    /// Deals with the IMEI code delivery of the device.
    /// </summary>
    public class ImeiReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// Stored exactly as supplied; no length or digit check is made here.
        /// </summary>
        private string _imei;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImeiReceivedEventArgs"/> class.
        /// </summary>
        /// <param name="imei">The IMEI code.</param>
        public ImeiReceivedEventArgs(string imei)
        {
            // No validation here; callers that need a full IMEI check length themselves, as
            // ConnectResponse does.
            this._imei = imei;
        }

        /// <summary>
        /// Gets the IMEI code.
        /// </summary>
        /// <value>IMEI code.</value>
        public string Imei
        {
            get
            {
                return this._imei;
            }
        }
    }
}
