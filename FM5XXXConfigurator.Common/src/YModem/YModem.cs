/*
 * Turns a file into YModem packets ready to send. PacketBuilder reads the whole file, pads it to a
 * multiple of 1024 bytes, and returns a list in this order: a 128-byte header packet numbered 0,
 * then one 1024-byte packet per block numbered from 1, then an empty 128-byte packet numbered 0.
 * Packet frames each block with a start symbol, the packet number and its complement, and a CRC
 * over the data.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;

namespace FM5XXXConfigurator.Common.YModem
{
    public class Constants
    {
        public const int DATA_BLOCK_LENGTH_128 = 128;
        public const int DATA_BLOCK_LENGTH_1024 = 1024;
        public const int EXTRA_BYTES = 5; // 3 header + 2 CRC!
    }

    public class Packet
    {
        byte[] buffer;

        internal Packet(byte packetNr, int dataBlockLength, byte[] data)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            // Only the first dataBlockLength bytes of data are framed, so a longer array is
            // accepted.
            if (data.Length < dataBlockLength)
                throw new ArgumentException("dataBlockLength should not be less than data array length", "data");

            // +-----+------+--------+-------+
            // | SOH | PN   | ~(PN)  | data* + CRC
            // +-----+------+--------+-------+
            //    1     1        1     data_* 2 

            buffer = new byte[dataBlockLength + Constants.EXTRA_BYTES]; // 3 header + 2 CRC
            ushort crc = 0;
            int i;
            // Data starts at offset 3, after the three header bytes, and the CRC covers the data
            // only.
            for (i = 0; i < dataBlockLength; i++)
            {
                crc = Jalterex.IO.CRC16.UpdateCRC(crc, data[i]);
                buffer[i + 3] = data[i];
            }

            // The CRC is stored high byte first in the last two bytes. For a 1024-byte block these
            // are offsets 1027 and 1028.
            buffer[dataBlockLength + Constants.EXTRA_BYTES - 2] = (byte)((crc & 0xFF00) >> 8); // crc
            buffer[dataBlockLength + Constants.EXTRA_BYTES - 1] = (byte)(crc & 0xFF);

            switch (dataBlockLength)
            {
                case Constants.DATA_BLOCK_LENGTH_1024:
                    buffer[0] = (byte)SpecialSymbols.STX;
                    buffer[1] = packetNr;
                    // The complement byte is 0xFF minus the number. For example, packet 1 gives
                    // 0xFE.
                    buffer[2] = (byte)(0xFF - packetNr);
                    break;
                case Constants.DATA_BLOCK_LENGTH_128:
                    buffer[0] = (byte)SpecialSymbols.SOH;
                    buffer[1] = packetNr;
                    buffer[2] = (byte)(0xFF - packetNr);
                    break;
            }
        }

        public byte[] Buffer { get { return buffer; } }
    }

    public static class PacketBuilder
    {
        public static IList<Packet> BuildFromFile(string path)
        {
            IList<Packet> packets = new List<Packet>();
            FileStream inp_file;
            inp_file = File.Open(path, FileMode.Open, FileAccess.Read);
            int fileSize = (int)inp_file.Length;
            byte[] bytes = new byte[fileSize];
            inp_file.Read(bytes, 0, fileSize);
            inp_file.Close();

            // The limit is 255 blocks of 1024 bytes, which keeps data packet numbers 1 to 255
            // within one byte.
            if (fileSize > 255 * 1024) // 255KB
                throw new Exception("File can not be bigger than 261120 bytes(255 KB).");

            if (fileSize % Constants.DATA_BLOCK_LENGTH_1024 != 0)
            {
                // Rounds the size up to the next 1024 boundary. For example, 3000 bytes grow to
                // 3072, and the 72 added bytes are set to SUB.
                Array.Resize(ref bytes, fileSize + (Constants.DATA_BLOCK_LENGTH_1024 - (fileSize % Constants.DATA_BLOCK_LENGTH_1024)));
                for(int i = fileSize; i < bytes.Length; i++)
                {
                    bytes[i] = (byte)SpecialSymbols.SUB;
                }
            }

            var lastModified = File.GetLastWriteTime(path);
            var lastModifieUnixTime = Convert.ToString((int)Math.Floor((lastModified - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds), 8);

            // The header holds the file name, a NUL, and the unpadded size in decimal. The rest of
            // the 128-byte block stays zero.
            var text = string.Format("{0}\0{1}", Path.GetFileName(path), fileSize);

            var headerBytes = Encoding.ASCII.GetBytes(text);
            var headerBlock = new byte[Constants.DATA_BLOCK_LENGTH_128];
            Array.Copy(headerBytes, headerBlock, headerBytes.Length);

            packets.Add(new Packet(0, Constants.DATA_BLOCK_LENGTH_128, headerBlock));
            // Uses the original size, so the count equals the padded length divided by 1024. For
            // example, 3000 bytes give 2 + 1 = 3 packets.
            int dataPacketCount = (fileSize / Constants.DATA_BLOCK_LENGTH_1024) +
                (fileSize % Constants.DATA_BLOCK_LENGTH_1024 == 0 ? 0 : 1);
            for (int i = 0; i < dataPacketCount; i++)
            {
                var dataBlock = new byte[Constants.DATA_BLOCK_LENGTH_1024];
                System.Buffer.BlockCopy(bytes, i * Constants.DATA_BLOCK_LENGTH_1024,
                    dataBlock, 0, Constants.DATA_BLOCK_LENGTH_1024);
                packets.Add(new Packet((byte)(i + 1), Constants.DATA_BLOCK_LENGTH_1024, dataBlock));
            }

            //Last block indicates that there are no more file blocks.
            packets.Add(new Packet(0, Constants.DATA_BLOCK_LENGTH_128, new byte[Constants.DATA_BLOCK_LENGTH_128]));

            return packets;
        }
    }
}
