/*
 * Parses the scenarios packet, fourteen numeric fields, into one Scenarios row for the given
 * profile number, falling back to DefaultValue when the supplied text doesn't match. The pattern
 * checks only that each field is digits, so range checks happen in the Parse calls. A matching
 * packet with a value its column can't hold throws out of Fill instead of using the default.
 */
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    class ProfileParserScenarios : IProfileParser
    {
        /// <summary>
        /// Eco driving, overspeeding and the reserved field take one digit each, and the other
        /// eleven fields take any number of digits.
        /// </summary>
        private static readonly Regex ScenariosRegex = new Regex
            (
                $@"^P:SScenarios:(?<ecoDriving>\d),(?<allowedSpeed>\d+),(?<accelerationForce>\d+),(?<brakingForce>\d+),(?<corneringForce>\d+),(?<accelerationDetection>\d+),(?<breakingDetection>\d+),(?<corneringDetection>\d+),(?<accelerationDuration>\d+),(?<breakingDuration>\d+),(?<corneringDuration>\d+),(?<out2scenario>\d+),(?<overspeeding>\d),(?<reserved1>\d)" +
                $"{Constants.ResponsePacketEndToken}", 
                RegexOptions.Compiled | RegexOptions.CultureInvariant
            );

        public bool Fill(string input, Common.Profile profile, int profileNumber, out bool suppliedInputParsed)
        {
            var match = ScenariosRegex.Match(input);
            suppliedInputParsed = match.Success;

            if (!suppliedInputParsed)
            {
                input = DefaultValue;
                match = ScenariosRegex.Match(input);
            }

            if (match.Success)
            {
                var scenariosRow = profile.Scenarios.NewScenariosRow();
                scenariosRow.ProfileNumber = profileNumber;
                // NumberStyles.Float accepts the plain digit strings the pattern captures, which
                // are parsed with the shared format provider.
                scenariosRow.EcoDriving = byte.Parse(match.Groups["ecoDriving"].Value, System.Globalization.NumberStyles.Float, Globalization.FormatProvider);
                // Parsed with the default style and the current culture; a speed over 65535 throws
                // OverflowException.
                scenariosRow.MaxAllowedSpeed = ushort.Parse(match.Groups["allowedSpeed"].Value);
                // The ushort fields hold 0 to 65535, so a braking force of 70000 matches the
                // pattern but throws OverflowException.
                scenariosRow.MaxAccelerationForce = ushort.Parse(match.Groups["accelerationForce"].Value, System.Globalization.NumberStyles.Float, Globalization.FormatProvider);
                scenariosRow.MaxBrakingForce = ushort.Parse(match.Groups["brakingForce"].Value, System.Globalization.NumberStyles.Float, Globalization.FormatProvider);
                scenariosRow.MaxCorneringAngle = ushort.Parse(match.Groups["corneringForce"].Value, System.Globalization.NumberStyles.Float, Globalization.FormatProvider);
                scenariosRow.AccelerationDetectionSensitivity = ushort.Parse(match.Groups["accelerationDetection"].Value, System.Globalization.NumberStyles.Float, Globalization.FormatProvider);
                scenariosRow.BreakingDetectionSensitivity = ushort.Parse(match.Groups["breakingDetection"].Value, System.Globalization.NumberStyles.Float, Globalization.FormatProvider);
                scenariosRow.CorneringDetectionSensitivity = ushort.Parse(match.Groups["corneringDetection"].Value, System.Globalization.NumberStyles.Float, Globalization.FormatProvider);
                scenariosRow.AccelerationActiveOutputDuration = ushort.Parse(match.Groups["accelerationDuration"].Value, System.Globalization.NumberStyles.Float, Globalization.FormatProvider);
                scenariosRow.BrakingActiveOutputDuration = ushort.Parse(match.Groups["breakingDuration"].Value, System.Globalization.NumberStyles.Float, Globalization.FormatProvider);
                scenariosRow.CorneringActiveOutputDuration = ushort.Parse(match.Groups["corneringDuration"].Value, System.Globalization.NumberStyles.Float, Globalization.FormatProvider);
                // These byte fields throw on values above 255, which out2scenario can reach since
                // the pattern allows it several digits.
                scenariosRow.Out2scenario = byte.Parse(match.Groups["out2scenario"].Value);
                scenariosRow.Overspeeding = byte.Parse(match.Groups["overspeeding"].Value);
                scenariosRow.Reserved1 = byte.Parse(match.Groups["reserved1"].Value);
                profile.Scenarios.AddScenariosRow(scenariosRow);
                return true;
            }

            return false;
        }

        public string DefaultValue
        {
            get
            {
                // In order: eco driving 0, speed 90, forces 22, 25 and 21, sensitivities 8, 8 and
                // 8, durations 1, 1 and 1, then zeros for out2scenario, overspeeding and reserved.
                return $"P:SScenarios:0,90,22,25,21,8,8,8,1,1,1,0,0,0{Constants.ResponsePacketEndToken}";
            }
        }

        public short ID => (short)ParserID.Scenarios;
    }
}
