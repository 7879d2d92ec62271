using System;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    /// <summary>
    /// Sends the old keyword, the new keyword and its confirmation separated by commas, with no
    /// comma before the end token.
    /// </summary>
    internal class ChangeKeyword : IRequestPacket
    {
        /// <summary>
        /// Changes/sets the security number (keyword) of the device.
        /// oldKeyword - that currently configured as security number
        /// newKeyword - new value for security number
        /// confirmNewKeyword - confirmation of new value for security number
        /// </summary>
        private string _oldKeyword;
        private string _newKeyword;
        private string _confirmNewKeyword;

        public ChangeKeyword(string oldKeyword, string newKeyword, string confirmNewKeyword)
        {
            _oldKeyword = oldKeyword;
            _newKeyword = newKeyword;
            _confirmNewKeyword = confirmNewKeyword;
        }

        public string Request
        {
            get 
            {                                
                // Keywords are inserted verbatim; a comma inside one would shift the fields the
                // device reads.
                return string.Format(":CFG_KeyWordChange:{0},{1},{2}{3}", _oldKeyword, _newKeyword, _confirmNewKeyword, Constants.RequestPacketEndToken);
            }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new NotSupportedException();
        }
     
    }
}
