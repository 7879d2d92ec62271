/*
 * Recognises the confirmation that a profile was written to flash, e.g.
 * [PARAM.PARSER]->Profile.[2] written to FLASH followed by the end token. Only IsValid is
 * meaningful; Response is always empty.
 */
using System;
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    internal class ProfileFlashedResponse : IResponsePacket
    {
        Match _match;

        private static readonly Regex ProfileFlashedRegex =
            new Regex(@"\[PARAM\.PARSER\]->Profile\.\[(?<profileNumber>\d+)\]\swritten\sto\sFLASH" + Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);

        public ProfileFlashedResponse(string input)
        {
            _match = ProfileFlashedRegex.Match(input);
        }

        public bool IsValid
        {
            get { return _match.Success; }
        }

        public string Response
        {
            get { return String.Empty; }
        }

    }
}
