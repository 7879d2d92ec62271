/*
 * Builds ":CFG_KeyWordAdd:" followed by the keyword and its confirmation, separated by a comma and
 * ending with the end token. Both strings are inserted as given. Asking for a response parser
 * throws NotSupportedException.
 */
using System;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class AddKeywordRequest : IRequestPacket
    {
        private string _keyword;

        private string _confirmKeyword;

        public AddKeywordRequest(string keyword, string confirmKeyword)
        {
            _keyword = keyword;
            _confirmKeyword = confirmKeyword;
        }

        public string Request
        {
            get
            {
                return string.Format(":CFG_KeyWordAdd:{0},{1}{2}", _keyword, _confirmKeyword, Constants.RequestPacketEndToken);
            }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new NotSupportedException();
        }
    }
}
