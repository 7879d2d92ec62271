/*
 * Parses the system settings packet, ten fields, into one System row for the given profile number,
 * falling back to DefaultValue when the supplied text doesn't match. Single-digit fields are read
 * with Parse, which can't fail once the pattern has matched. Multi-digit fields use TryParse and
 * leave their column unassigned when the value doesn't fit. The last reserved field is kept as
 * text.
 */
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    class ProfileParserSystem : IProfileParser
    {
        /// <summary>
        /// The first field and reserved1 to reserved4 take one digit each. Sleep timeout, ignition
        /// source and both voltage levels take any number of digits, and reserved5 takes up to 25
        /// characters of any kind.
        /// </summary>
        private static readonly Regex SysRegex = new Regex
            (
                $@"^P:SSystem:(?<dSleepEnable>\d),(?<sleepTmo>\d+),(?<reserved1>\d),(?<reserved2>\d),(?<reserved3>\d),(?<reserved4>\d),(?<IgnitionSource>\d+),(?<HighVoltageLevel>\d+),(?<LowVoltageLevel>\d+),(?<reserved5>.{{0,25}})" +
                $"{Constants.ResponsePacketEndToken}", 
                RegexOptions.Compiled | RegexOptions.CultureInvariant
            );

        public bool Fill(string input, Common.Profile profile, int profileNumber, out bool suppliedInputParsed)
        {
            var match = SysRegex.Match(input);
            suppliedInputParsed = match.Success;

            if (!suppliedInputParsed)
            {
                input = DefaultValue;
                match = SysRegex.Match(input);
            }

            if (match.Success)
            {
                var systemRow = profile.System.NewSystemRow();
                systemRow.ProfileNumber = profileNumber;
                systemRow.DeepSleepEnable = byte.Parse(match.Groups["dSleepEnable"].Value, System.Globalization.NumberStyles.Float, Globalization.FormatProvider);
                
                short sleepTmo;
                // SleepTmo is a short, so 40000 fails TryParse and the column keeps its default.
                if (short.TryParse(match.Groups["sleepTmo"].Value, System.Globalization.NumberStyles.Integer, Globalization.FormatProvider, out sleepTmo))
                    systemRow.SleepTmo = sleepTmo;

                systemRow.Reserved1 = byte.Parse(match.Groups["reserved1"].Value, System.Globalization.NumberStyles.Integer, Globalization.FormatProvider);
                systemRow.Reserved2 = byte.Parse(match.Groups["reserved2"].Value, System.Globalization.NumberStyles.Integer, Globalization.FormatProvider);
                systemRow.Reserved3 = byte.Parse(match.Groups["reserved3"].Value, System.Globalization.NumberStyles.Integer, Globalization.FormatProvider);
                systemRow.Reserved4 = byte.Parse(match.Groups["reserved4"].Value, System.Globalization.NumberStyles.Integer, Globalization.FormatProvider);

                byte ignitionSource;
                // An ignition source above 255 fails the byte TryParse and stays unassigned.
                if (byte.TryParse(match.Groups["IgnitionSource"].Value, System.Globalization.NumberStyles.Integer, Globalization.FormatProvider, out ignitionSource))
                    systemRow.IgnitionSource = ignitionSource;

                int highVoltageLevel;
                if (int.TryParse(match.Groups["HighVoltageLevel"].Value, System.Globalization.NumberStyles.Integer, Globalization.FormatProvider, out highVoltageLevel))
                    systemRow.HighVoltageLevel = highVoltageLevel;

                int lowVoltageLevel;
                if (int.TryParse(match.Groups["LowVoltageLevel"].Value, System.Globalization.NumberStyles.Integer, Globalization.FormatProvider, out lowVoltageLevel))
                    systemRow.LowVoltageLevel = lowVoltageLevel;

                // Stored as captured, commas included.
                systemRow.Reserved5 = match.Groups["reserved5"].Value;
                profile.System.AddSystemRow(systemRow);
                return true;
            }

            return false;
        }

        public string DefaultValue
        {
            get
            {
                // Deep sleep 1, sleep timeout 1, four reserved zeros, ignition source 0, high
                // level 30000, low level 14000 and reserved5 "0".
                return $"P:SSystem:1,1,0,0,0,0,0,30000,14000,0{Constants.ResponsePacketEndToken}";
            }
        }

        public short ID => (short)ParserID.System;
    }
}
