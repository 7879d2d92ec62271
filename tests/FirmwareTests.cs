/*
 * Sends a random 3000-byte file through GpsSerialPort.UpdateFirmware to a StandInDevice that
 * refuses data block 2 once and stores what it receives in a per-test temporary directory, then
 * checks that the stored copy equals the original byte for byte.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using FM5XXXConfigurator.Protocol;
using Xunit;

namespace FM5XXXConfigurator.Tests
{
    /// <summary>
    /// The firmware job over YModem, against a stand-in that refuses data block 2 once.
    /// </summary>
    public sealed class FirmwareTests : IDisposable
    {
        /// <summary>
        /// The GUID suffix gives each test instance its own directory.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "FirmwareTests" + Guid.NewGuid().ToString("N"));
        private readonly StandInDevice _device;
        private readonly GpsSerialPort _port = new GpsSerialPort();

        public FirmwareTests()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "received"));
            _device = new StandInDevice("--firmware-dir " + Path.Combine(_dir, "received") + " --nak-block 2");
            _port.PortName = _device.Port;
            Assert.True(_port.Open(), "cannot open " + _device.Port + " (is stubs/bin/ptyshim.so preloaded?)");
        }

        public void Dispose()
        {
            _device.Dispose();
            _port.Dispose();
            // Removes the directory together with the sent and the received file.
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void ARefusedBlockIsSentAgain()
        {
            var file = Path.Combine(_dir, "fw.bin");
            var bytes = new byte[3000];
            // A fixed seed gives the same file content on every run.
            new Random(5300).NextBytes(bytes);
            File.WriteAllBytes(file, bytes);
            var raised = new BlockingCollection<FileTransmissionEventArgs>();
            _port.FileTransmissionProgressChanged += (sender, e) => raised.Add(e);

            _port.UpdateFirmware(file);

            FileTransmissionEventArgs step;
            // Drains progress events until FileTransmitted arrives or 15 seconds pass with no
            // event.
            while (raised.TryTake(out step, 15000) && step.UserState != TransmissionState.FileTransmitted) { }
            Assert.Equal(bytes, File.ReadAllBytes(Path.Combine(_dir, "received", "fw.bin")));
        }
    }
}
