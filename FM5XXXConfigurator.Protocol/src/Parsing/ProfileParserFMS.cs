namespace FM5XXXConfigurator.Protocol.Parsing
{
    using System;
    using System.Data;
    using System.Globalization;
    using System.Text.RegularExpressions;
    using FM5XXXConfigurator.Common;

    /// <summary>
    /// Parses FMS section.
    /// </summary>
    /// <example>
    /// P:FMS:300,1,2022,0,1116,0,1117,0,1190,0,0,0,16001,0,0,0,0,0,1157,1,1245,3,2147483647,2147483647,1192,1,1195,0,
    /// </example>
    internal class ProfileParserFMS : IProfileParser
    {
        /// <summary>
        /// Requires exactly 53 groups of four fields. Fields 3 and 4 may be negative, any field may
        /// be empty, and the last comma is optional. The regex is anchored at the start, so any
        /// prefix before "P:FMS:" makes it fail.
        /// </summary>
        private static readonly Regex FMSRegex = new Regex(@"^P:FMS:(?<baudrate>\d*),(?<networkProtocol>\d),(?<data>(\d*,\d*,-?\d*,-?\d*[,]?){53})" + Protocol.Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);

        /// <summary>
        /// Fills the profile FMS section from the packet.
        /// </summary>
        /// <param name="input">The input packet.</param>
        /// <param name="profile">The profile supplied.</param>
        /// <param name="profileNumber">The profile number supplied.</param>
        /// <param name="suppliedInputParsed">Was the supplied input string parsed or the default value parsed instead.</param>
        /// <returns>
        /// <see langword="true"/> if the packet was parsed; otherwise, <see langword="false"/>.
        /// </returns>
        public bool Fill(string input, Profile profile, int profileNumber, out bool suppliedInputParsed)
        {
            Match match = FMSRegex.Match(input);
            suppliedInputParsed = match.Success;
			// Falls back to the all-zero default so the profile always gets a full 53-row FMS
			// table. The out flag tells the caller the device data was not used.
			if(!suppliedInputParsed)
			{
			    input = DefaultValue;
			    match = FMSRegex.Match(input);
			}
            if (match.Success)
            {
                // Clears the FMS table for every profile, not just profileNumber.
                profile.FMS.Clear();
                uint fmsBaudrate = 0;
                // On a failed parse fmsBaudrate becomes 0, and 0 is stored.
                uint.TryParse(match.Groups["baudrate"].Value, NumberStyles.Integer, Globalization.FormatProvider, out fmsBaudrate);
                // Expects exactly one profile row with this number. An empty Select result throws
                // an index exception.
                profile._Profile.Select("ProfileNumber=" + profileNumber.ToString())[0]["FmsBaudrate"] = fmsBaudrate;
                byte networkProtocol = 0;
                byte.TryParse(match.Groups["networkProtocol"].Value, NumberStyles.Integer, Globalization.FormatProvider, out networkProtocol);
                profile._Profile.Select("ProfileNumber=" + profileNumber.ToString())[0]["VehicleNetworkProtocol"] = networkProtocol;

                string[] vals = match.Groups["data"].Value.Split(new char[] { ',' });

                // Steps through the 212 values four at a time, giving one row per group: send,
                // acquisition, low, high.
                for (int i = 0; i <= ((53 * 4) - 1); i += 4)
                {
                    Profile.FMSRow row = profile.FMS.NewFMSRow();
                    row.ProfileNumber = profileNumber;
                    row.FMSId = profile.FMSId(profileNumber);

                    byte bTemp;
                    // Fields that fail to parse, empty ones included, leave the row's column at
                    // its default and are not set.
                    if (Byte.TryParse(vals[i], NumberStyles.Integer, Globalization.FormatProvider, out bTemp))
                    {
                        row.SendData = bTemp;
                    }
                    if (Byte.TryParse(vals[i + 1], NumberStyles.Integer, Globalization.FormatProvider, out bTemp))
                    {
                        row.DataAcquisition = bTemp;
                    }
                    
                    decimal decimalTemp;
                    // NumberStyles.Integer accepts a leading sign but no fraction. For example,
                    // 2147483647 parses into a decimal.
                    if (decimal.TryParse(vals[i + 2], NumberStyles.Integer, Globalization.FormatProvider, out decimalTemp))
                    {
                        row.Low = decimalTemp;
                    }
                    if (decimal.TryParse(vals[i + 3], NumberStyles.Integer, Globalization.FormatProvider, out decimalTemp))
                    {
                        row.High = decimalTemp;
                    }

                    profile.FMS.AddFMSRow(row);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the default FMS response.
        /// </summary>
        public string DefaultValue
        {
            get 
            {
                string param = string.Empty;
                for (int i = 0; i < 53; i++)
                {
                    param += "0,0,0,0,";
                }
                // Removes the last comma so the text matches the optional-comma form of the regex,
                // then appends the CR terminator.
                return string.Format("P:FMS:0,0,{0}{1}", param.Remove(param.Length - 1, 1), Protocol.Constants.ResponsePacketEndToken);
            }
        }

        /// <summary>
        /// Gets the ID of the packet.
        /// </summary>
        /// <value>The ID of the packet.</value>
        public short ID 
        {
            // The packet identifier this parser answers to.
            get { return (short)ParserID.FMS; }
        }
    }
}
