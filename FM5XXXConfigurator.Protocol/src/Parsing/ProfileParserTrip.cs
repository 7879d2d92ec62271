/*
 * Parses the trip packet, five numeric fields, into one Trip row for the given profile number,
 * falling back to DefaultValue when the supplied text doesn't match. Enable becomes 1 only for the
 * digit "1".
 */
using System;
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    class ProfileParserTrip : IProfileParser
    {
        private static readonly Regex tripRegex = new Regex($@"^P:STrip:(?<enable>\d),(?<startStopSpeed>\d+),(?<ignitionTimeout>\d+),(?<continuousCounting>\d),(?<reserved1>\d+){Constants.ResponsePacketEndToken}", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        public bool Fill(string input, Common.Profile profile, int profileNumber, out bool suppliedInputParsed)
        {
            var match = tripRegex.Match(input);
            suppliedInputParsed = match.Success;

            if (!suppliedInputParsed)
            {
                input = DefaultValue;
                match = tripRegex.Match(input);
            }

            if (match.Success)
            {
                var tripRow = profile.Trip.NewTripRow();
                tripRow.ProfileNumber = profileNumber;
                tripRow.Enable = Convert.ToByte(Equals(match.Groups["enable"].Value, "1"));
                // The pattern allows any digits, but StartStopSpeed is a byte and Timeout a
                // ushort. Values such as 300 or 70000 therefore match but throw OverflowException
                // instead of using the default.
                tripRow.StartStopSpeed = byte.Parse(match.Groups["startStopSpeed"].Value);
                tripRow.Timeout = ushort.Parse(match.Groups["ignitionTimeout"].Value);
                tripRow.ContinuousCounting = byte.Parse(match.Groups["continuousCounting"].Value);
                tripRow.Reserved1 = uint.Parse(match.Groups["reserved1"].Value);
                profile.Trip.AddTripRow(tripRow);
                return true;
            }

            return false;
        }

        public string DefaultValue
        {
            get
            {
                // Enable 1, start/stop speed 5, timeout 60, continuous counting 1, reserved 0.
                return $"P:STrip:1,5,60,1,0{Constants.ResponsePacketEndToken}";
            }
        }

        public short ID => (short)ParserID.Trip;
    }
}
