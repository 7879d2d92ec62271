namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
    using System;

    /// <summary>
    /// Generic event args presisting a success.
    /// </summary>
    public class SuccessEventArgs : EventArgs
    {
        private bool _success;

        /// <summary>
        /// Initializes a new instance of the <see cref="SuccessEventArgs"/> class.
        /// </summary>
        /// <param name="success">if set to <c>true</c> [success].</param>
        public SuccessEventArgs(bool success)
        {
            // The flag is fixed at construction; the property is read-only.
            this._success = success;
        }

        /// <summary>
        /// Gets a value indicating whether the operation succeeded.
        /// </summary>
        /// <value><c>true</c> if the operation succeeded; otherwise, <c>false</c>.</value>
        public bool Success
        {
            get
            {
                return this._success;
            }
        }
    }

    /// <summary>
    /// Deals with the configurator security request result.
    /// </summary>
    public class ConfSecurityEventArgs : SuccessEventArgs
    {
        private string _requestAnswer;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfSecurityEventArgs"/> class.
        /// </summary>
        /// <param name="success">if set to <c>true</c> [success].</param>
        /// <param name="requestAnswer">The request answer.</param>
        public ConfSecurityEventArgs(bool success, string requestAnswer)
            : base(success)
        {
            // Raw status text from the device, kept alongside the success flag so the caller can
            // show or inspect it.
            this._requestAnswer = requestAnswer;
        }

        /// <summary>
        /// Gets the request answer.
        /// </summary>
        /// <value>The request answer.</value>
        public string RequestAnswer
        {
            get
            {
                return _requestAnswer;
            }
        }
    }

    /// <summary>
    /// Deals with the login result of the device.
    /// </summary>
    public class LoginEventArgs : SuccessEventArgs
    {
        /// <summary>
        /// A byte, so the count is always between 0 and 255.
        /// </summary>
        private byte _attemptsLeft;

        /// <summary>
        /// Initializes a new instance of the <see cref="LoginEventArgs"/> class.
        /// </summary>
        /// <param name="success">if set to <c>true</c> [success].</param>
        /// <param name="attemptsLeft">The attempts left.</param>
        public LoginEventArgs(bool success, byte attemptsLeft)
            : base(success)
        {
            // Passed straight through; this class does not derive the count from any response.
            this._attemptsLeft = attemptsLeft;
        }

        /// <summary>
        /// Gets the login attempts left.
        /// </summary>
        /// <value>The login attempts left.</value>
        public byte AttemptsLeft
        {
            get
            {
                return this._attemptsLeft;
            }
        }
    }
}
