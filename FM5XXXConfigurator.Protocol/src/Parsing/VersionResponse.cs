/*
 * Extracts a version of the form dd.dd.dd, such as "01.02.03", and parses it into a
 * FirmwareVersion in the constructor. IsValid is true only when both the match and
 * FirmwareVersion.TryParse succeed.
 */
using System.Text.RegularExpressions;
using FM5XXXConfigurator.Common;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    internal class VersionResponse : IResponsePacket
    {
        private static readonly Regex versionRegex = new Regex(@"version:(?<version>\d{2}\.\d{2}\.\d{2})" + Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);

        private bool versionFound;

        /// <summary>
        /// Stays default(FirmwareVersion) when the pattern does not match.
        /// </summary>
        private FirmwareVersion _fwVersion = default(FirmwareVersion);
        
        public VersionResponse(string input)
        {   
            var m = versionRegex.Match(input);
            
            if (m.Success)
            {
                versionFound = FirmwareVersion.TryParse(m.Groups["version"].Value, out _fwVersion);
            }
        }

        public bool IsValid
        {
            get { return versionFound; }
        }

        /// <summary>
        /// Firmware version
        /// </summary>
        public FirmwareVersion FirmwareVersion
        {
            get
            {
                return _fwVersion;
            }
        }

        public string Response
        {
            get
            { 
                // Always empty; the parsed value is read through the FirmwareVersion property
                // instead.
                return string.Empty;
            }
        }
    }
}
