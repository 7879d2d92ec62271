/*
 * Acknowledgement parser for global parameter writes. A reply counts when "[GLOBALS]->" reports
 * one of the listed settings as Configured, or reports Written.
 */
using System.Linq;
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    internal class SetGlobalParametersResponse : ResponsePacketBase
    {
        private static readonly Regex SetGlobalParamRegex = new Regex(string.Concat(@"\[GLOBALS\]->\s*(PrChOnEven|Voice|Call|Ain|StatNav|Records|GNSS|AXL|COM1|COM2|Odometer|Garmin|LogBook|Network Ping|TSensor|LLS Mode|Backup Profile Mode|DismissTS)\s*Configured|\[GLOBALS\]->\s*Written", Constants.ResponsePacketEndToken));

        public SetGlobalParametersResponse(string input)
            : base(SetGlobalParamRegex, input)
        {

        }
    }
}
