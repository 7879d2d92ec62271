/*
 * Parses the SMS week-time packet, twenty comma-separated numbers, and stores them unchanged as
 * one WeekTime string in an SSMSWTime row for the given profile number. It uses DefaultValue when
 * the supplied text doesn't match.
 */
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    class ProfileParserSmsWTime : IProfileParser
    {
        /// <summary>
        /// The first 19 values take one to three digits each, and the last takes any number of
        /// digits.
        /// </summary>
        private static readonly Regex smsWTimeRegex = new Regex($@"^P:SSMSWTime:(?<smsWeekTime>(\d{{1,3}},){{19}}\d+){Constants.ResponsePacketEndToken}", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        public bool Fill(string input, Common.Profile profile, int profileNumber, out bool suppliedInputParsed)
        {
            var match = smsWTimeRegex.Match(input);
            suppliedInputParsed = match.Success;

            if (!suppliedInputParsed)
            {
                input = DefaultValue;
                match = smsWTimeRegex.Match(input);
            }

            if (match.Success)
            {
                var row = profile.SSMSWTime.NewSSMSWTimeRow();
                row.ProfileNumber = profileNumber;
                row.WeekTime = match.Groups["smsWeekTime"].Value;
                profile.SSMSWTime.AddSSMSWTimeRow(row);
                return true;
            }

            return false;
        }

        public string DefaultValue
        {
            get
            {
                string defaultSmsWTime = string.Empty;
                for (int i = 1; i < 20; i++)
                {
                    defaultSmsWTime += ",0";
                }

                // 127 followed by nineteen zeros gives the twenty values the pattern requires.
                return $"P:SSMSWTime:127{defaultSmsWTime}{Constants.ResponsePacketEndToken}";
            }
        }

        public short ID => (short)ParserID.SmsWTime;
    }
}
