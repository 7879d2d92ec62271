namespace FM5XXXConfigurator.Protocol
{
    using System.Text.RegularExpressions;

    /// <summary>
    /// Constants reference.
    /// </summary>
    internal class ProfileConstants
    {
        /// <summary>
        /// A regex for profile start packet.
        /// </summary>
        public static readonly Regex ProfileStartPacketRegex = new Regex(@"P:Start_Profile:\d\s*" + Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);

        /// <summary>
        /// A regex for profile end packet.
        /// </summary>
        public static readonly Regex ProfileEndPacketRegex = new Regex(@"P:Version:.*\s*" + Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);
    }
}
