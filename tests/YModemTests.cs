/*
 * Checks the YModem framing from PacketBuilder.BuildFromFile on a temporary file with predictable
 * contents. Crc reads the last two bytes of a packet as a big-endian 16-bit value. A 1500-byte
 * file must give a header block, two data blocks and an empty closing block, and a file one byte
 * over 255 KiB must throw.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using FM5XXXConfigurator.Common.YModem;
using Xunit;

namespace FM5XXXConfigurator.Tests
{
    public class YModemTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "YModemTests" + Guid.NewGuid().ToString("N"));

        public YModemTests() { Directory.CreateDirectory(_dir); }

        public void Dispose() { Directory.Delete(_dir, true); }

        private string MakeFile(int size)
        {
            var path = Path.Combine(_dir, "fw.bin");
            // The byte values repeat every 251 bytes, which does not divide 1024, so blocks do not
            // repeat each other.
            File.WriteAllBytes(path, Enumerable.Range(0, size).Select(i => (byte)(i % 251)).ToArray());
            return path;
        }

        private static ushort Crc(byte[] buffer) => (ushort)(buffer[buffer.Length - 2] << 8 | buffer[buffer.Length - 1]);

        [Fact]
        public void BuildFromFile_FramesHeaderDataPaddingAndEnd()
        {
            var packets = PacketBuilder.BuildFromFile(MakeFile(1500)).Select(p => p.Buffer).ToList();

            // 1500 bytes need two 1024-byte blocks, plus the header and closing blocks.
            Assert.Equal(4, packets.Count);
            // Block 0: SOH, number 0 and its complement, "name NUL size" padded with zeros to 128.
            Assert.Equal(new byte[] { 0x01, 0x00, 0xFF }, packets[0].Take(3));
            // 133 is 3 header bytes, 128 data bytes and 2 CRC bytes.
            Assert.Equal(133, packets[0].Length);
            // "\0" is a single NUL, so "fw.bin", NUL and "1500" take 11 bytes, and 117 zeros fill
            // the block to 128.
            Assert.Equal(Encoding.ASCII.GetBytes("fw.bin\01500").Concat(new byte[117]), packets[0].Skip(3).Take(128));
            Assert.Equal(0x992A, Crc(packets[0]));
            // Data blocks: STX, numbers 1 and 2, 1024 bytes; the last is padded with 0x1A.
            Assert.Equal(new byte[] { 0x02, 0x01, 0xFE }, packets[1].Take(3));
            Assert.Equal(new byte[] { 0x02, 0x02, 0xFD }, packets[2].Take(3));
            Assert.Equal(1029, packets[2].Length);
            // Block 2 carries file bytes 1024 to 1499 (476 bytes), so its last file byte sits at
            // offset 3 + 475.
            Assert.Equal((byte)(1499 % 251), packets[2][3 + 475]);
            // 548 is the 1024 - 476 bytes of padding.
            Assert.All(packets[2].Skip(3 + 476).Take(548), b => Assert.Equal(0x1A, b));
            // CRC-16/XMODEM of block 2's data, computed independently (Python binascii.crc_hqx).
            Assert.Equal(0x5729, Crc(packets[2]));
            // Closing block: an empty block 0, whose CRC is 0.
            Assert.Equal(new byte[] { 0x01, 0x00, 0xFF }.Concat(new byte[130]), packets[3]);
        }

        [Fact]
        public void BuildFromFile_OverSizeLimit_Throws()
        {
            // Assert.Throws requires exactly System.Exception; the file size here is 261121 bytes.
            Assert.Throws<Exception>(() => PacketBuilder.BuildFromFile(MakeFile(255 * 1024 + 1)));
        }
    }
}
