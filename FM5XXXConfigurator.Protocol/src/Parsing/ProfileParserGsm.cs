/*
 * Reads the GSM reply into one Gsm row for a profile, taking the server response timeout and the
 * transfer protocol. A reply that does not match falls back to DefaultValue and sets
 * suppliedInputParsed to false. Each successful call appends a row.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using FM5XXXConfigurator.Common;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    internal class ProfileParserGsm : IProfileParser
    {
        /// <summary>
        /// Two fields, as the Gsm table holds them.
        /// </summary>
        private static readonly Regex gsmRegex = new Regex(@"^P:SGsm:(?<serverResponseTmo>\d+),(?<transferProto>\d)" + Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);

        public bool Fill(string input, Profile profile, Int32 profileNumber, out bool suppliedInputParsed)

        {
            // Match the regular expression pattern against a text string.
            var gsm = gsmRegex.Match(input);

            suppliedInputParsed = gsm.Success;

            //if correct input not supplied, from here on fall back to default value
            if (!suppliedInputParsed)
            {
                input = DefaultValue;
                gsm = gsmRegex.Match(input);
            }

            if (gsm.Success)
            {
                Profile.GsmRow gsmRow = profile.Gsm.NewGsmRow();
                gsmRow.ProfileNumber = profileNumber;
                short serverResponseTmo;
                // \d+ can exceed short.MaxValue, e.g. 40000; TryParse then fails and
                // ServerResponseTmo keeps the row's default instead of throwing.
                if (short.TryParse(gsm.Groups["serverResponseTmo"].Value, NumberStyles.Integer, Globalization.FormatProvider, out serverResponseTmo))
                    gsmRow.ServerResponseTmo = serverResponseTmo;
                byte transferProtocol;
                if (byte.TryParse(gsm.Groups["transferProto"].Value, NumberStyles.Integer, Globalization.FormatProvider, out transferProtocol))
                    gsmRow.TransferProtocol = transferProtocol;
                profile.Gsm.AddGsmRow(gsmRow);
                return true;
            }
            // Reached only if DefaultValue itself fails the pattern.
            return false;
        }

        public string DefaultValue
        {
            // Parses to ServerResponseTmo 300 and TransferProtocol 0.
            get { return "P:SGsm:300,0" + Constants.ResponsePacketEndToken; }
        }

        public Int16 ID
        {
            get { return (short)ParserID.Gsm; }
        }
    }
}
