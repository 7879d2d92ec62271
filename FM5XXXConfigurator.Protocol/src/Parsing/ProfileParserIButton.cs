/*
 * Reads the iButton list reply for a profile into IButtonList rows, one per ID. The pattern
 * accepts exactly fifty IDs of sixteen uppercase hex digits separated by commas. Anything else,
 * including lowercase hex or a different count, falls back to DefaultValue with
 * suppliedInputParsed false.
 */
using System;
using System.Text.RegularExpressions;
using FM5XXXConfigurator.Common;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    internal class ProfileParserIButton : IProfileParser
    {
        private static readonly Regex iButtoRegex = new Regex(@"^P:SIbuttons:(?<iButtonList>(([A-F\d]{16},){49})(([A-F\d]){16}))" + Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);

        public bool Fill(string input, Profile profile, Int32 profileNumber, out bool suppliedInputParsed)

        {

            // Match the regular expression pattern against a text string.
            var sIButtons = iButtoRegex.Match(input);
            suppliedInputParsed = sIButtons.Success;
            //if correct input not supplied, from here on fall back to default value
            if (!suppliedInputParsed)
            {
                input = DefaultValue;
                sIButtons = iButtoRegex.Match(input);
            }
            if (sIButtons.Success)
            {
                // The pattern guarantees fifty elements with none empty, so each successful call
                // adds fifty rows, the default included.
                var iButtonList = sIButtons.Groups["iButtonList"].Value.Split(',');
                foreach (var iButton in iButtonList)
                {
                    var iIButtonRow = profile.IButtonList.NewIButtonListRow();
                    iIButtonRow.ProfileNumber = profileNumber;
                    // Each row's IButtonListId comes from profile.IButtonListId, called once per
                    // ID before the row is added.
                    iIButtonRow.IButtonListId = profile.IButtonListId(profileNumber);
                    iIButtonRow.IButtonId = HexConverter.ReverseString(iButton, 2);
                    profile.IButtonList.AddIButtonListRow(iIButtonRow);
                }
                return true;
            }
            return false;
        }

        public string DefaultValue
        {
            get
            {
                // Fifty empty iButton IDs, 16 zeros each as the settings panel writes them.
                var cell = "0000000000000000";
                // The loop starts at 1 because the first cell is already in place: 1 + 49 = 50,
                // the 49 comma-led IDs plus the one the pattern expects.
                for (var i = 1; i < 50; i++)
                {
                    cell += ",0000000000000000";
                }
                return string.Format("P:SIbuttons:{0}{1}", cell, Constants.ResponsePacketEndToken);
            }
        }

        public Int16 ID
        {
            get { return (short)ParserID.IButton; }
        }
    }
}
