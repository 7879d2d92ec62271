/*
 * Parses the SMS login packet into one Sms row for the given profile number, using DefaultValue
 * when the supplied text doesn't match.
 */
using System;
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    class ProfileParserSms : IProfileParser
    {
        /// <summary>
        /// The pattern is not anchored, so the packet may start anywhere in input. Login is greedy
        /// and keeps any extra commas, so the password is the text after the last comma.
        /// </summary>
        private static readonly Regex smsRegex = new Regex($@"P:SSms:(?<enable>\d),(?<login>.*),(?<password>.*)\s*{Constants.ResponsePacketEndToken}", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        public bool Fill(string input, Common.Profile profile, int profileNumber, out bool suppliedInputParsed)
        {
            var match = smsRegex.Match(input);
            suppliedInputParsed = match.Success;

            if (!suppliedInputParsed)
            {
                input = DefaultValue;
                match = smsRegex.Match(input);
            }

            if (match.Success)
            {
                var smsRow = profile.Sms.NewSmsRow();
                smsRow.ProfileNumber = profileNumber;
                // Only "1" sets SmsEnable to 1; any other digit stores 0.
                smsRow.SmsEnable = Convert.ToByte(Equals(match.Groups["enable"].Value, "1"));
                smsRow.SmsLogin = match.Groups["login"].Value;
                smsRow.SmsPassword = match.Groups["password"].Value;
                profile.Sms.AddSmsRow(smsRow);
                return true;
            }

            return false;
        }

        public string DefaultValue
        {
            get
            {
                // Enable 0 with an empty login and an empty password.
                return $"P:SSms:0,,{Constants.ResponsePacketEndToken}";
            }
        }

        public short ID => (short)ParserID.Sms;
    }
}
