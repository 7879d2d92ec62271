/*
 * Builds the login command ":CFG_Login:" followed by the login text and the end token. For
 * example, login "abc" gives ":CFG_Login:abc" plus the token. The login is inserted verbatim, and
 * a null login yields an empty field.
 */
using System;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class LoginRequest : IRequestPacket
    {
        private string _login;
        public LoginRequest(string login)
        {
            _login = login;
        }

        private string Login
        {
            get
            {
                return _login;
            }
        }

        public string Request
        {
            get
            {
                return string.Format(":CFG_Login:{0}{1}", Login, Constants.RequestPacketEndToken);
            }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new NotImplementedException();
        }
    }
}
