using System;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    /// <summary>
    /// Changes/sets the security number (keyword) of the device.
    /// 
    /// Parameters:
    /// OldKeyword - that currently configured as security number
    /// NewKeyword - new value for security number
    /// ConfirmNewKeyword - confirmation of new value for security number
    /// </summary>
    public class ChangeKeywordRequest : IRequestPacket
    {
        private string _oldKeyword;

        private string _newKeyword;

        private string _confirmKeyword;

        public ChangeKeywordRequest(string oldKeyword, string newKeyword, string confirmKeyword)
        {
            _oldKeyword = oldKeyword;
            _newKeyword = newKeyword;
            _confirmKeyword = confirmKeyword;
        }

        /// <summary>
        /// Current, being changed, security number.
        /// </summary>
        private string OldKeyword
        {
            get { return _oldKeyword; }
        }

        /// <summary>
        /// New password (security number)
        /// </summary>
        private string NewKeyword
        {
            get { return _newKeyword; }
        }

        /// <summary>
        /// Confirm new password (security number)
        /// </summary>
       
        private string ConfirmKeyword
        {
            get { return _confirmKeyword; }
        }

        
        /// <summary>
        /// Gets request string
        /// </summary>
        public string Request
        {
            get 
            {
                // The format adds a comma before the end token, unlike ChangeKeyword, so both
                // produce different packets for the same keywords.
                var request = String.Format(Globalization.FormatProvider, ":CFG_KeyWordChange:{0},{1},{2},{3}", OldKeyword, NewKeyword, ConfirmKeyword, Constants.RequestPacketEndToken);
                return request;
            }
        }

        /// <summary>
        /// This request has no parsed reply.
        /// </summary>
        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new NotSupportedException();
        }
    }
}
