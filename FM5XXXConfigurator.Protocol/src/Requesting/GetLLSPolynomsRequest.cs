/*
 * Builds "S:get_lls_poly" with the polynomial number string appended directly and then the end
 * token, so "3" gives "S:get_lls_poly3". The explicit ResponsePacket throws NotSupportedException.
 */
using System;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class GetLLSPolynomsRequest : IRequestPacket
    {
        private string _polynomNum;

        public GetLLSPolynomsRequest(string polynomNum)
        {
            _polynomNum = polynomNum;
        }

        public string Request
        {
            get
            {
                var request = String.Format(Globalization.FormatProvider, "S:get_lls_poly{0}{1}", _polynomNum, Constants.RequestPacketEndToken);
                return request;
            }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new NotSupportedException();
        }
    }
}
