/*
 * Holds one packet text as cut out by ProfileResponseBuilder and reports valid for any text.
 */
namespace FM5XXXConfigurator.Protocol.Parsing
{
    class ProfileResponse : IResponsePacket
    {
        private string _response;

        public ProfileResponse(string response)
        {
            this._response = response;
        }

        public bool IsValid => true;

        public string Response => this._response;
    }
}
