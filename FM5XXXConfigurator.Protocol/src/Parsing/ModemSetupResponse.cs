/*
 * Recognises the modem's voice setup acknowledgement, a line ending in -[VOICE]->Modem Setup OK
 * followed by CRLF. Only IsValid carries information; Response is always empty.
 */
using System;
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    public class ModemSetupResponse : IResponsePacket
    {
        bool _isValid;

        private static readonly Regex ModemSetupRegex = new Regex(
        String.Format(@".*-\[VOICE\]->Modem Setup OK{0}", Constants.CRLF), RegexOptions.Compiled | RegexOptions.CultureInvariant);

        public ModemSetupResponse(string input)
        {
            // The match is checked once here, and the input is not kept.
            _isValid = ModemSetupRegex.IsMatch(input);
        }

        public bool IsValid
        {
            get { return _isValid; }
        }

        public string Response
        {
            get { return String.Empty; }
        }
    }
}
