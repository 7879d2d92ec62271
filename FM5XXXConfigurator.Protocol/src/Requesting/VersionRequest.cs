/*
 * Builds the ".version" command with the request end token, using Globalization.FormatProvider.
 * The string is created anew on each read of Request.
 */
namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class VersionRequest : IRequestPacket
    {
        public string Request
        {
            get
            {

                var result = string.Format(Globalization.FormatProvider, ".version{0}", Constants.RequestPacketEndToken);
                return result;
            }
        }                       

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new System.NotImplementedException();
        }
    }
}
