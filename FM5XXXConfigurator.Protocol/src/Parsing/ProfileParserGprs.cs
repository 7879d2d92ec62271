/*
 * Parses the GPRS settings packet, twelve comma-separated fields, into one GPRS row for the given
 * profile number. It falls back to DefaultValue when the supplied text doesn't match. Text fields
 * are stored as captured, and numeric fields are parsed from their captures.
 */
using System;
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    class ProfileParserGprs : IProfileParser
    {
        /// <summary>
        /// Text fields are lazy and may contain commas, so each ends at the earliest comma that
        /// still lets the remaining fields and the end token match. The length caps of 32, 30, 30
        /// and 56 reject longer values.
        /// </summary>
        private static readonly Regex gprsRegex = new Regex
            (
                $@"^P:SGprs:(?<enable>\d),(?<dialnumber>\d*),(?<apn>.{{0,32}}?),(?<username>.{{0,30}}?),(?<password>.{{0,30}}?),(?<ip>.{{0,56}}?),(?<port>\d{{1,5}}?),(?<protocol>\d),(?<dataLimitHome>\d*),(?<sendSmsToNumberHome>\d*),(?<dataLimitRoaming>\d*),(?<sendSmsToNumberRoaming>\d*)" +
                $"{Constants.ResponsePacketEndToken}",
                RegexOptions.Compiled | RegexOptions.CultureInvariant
            );

        public bool Fill(string input, Common.Profile profile, int profileNumber, out bool suppliedInputParsed)
        {
            var match = gprsRegex.Match(input);
            suppliedInputParsed = match.Success;

            if (!suppliedInputParsed)
            {
                input = DefaultValue;
                match = gprsRegex.Match(input);
            }

            if (match.Success)
            {
                var gprsRow = profile.GPRS.NewGPRSRow();
                gprsRow.ProfileNumber = profileNumber;
                // Enable becomes 1 only when the captured digit is "1"; any other digit stores 0.
                gprsRow.Enable = Convert.ToByte(Equals(match.Groups["enable"].Value, "1"));
                gprsRow.Apn = match.Groups["apn"].Value;
                gprsRow.UserName = match.Groups["username"].Value;
                gprsRow.Password = match.Groups["password"].Value;
                gprsRow.TargetServerIp = match.Groups["ip"].Value;
                // The pattern allows up to five digits, so a port from 65536 to 99999 matches but
                // throws OverflowException here instead of using the default.
                gprsRow.TargetServerPort = ushort.Parse(match.Groups["port"].Value);
                gprsRow.Protocol = byte.Parse(match.Groups["protocol"].Value);
                gprsRow.DataLimitInHome = int.Parse(match.Groups["dataLimitHome"].Value);
                gprsRow.SendSmsNumberHome = byte.Parse(match.Groups["sendSmsToNumberHome"].Value);
                gprsRow.DataLimitInRoaming = int.Parse(match.Groups["dataLimitRoaming"].Value);
                gprsRow.SendSmsNumberRoaming = byte.Parse(match.Groups["sendSmsToNumberRoaming"].Value);
                profile.GPRS.AddGPRSRow(gprsRow);
                return true;
            }

            return false;
        }

        public string DefaultValue
        {
            get
            {
                // Split on commas this gives enable 0, five empty fields, port 0, protocol 0, home
                // limit 100, home SMS number 0, roaming limit 10 and roaming SMS number 0.
                return $"P:SGprs:0,,,,,,0,0,100,0,10,0{Constants.ResponsePacketEndToken}";
            }
        }

        public short ID => (short)ParserID.Gprs;
    }
}
