/*
 * Writes DefaultValue, "0", as the Version of the first row in profile._Profile whatever the
 * input, and reports success every time.
 */
namespace FM5XXXConfigurator.Protocol.Parsing
{
    class ProfileParserVersion : IProfileParser
    {
        public bool Fill(string input, Common.Profile profile, int profileNumber, out bool suppliedInputParsed)
        {
            suppliedInputParsed = true;
            // Needs at least one row in _Profile, such as the one ProfileParserStart adds, or the
            // indexer throws.
            profile._Profile[0].Version = DefaultValue;
            return true;
        }

        public string DefaultValue
        {
            get
            {
                return "0";
            }
        }

        public short ID => (short)ParserID.Version;
    }
}
