namespace FM5XXXConfigurator.Protocol.Parsing
{
    using System;
    using System.Data;
    using System.IO;
    using FM5XXXConfigurator.Common;
    using Jalterex.Logging;

    /// <summary>
    /// Parses a records data block returned from the device.
    /// </summary>
    internal class RecordsDataResponse : IResponsePacket
    {
        #region Static Fields

        /// <summary>
        /// The string representing the upload abort notice.
        /// </summary>
        private static readonly string abortString = "Records Upload Aborted By Host";

        /// <summary>
        /// The string representing the device issued end of data block token.
        /// </summary>
        private static readonly string endOfDataBlock = "EndOfDataBlock" + Protocol.Constants.CRLF;

        /// <summary>
        /// The string representing the device issued data block start token.
        /// </summary>
        private static readonly string protocolString = @"f:loaded_block:";
        
        #endregion

        #region Fields

        private bool _isValid;
        private byte[] _dataBytes;
        private Boolean _abort;
        #endregion
        
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the RecordsDataResponse class.
        /// </summary>
        /// <param name="memStr">The response data stream.</param>
        public RecordsDataResponse(MemoryStream memStr)
        {
            // The bytes are decoded as ASCII for searching only. Offsets found in the string are
            // then used as byte offsets, which holds because ASCII maps one byte to one char.
            _abort = false;
            // Store response
            string inputStr = GpsSerialPortConstants.Encoding.GetString(memStr.ToArray());

            // Define abort string in response
            if (inputStr.Contains(abortString))
            {
                // The abort flag is independent of IsValid, so one response can be both aborted
                // and valid.
                _abort = true;
            }

            // Parse data if protocol and EOD strings are present.
            if (inputStr.Contains(protocolString))
            {
                string temp = inputStr.Substring(inputStr.IndexOf(protocolString) + protocolString.Length);
                // A block without the CRLF end marker is treated as incomplete and marked invalid.
                if (temp.Contains(endOfDataBlock))
                {
                    // This is the length of the payload between the start tag and the end marker.
                    // For example, a tag at byte 10 and a marker 100 bytes later gives 100 bytes.
                    int dataBlockSize = temp.IndexOf(endOfDataBlock);
                    this._dataBytes = new byte[dataBlockSize];
                    // Moves the stream's position, so the caller's stream is left after the block.
                    memStr.Position = inputStr.IndexOf(protocolString) + protocolString.Length;
                    memStr.Read(this._dataBytes, 0, dataBlockSize);
                    this._isValid = true;
                    return;
                }
            }

            // Parsing failed
            this._isValid = false;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets a value indicating whether the block has been found.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the block has been found; otherwise, <see langword="false"/>.
        /// </value>
        public bool IsValid
        {
            get { return this._isValid; }
        }

        /// <summary>
        /// Gets the response packet field value.
        /// </summary>
        /// <value>The response packet field value.</value>
        public string Response
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Gets the read data bytes.
        /// </summary>
        /// <value>
        /// The read data bytes.
        /// </value>
        public byte[] DataBytes
        {
            get
            {
                // Null when IsValid is false.
                return this._dataBytes; 
            }
        }

        /// <summary>
        /// Gets a value indicating whether [abort].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [abort]; otherwise, <c>false</c>.
        /// </value>
        public Boolean Abort
        {
            get { return this._abort; }
        }

        #endregion
    } 
}
