/*
 * Recognizes the profile start packet and adds a Profile row whose number comes from the packet's
 * digit, not from profileNumber. It has no fallback, and DefaultValue returns the last text given
 * to Fill.
 */
using System;
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    class ProfileParserStart : IProfileParser
    {
        /// <summary>
        /// Takes one digit only, so profile numbers 0 to 9, and allows optional whitespace before
        /// the end token.
        /// </summary>
        private static readonly Regex startRegex = new Regex($@"^P:Start_Profile:(?<id>\d)\s*{Constants.ResponsePacketEndToken}", RegexOptions.Compiled | RegexOptions.CultureInvariant);
        private string input;

        public bool Fill(string input, Common.Profile profile, int profileNumber, out bool suppliedInputParsed)
        {
            var match = startRegex.Match(input);
            suppliedInputParsed = match.Success;
            this.input = input;

            if (match.Success)
            {
                short id;
                // The capture is a single digit, so TryParse succeeds whenever the pattern
                // matched.
                if (Int16.TryParse(match.Groups["id"].Value, System.Globalization.NumberStyles.Integer, Globalization.FormatProvider, out id))
                {
                    var row = profile._Profile.NewProfileRow();
                    row.ProfileNumber = id;
                    profile._Profile.AddProfileRow(row);
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns null until Fill has run once.
        /// </summary>
        public string DefaultValue => this.input;

        public short ID => (short)ParserID.Start_Profile;
    }
}
