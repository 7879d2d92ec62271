/*
 * Builds the ".run_uart_boot_mode" command plus the request end token, formatted with
 * Globalization.FormatProvider. It carries no parameters.
 */
namespace FM5XXXConfigurator.Protocol.Requesting
{
    internal class UartBootModeSetRequest : IRequestPacket
    {
        public string Request
        {
            get
            {

                var result = string.Format(Globalization.FormatProvider, ".run_uart_boot_mode{0}", Constants.RequestPacketEndToken);
                return result;
            }
        }

        IResponsePacket IRequestPacket.ResponsePacket(string input)
        {
            throw new System.NotImplementedException();
        }
    }
}
