/*
 * Parses the IO settings packet, 37 entries of six numbers each, into IO rows for the given
 * profile number, using DefaultValue when the supplied text doesn't match. Fill empties the IO
 * table first, then adds one row per entry with an id from profile.IOId. Each field is read with
 * TryParse. A value outside its column's type leaves that column unassigned instead of failing the
 * parse.
 */
using System;
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    class ProfileParserIO : IProfileParser
    {
        /// <summary>
        /// Thirty-six comma-terminated groups plus a final one without a comma make exactly 37
        /// entries. The third, fourth and sixth fields may be negative.
        /// </summary>
        private static readonly Regex IORegex = new Regex($@"^P:IO:(?<data>(\d+,\d+,[-]?\d+,[-]?\d+,\d+,[-]?\d+,){{36}}(\d+,\d+,[-]?\d+,[-]?\d+,\d+,[-]?\d+)){Constants.ResponsePacketEndToken}", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        public bool Fill(string input, Common.Profile profile, int profileNumber, out bool suppliedInputParsed)
        {
            var match = IORegex.Match(input);
            suppliedInputParsed = match.Success;

            if (!suppliedInputParsed)
            {
                input = DefaultValue;
                match = IORegex.Match(input);
            }

            if (match.Success)
            {
                // Clear empties the whole IO table, rows of every profile number included, before
                // the 37 new rows are added.
                profile.IO.Clear();
                var dataGroups = match.Groups["data"].Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                // 37 entries times six fields gives 222 split values, and i walks the entry starts
                // 0, 6, ..., 216.
                for (int i = 0;i < 222;i += 6)
                {
                    var ioRow = profile.IO.NewIORow();
                    ioRow.ProfileNumber = profileNumber;
                    ioRow.IOId = profile.IOId(profileNumber);

                    byte enable;
                    // A value the pattern accepts but a byte can't hold, such as 300, fails
                    // TryParse and Enable keeps the row's default.
                    if (byte.TryParse(dataGroups[i + 0], System.Globalization.NumberStyles.Integer, Globalization.FormatProvider, out enable))
                        ioRow.Enable = enable;

                    byte priority;
                    if (byte.TryParse(dataGroups[i + 1], System.Globalization.NumberStyles.Integer, Globalization.FormatProvider, out priority))
                        ioRow.Priority = priority;

                    int highLevel;
                    if (int.TryParse(dataGroups[i + 2], System.Globalization.NumberStyles.Integer, Globalization.FormatProvider, out highLevel))
                        ioRow.HighLevel = highLevel;

                    int lowLevel;
                    if (int.TryParse(dataGroups[i + 3], System.Globalization.NumberStyles.Integer, Globalization.FormatProvider, out lowLevel))
                        ioRow.LowLevel = lowLevel;

                    byte generateEvent;
                    if (byte.TryParse(dataGroups[i + 4], System.Globalization.NumberStyles.Integer, Globalization.FormatProvider, out generateEvent))
                        ioRow.GenerateEvent = generateEvent;

                    uint avgCounter;
                    // The pattern allows a minus sign here but uint can't take one, so -5 fails
                    // TryParse and AvgCounter stays unassigned.
                    if (uint.TryParse(dataGroups[i + 5], System.Globalization.NumberStyles.Integer, Globalization.FormatProvider, out avgCounter))
                        ioRow.AvgCounter = avgCounter;

                    profile.IO.AddIORow(ioRow);
                }
                return true;
            }

            return false;
        }

        public string DefaultValue
        {
            get
            {
                string defaultIO = string.Empty;
                for (int i = 0;i < 37;i++)
                {
                    defaultIO += "0,0,0,0,3,10,";
                }

                // The loop leaves a trailing comma that Remove drops, so the last entry ends right
                // before the end token as the pattern requires.
                return $"P:IO:{defaultIO.Remove(defaultIO.Length - 1, 1)}{Constants.ResponsePacketEndToken}";
            }
        }

        public short ID => (short)ParserID.IO;
    }
}
