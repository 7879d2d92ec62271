/*
 * Reads the CAN settings reply for a profile. The baud rate and CAN mode go into that profile's
 * row in the _Profile table, and the ten four-field entries that follow become CANConfig rows. A
 * reply that does not fit the layout is replaced by DefaultValue, with suppliedInputParsed set to
 * false.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using FM5XXXConfigurator.Common;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    internal class ProfileParserCANConfig : IProfileParser
    {
        /// <summary>
        /// data must hold exactly ten groups, each a number followed by three word fields, with a
        /// comma optional after each group; baudrate may be empty.
        /// </summary>
        private static readonly Regex CANConfigRegex = new Regex(@"^P:CAN:(?<baudrate>\d*),(?<canMode>\d),(?<data>(\d*,\w*,\w*,\w*[,]?){10})" + Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);

        public bool Fill(string input, Profile profile, Int32 profileNumber, out bool suppliedInputParsed)

        {
            // Match the regular expression pattern against a text string.
            var m = CANConfigRegex.Match(input);

            suppliedInputParsed = m.Success;

            //if correct input not supplied, from here on fall back to default value
            if (!suppliedInputParsed)
            {
                input = DefaultValue;
                m = CANConfigRegex.Match(input);
            }

            if (m.Success)
            {
                // Clear is called without a profile filter, so the table is emptied before this
                // profile's entries are added.
                profile.CANConfig.Clear();

                UInt32 baudrate = 0;
                // An empty baudrate fails TryParse and leaves 0.
                UInt32.TryParse(m.Groups["baudrate"].Value, NumberStyles.Integer, Globalization.FormatProvider, out baudrate);
                // Select must find a _Profile row for profileNumber; if there is none, [0] throws
                // IndexOutOfRangeException.
                profile._Profile.Select(string.Format("ProfileNumber={0}", profileNumber))[0]["Baudrate"] = baudrate;
                byte canmode = 0;
                byte.TryParse(m.Groups["canMode"].Value, NumberStyles.Integer, Globalization.FormatProvider, out canmode);
                profile._Profile.Select(string.Format("ProfileNumber={0}", profileNumber))[0]["CanMode"] = canmode;

                // With a trailing comma Split yields one empty extra element, so the length may
                // not be a multiple of four; the loop stops before an incomplete group.
                var dataStrings = m.Groups["data"].Value.Split(',');
                // With the default, 40 elements give i = 0, 4, ... 36, which is ten rows.
                for (var i = 0; i + 3 < dataStrings.Length; i += 4)
                {
                    Profile.CANConfigRow connconfig = profile.CANConfig.NewCANConfigRow();
                    connconfig.CANConfigId = profile.CanConfigId(profileNumber);
                    connconfig.ProfileNumber = profileNumber;
                    byte type;
                    // An unparsable field, such as an empty one, leaves ID_type, and below it
                    // Enabled, at the row's default. The mask and CAN ID are stored as raw text.
                    if (byte.TryParse(dataStrings[i], NumberStyles.Integer, Globalization.FormatProvider, out type))
                        connconfig.ID_type = type;
                    connconfig.Output_Data_Mask = dataStrings[i + 1];
                    connconfig.CAN_ID = dataStrings[i + 2];
                    byte enabled = 0;
                    if (byte.TryParse(dataStrings[i + 3], NumberStyles.Integer, Globalization.FormatProvider, out enabled))
                        connconfig.Enabled = enabled;
                    profile.CANConfig.AddCANConfigRow(connconfig);
                }
                
                return true;
            }
            return false;
        }

        public string DefaultValue
        {
            get
            {
                var dataString = string.Empty;

                for (var i = 0; i < 10; i++)
                {
                    // Ten passes give forty zeros after baudrate 0 and mode 1, matching the ten
                    // groups the pattern requires.
                    dataString += ",0,0,0,0";
                }

                return string.Format("P:CAN:0,1{0}{1}", dataString, Constants.ResponsePacketEndToken);
            }
        }

        public Int16 ID
        {
            get { return (short)ParserID.CANconfig; }
        }
    }
}
