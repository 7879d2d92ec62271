/*
 * Builds "P:get_profile" with the profile number appended without a separator, then the end token;
 * profile 2 gives "P:get_profile2". The explicit ResponsePacket throws NotSupportedException.
 */
using System;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class GetProfileRequest : IRequestPacket
    {
        private int _profileNum;

        public GetProfileRequest(int profileNum)
        {
            _profileNum = profileNum;
        }

        /// <summary>
        /// Get profile request packet
        /// </summary>
        public string Request
        {
            get 
            {
                // The number is formatted with Globalization.FormatProvider, not the current
                // culture.
                var request = String.Format(Globalization.FormatProvider, "P:get_profile{0}{1}", _profileNum, Constants.RequestPacketEndToken);
                return request;
            }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new NotSupportedException();
        }
    }

}
