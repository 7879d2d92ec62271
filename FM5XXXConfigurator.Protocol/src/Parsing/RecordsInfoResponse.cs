namespace FM5XXXConfigurator.Protocol.Parsing
{
    using System;
    using System.Text.RegularExpressions;
    using FM5XXXConfigurator.Common;
    using Jalterex.Logging;

    /// <summary>
    /// Parses records information returned from the device.
    /// </summary>
    public class RecordsInfoResponse : IResponsePacket
    {
        #region Fields

        #region Static Fields

    /// <summary>
    /// The leading '.' matches any single character before get_records_info. The flash type
    /// excludes commas and line breaks. dataBlocks may be negative.
    /// </summary>
    private static readonly string regexString = @".get_records_info:(?<imei>\d*),(?<flashType>[^,\r\n]*),(?<dataBlocks>-?\d+)" + Protocol.Constants.ResponsePacketEndToken;
                
                /// <summary>
        /// Regex to parse records information.
        /// </summary>
        private static readonly Regex recordsRegex = new Regex(regexString, RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);
        #endregion

        private Match _match;
        #endregion
       
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the RecordsInfoResponse class.
        /// </summary>
        /// <param name="input">The response data packet.</param>
        public RecordsInfoResponse(string input)
        {
            this._match = recordsRegex.Match(input);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets a value indicating whether the records info string has been found.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the records info string has been found; otherwise, <see langword="false"/>.
        /// </value>
        public bool IsValid
        {
            get { return this._match.Success; }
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
        /// Gets the IMEI.
        /// </summary>
        public string Imei
        {
            get { return this._match.Groups["imei"].Value; }
        }

        /// <summary>
        /// Gets the type of the flash.
        /// </summary>
        public string flashType
        {
            get { return this._match.Groups["flashType"].Value; }
        }

        /// <summary>
        /// Gets the data blocks count.
        /// </summary>
        public int DataBlocks
        {
            // Throws when IsValid is false, because the group is empty. A negative value passes
            // through unchanged.
            get { return Convert.ToInt32(this._match.Groups["dataBlocks"].Value); }
        }
        #endregion
    } 
}
