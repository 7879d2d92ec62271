// Stand-in for the maker's library Jalterex.IO: the YModem CRC and the serial port name list.
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Jalterex.IO
{
    public static class CRC16
    {
        /// <summary>CRC-16/XMODEM (polynomial 0x1021, MSB first): adds one byte to the running value.</summary>
        public static ushort UpdateCRC(ushort crc, byte b)
        {
            crc ^= (ushort)(b << 8);
            for (int i = 0; i < 8; i++)
                crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            return crc;
        }
    }
}

namespace Jalterex.IO.SerialPort
{
    public static class Utilities
    {
        /// <summary>The system's serial port names, sorted by the number they end in.</summary>
        public static string[] GetPortNamesSortedByNumber()
        {
            return System.IO.Ports.SerialPort.GetPortNames()
                .Distinct()
                .OrderBy(n => { var m = Regex.Match(n, @"\d+$"); return m.Success ? long.Parse(m.Value) : long.MaxValue; })
                .ThenBy(n => n, StringComparer.Ordinal)
                .ToArray();
        }
    }
}
