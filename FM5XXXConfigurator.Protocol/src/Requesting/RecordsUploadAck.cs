/*
 * Acknowledges a record upload. A true flag sends "f:upload_ok" and false sends "f:upload_nok",
 * each followed by the end token. The explicit ResponsePacket throws NotSupportedException.
 */
using System;

namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class RecordsUploadAck : IRequestPacket
    {
        private bool _uploadOk;
        public RecordsUploadAck(bool ok)
        {
            _uploadOk = ok;
        }

        public string Request
        {
            get
            {
                string req;
                if (_uploadOk)
                {
                    req = "f:upload_ok";
                }
                else
                {
                    req = "f:upload_nok";
                }

                return req + Constants.RequestPacketEndToken;
            }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new NotSupportedException();
        }
    }
}
