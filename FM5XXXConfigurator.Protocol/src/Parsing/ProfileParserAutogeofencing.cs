/*
 * Turns the device's autogeofence reply into one AutoGeofencing row for a profile. Fill matches
 * the reply against a fixed eight-field layout. If it does not fit, the parser's own DefaultValue
 * is parsed in its place, and suppliedInputParsed reports false so the invoker can record the
 * substitution.
 */
using System;
using System.Text.RegularExpressions;
using FM5XXXConfigurator.Common;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    internal class ProfileParserAutogeofencing : IProfileParser
    {
        private static readonly Regex autoGeofenceRegex = new Regex(@"^P:SAutogeofence:(?<deactivateBy>\d),(?<activate>\d),(?<activationTimeout>\d+),(?<priority>\d),(?<event>\d),(?<radius>\d+),(?<reserved1>\d),(?<reserved2>\d)" + Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);

        public bool Fill(string input, Profile profile, Int32 profileNumber, out bool suppliedInputParsed)
        {
            // Match the regular expression pattern against a text string.
            var m = autoGeofenceRegex.Match(input);

            suppliedInputParsed = m.Success;

            //if correct input not supplied, from here on fall back to default value
            if (!suppliedInputParsed)
            {
                input = DefaultValue;
                m = autoGeofenceRegex.Match(input);
            }

            if (m.Success)
            {
                var autoGeofencing = profile.AutoGeofencing.NewAutoGeofencingRow();
                autoGeofencing.ProfileNumber = profileNumber;


                // Convert.ToByte of the comparison gives 1 only for "1"; any other digit, e.g.
                // "2", is stored as 0.
                autoGeofencing.DeactivateBy = Convert.ToByte(m.Groups["deactivateBy"].Value.Equals("1"));
                autoGeofencing.Active = Convert.ToByte(m.Groups["activate"].Value.Equals("1"));
                // \d+ is unbounded, so a value above UInt16.MaxValue, or UInt32.MaxValue for the
                // radius, makes Parse throw OverflowException, which Fill does not catch.
                autoGeofencing.ActivationTimeout = UInt16.Parse(m.Groups["activationTimeout"].Value);
                autoGeofencing.Priority = byte.Parse(m.Groups["priority"].Value);
                autoGeofencing.Event = byte.Parse(m.Groups["event"].Value);
                autoGeofencing.Radius = UInt32.Parse(m.Groups["radius"].Value);
                autoGeofencing.Reserved1 = byte.Parse(m.Groups["reserved1"].Value);
                autoGeofencing.Reserved2 = byte.Parse(m.Groups["reserved2"].Value);
                // Each successful call appends a new row; nothing here removes earlier rows for
                // the same profile.
                profile.AutoGeofencing.AddAutoGeofencingRow(autoGeofencing);
                return true;
            }
            else
                return false;
        }

        public string DefaultValue
        {
            // Parsed, this yields DeactivateBy 0, Active 0, ActivationTimeout 60, Priority 1,
            // Event 2, Radius 100 and both reserved fields 0.
            get { return string.Format("P:SAutogeofence:0,0,60,1,2,100,0,0{0}", Constants.ResponsePacketEndToken); }
        }

        public Int16 ID
        {
            get { return (short)ParserID.Autogeofencing; }
        }
    }
}
