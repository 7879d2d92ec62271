/*
 * Reads a geofence settings packet into the profile's Geofencing and Frame tables, as one
 * border-size row and 20 frame rows for the given profile number. Fill first tries the supplied
 * text. When that does not match, it parses DefaultValue instead. suppliedInputParsed then tells
 * the caller whether the real packet was used, and the return value tells whether rows were added.
 * DefaultValue builds a packet with the counts the pattern demands.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    class ProfileParserGeofence : IProfileParser
    {
        /// <summary>
        /// Demands a border size followed by exactly 20 frames. Each frame is three single digits,
        /// then four signed decimals that may carry one leading space. Any other shape makes Fill
        /// use the default.
        /// </summary>
        private static readonly Regex geofenceRegex = new Regex($@"^P:SGeofence:(?<frameBorderSize>\d+)(?<frames>(,(\d,\d,\d(,\s?[-+]?\d+.\d+){{4}})){{20}}){Constants.ResponsePacketEndToken}", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        public bool Fill(string input, Common.Profile profile, int profileNumber, out bool suppliedInputParsed)
        {
            var match = geofenceRegex.Match(input);
            suppliedInputParsed = match.Success;

            if (!suppliedInputParsed)
            {
                input = DefaultValue;
                match = geofenceRegex.Match(input);
            }

            if (match.Success)
            {
                var geofencingRow = profile.Geofencing.NewGeofencingRow();
                geofencingRow.ProfileNumber = profileNumber;
                geofencingRow.FrameBorderSize = uint.Parse(match.Groups["frameBorderSize"].Value);
                profile.Geofencing.AddGeofencingRow(geofencingRow);

                // The frames group starts with a comma, so the leading empty entry is dropped and
                // 20 frames leave 140 entries. Stepping by 7 maps entries 0 to 6 of each frame to
                // shape, priority, event and the two corner points.
                var frames = match.Groups["frames"].Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0;i < frames.Length;i += 7)
                {
                    var frameRow = profile.Frame.NewFrameRow();
                    frameRow.ProfileNumber = profileNumber;
                    frameRow.FrameId = profile.FrameId(profileNumber);
                    frameRow.ShapeType = byte.Parse(frames[i], NumberStyles.Integer, Globalization.FormatProvider);
                    frameRow.Priority = byte.Parse(frames[i + 1], NumberStyles.Integer, Globalization.FormatProvider);
                    frameRow.Event = byte.Parse(frames[i + 2], NumberStyles.Integer, Globalization.FormatProvider);
                    // NumberStyles.Float accepts the optional leading space the pattern allows, so
                    // " -12.5" parses to -12.5.
                    frameRow.X1 = double.Parse(frames[i + 3], NumberStyles.Float, Globalization.FormatProvider);
                    frameRow.Y1 = double.Parse(frames[i + 4], NumberStyles.Float, Globalization.FormatProvider);
                    frameRow.X2 = double.Parse(frames[i + 5], NumberStyles.Float, Globalization.FormatProvider);
                    frameRow.Y2 = double.Parse(frames[i + 6], NumberStyles.Float, Globalization.FormatProvider);
                    profile.Frame.AddFrameRow(frameRow);
                }
                return true;
            }

            return false;
        }

        public string DefaultValue
        {
            get
            {
                var defaultFrame = string.Empty;
                for (int i = 0;i < 20;i++)
                {
                    // Each default frame is 0,0,2 with four zero coordinates, and 20 repetitions
                    // after border 1000 match the pattern's counts.
                    defaultFrame += ",0,0,2,0.000000,0.000000,0.000000,0.000000";
                }

                return $"P:SGeofence:1000{defaultFrame}{Constants.ResponsePacketEndToken}";
            }
        }

        public short ID => (short)ParserID.Geofence;
    }
}
