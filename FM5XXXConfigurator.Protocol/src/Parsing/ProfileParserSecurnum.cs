/*
 * Parses the authorized phone number packet into ten Securnum rows for the given profile number,
 * one per comma-separated entry, using DefaultValue when the supplied text doesn't match.
 */
using System;
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    class ProfileParserSecurnum : IProfileParser
    {
        /// <summary>
        /// Ten entries, each an optional plus sign and up to 16 digits, so empty entries are
        /// allowed.
        /// </summary>
        private static readonly Regex securnumRegex = new Regex($@"^P:SSecurnum:(?<authPhoneNum>(\+?\d{{0,16}},){{9}}\+?\d{{0,16}}){Constants.ResponsePacketEndToken}", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        public bool Fill(string input, Common.Profile profile, int profileNumber, out bool suppliedInputParsed)
        {
            var match = securnumRegex.Match(input);
            suppliedInputParsed = match.Success;

            if (!suppliedInputParsed)
            {
                input = DefaultValue;
                match = securnumRegex.Match(input);
            }

            if (match.Success)
            {
                // Split keeps empty entries, so every matching packet gives exactly ten rows in
                // packet order, each with its own SecurnumId.
                var authPhoneNum = match.Groups["authPhoneNum"].Value.Split(',');
                foreach (var item in authPhoneNum)
                {
                    var row = profile.Securnum.NewSecurnumRow();
                    row.ProfileNumber = profileNumber;
                    row.SecurnumId = profile.SecurnumId(profileNumber);
                    row.AuthPhoneNum = item;
                    profile.Securnum.AddSecurnumRow(row);
                }
                return true;
            }
            return false;
        }

        public string DefaultValue
        {
            get
            {
                // Nine commas make ten empty entries, so the fallback still adds ten rows, each
                // with an empty number.
                return $"P:SSecurnum:,,,,,,,,,{Constants.ResponsePacketEndToken}";
            }
        }

        public short ID => (short)ParserID.Securnum;
    }
}
