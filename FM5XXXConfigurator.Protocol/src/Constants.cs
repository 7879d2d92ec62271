namespace FM5XXXConfigurator.Protocol
{
    using System.Text;

    /// <summary>
    /// Constants reference.
    /// </summary>
    internal class Constants
    {
        /// <summary>
        /// The packet end token for request packets.
        /// </summary>
        public static readonly string RequestPacketEndToken = '\n'.ToString();

        /// <summary>
        /// The packet end token for response packets.
        /// </summary>
        public static readonly string ResponsePacketEndToken = '\r'.ToString();

        /// <summary>
        /// The CR+LF constant.
        /// </summary>
        public static readonly string CRLF = Encoding.ASCII.GetString(new byte[] { 13, 10 });
    }
}
