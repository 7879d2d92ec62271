/*
 * Parses the data acquisition packet into sModes rows for the given profile number, falling back
 * to DefaultValue when the supplied text doesn't match. Each 25-field block yields five numeric
 * limits and a week-time string that rejoins the last 20 fields. Numbers are read with TryParse,
 * so an empty or out-of-range field leaves its column unassigned.
 */
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    class ProfileParserSModes : IProfileParser
    {
        /// <summary>
        /// The block is five possibly empty fields, nineteen fields of one to three digits and a
        /// last possibly empty field, 25 in all.
        /// </summary>
        private static readonly Regex sModesRegex = new Regex($@"^P:SDataAcquisition:(?<sModes>(((\d*,){{5}}(\d{{1,3}},){{19}}\d*),?){{1}}){Constants.ResponsePacketEndToken}", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        public bool Fill(string input, Common.Profile profile, int profileNumber, out bool suppliedInputParsed)
        {
            var match = sModesRegex.Match(input);
            suppliedInputParsed = match.Success;

            if (!suppliedInputParsed)
            {
                input = DefaultValue;
                match = sModesRegex.Match(input);
            }

            if (match.Success)
            {
                var sMode = match.Groups["sModes"].Value.Split(',');
                // Steps by 25 fields per mode; the pattern and the default hold one block, the one
                // sModes row of the profile.
                for (int i = 0; i < sMode.Length; i += 25)
                {
                    var row = profile.sModes.NewsModesRow();
                    row.ProfileNumber = profileNumber;

                    uint minPeriod;
                    // An empty field, which the pattern allows for the first five, fails TryParse
                    // and leaves the column at its row default.
                    if (uint.TryParse(sMode[i + 0], out minPeriod))
                        row.MinPeriod = minPeriod;

                    uint minDistance;
                    if (uint.TryParse(sMode[i + 1], out minDistance))
                        row.MinDistance = minDistance;

                    ushort minAngle;
                    if (ushort.TryParse(sMode[i + 2], out minAngle))
                        row.MinAngle = minAngle;

                    byte minSavedRecords;
                    // Saved records is a byte while the pattern allows any digits here, so 300
                    // fails TryParse and the column keeps its default.
                    if (byte.TryParse(sMode[i + 3], out minSavedRecords))
                        row.MinSavedRecords = minSavedRecords;

                    uint sendPeriod;
                    if (uint.TryParse(sMode[i + 4], out sendPeriod))
                        row.SendPeriod = sendPeriod;

                    // Fields 5 to 24 are joined with commas and the trailing comma is removed. The
                    // default block therefore stores "127,255,...,255" with 20 values.
                    var time = string.Empty;
                    for (int j = 5; j < 25; j++)
                    {
                        time += $"{sMode[i + j]},";
                    }
                    row.SmsWeekTime = $"{time.Remove(time.Length - 1, 1)}";

                    profile.sModes.AddsModesRow(row);
                }
                return true;
            }
            return false;
        }

        public string DefaultValue
        {
            get
            {
                var time = "127";
                for (int i = 1; i < 20; i++)
                {
                    time += ",255";
                }

                // One 25-field block, as the pattern reads it: period, distance, angle, saved
                // records, send period, then 20 week-time values.
                return $"P:SDataAcquisition:30,0,0,2,30,{time}{Constants.ResponsePacketEndToken}";
            }
        }

        public short ID => (short)ParserID.SModes;
    }
}
