/*
 * Builds the command that saves a profile number: "P:Flash:" plus the number and the end token.
 * For example, 2 gives "P:Flash:2" followed by the token. The number is formatted with
 * Globalization.FormatProvider.
 */
using FM5XXXConfigurator.Protocol.Parsing;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class SaveProfileRequest : IRequestPacket
    {
        private int _profileNum;
        public SaveProfileRequest(int profileNum)
        {
            _profileNum = profileNum;
        }

        public string Request
        {
            get
            {
                var result = string.Format(Globalization.FormatProvider, "P:Flash:{0}{1}", _profileNum, Constants.RequestPacketEndToken);
                return result;
            }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new System.NotImplementedException();
        }
    }
}
