/*
 * Drives GpsSerialPort jobs against a StandInDevice started afresh for each test, and the
 * constructor opens the port it reports. Each test first subscribes collectors to the port's
 * events, then starts jobs through Run, which waits until the port is no longer busy, and finally
 * takes the raised events in order with a timeout and asserts on their contents. The tests cover a
 * login lockout followed by an unlock attempt, aborting a records read, writing and reading back
 * LLS polynomials, and reading FMS data.
 */
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Threading;
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Protocol;
using FM5XXXConfigurator.Protocol.FMEventArgs;
using Xunit;

namespace FM5XXXConfigurator.Tests
{
    /// <summary>
    /// The GpsSerialPort paths that no main-window test reaches, over a pty against the device
    /// stand-in (one per test).
    /// </summary>
    public sealed class DeviceJobTests : IDisposable
    {
        /// <summary>
        /// The unlock key given to the device differs from the "000000" that the unlock test sends.
        /// </summary>
        private readonly StandInDevice _device = new StandInDevice("--unlock-key 7D3A9E");
        private readonly GpsSerialPort _port = new GpsSerialPort();

        public DeviceJobTests()
        {
            _port.PortName = _device.Port;
            // Fails at construction when the port cannot be opened.
            Assert.True(_port.Open(), "cannot open " + _device.Port + " (is stubs/bin/ptyshim.so preloaded?)");
        }

        public void Dispose()
        {
            // xUnit disposes each test's instance, closing the port before the device is stopped.
            _port.Dispose();
            _device.Dispose();
        }

        /// <summary>
        /// Collects the events of one kind, in the order they are raised.
        /// </summary>
        private sealed class Events<T> where T : EventArgs
        {
            private readonly BlockingCollection<T> _raised = new BlockingCollection<T>();

            public Events(Action<EventHandler<T>> subscribe)
            {
                // BlockingCollection lets events added on whatever thread the port raises them on
                // be taken by the test thread.
                subscribe((sender, e) => _raised.Add(e));
            }

            public int Count { get { return _raised.Count; } }

            public T Next(int seconds = 15)
            {
                T e;
                // Waits up to the given seconds for the next event and fails with the event type's
                // name if none comes.
                Assert.True(_raised.TryTake(out e, seconds * 1000), typeof(T).Name + " was not raised");
                return e;
            }
        }

        // A job is dropped while another holds the port, so each waits for the one before to end.
        private void Run(Action job)
        {
            // Polls for up to 30 seconds until IsBusy turns false.
            Assert.True(SpinWait.SpinUntil(() => !_port.IsBusy, 30000), "port still busy");
            job();
        }

        [Fact]
        public void ALockedDeviceRefusesAWrongUnlockKey()
        {
            var added = new Events<ConfSecurityEventArgs>(h => _port.KeywordAdded += h);
            var login = new Events<LoginEventArgs>(h => _port.AfterLogin += h);
            var code = new Events<CodeEventArgs>(h => _port.CodeReceived += h);
            var unlock = new Events<SuccessEventArgs>(h => _port.AfterUnlock += h);
            // A keyword is set first, so that the logins below have something to be checked
            // against.
            Run(() => _port.AddKeyword("abc1", "abc1"));
            Assert.True(added.Next().Success);
            // Sends one wrong login for each remaining attempt, counting down from MaxLoginCounter
            // to 1, and waits for the AfterLogin of each.
            for (byte left = ConfiguratorSecurity.MaxLoginCounter; left > 0; left--)
            {
                Run(() => _port.Login("wrong", left));
                login.Next();
            }

            // GetCode runs to its CodeReceived event before Unlock is sent.
            Run(_port.GetCode);
            code.Next();
            Run(() => _port.Unlock("000000"));
            // Allows 30 seconds for the unlock answer, which must report failure.
            Assert.False(unlock.Next(30).Success);
        }

        [Fact]
        public void RecordsStopAfterTheBlockWhereTheReadIsAborted()
        {
            var info = new Events<RecordsInfoEventArgs>(h => _port.RecordsInfoReceived += h);
            var blocks = new Events<RecordsDataReceivedEventArgs>(h => _port.RecordsDataReceived += h);
            // Subscribed after the collector, so handlers run in subscription order: the first
            // block is collected, then the abort flag is set.
            _port.RecordsDataReceived += (sender, e) => _port.AbortRerodsReading = true;
            Run(_port.ReadRecords);
            // Three blocks are announced, so blocks 2 and 3 would follow if the read were not
            // aborted.
            Assert.Equal(3, info.Next().DataBlocks);
            Assert.Equal(1, blocks.Next().DataBlockNumber);
            Assert.True(SpinWait.SpinUntil(() => !_port.IsBusy, 10000));
            // No second block has arrived by the time the port is idle.
            Assert.Equal(0, blocks.Count);
        }

        [Fact]
        public void LlsPolynomsAreWrittenAndReadBack()
        {
            var sent = new Events<ProfileSentEventArgs>(h => _port.ConfigurationSent += h);
            var received = new Events<LLSPolynomsReceivedEventArgs>(h => _port.LLSPolynomsReceived += h);
            // As LLSPolynoms (FM5XXXConfigurator.Configuration) formats them.
            var poly1 = string.Format(CultureInfo.InvariantCulture, "S:LLS1_Poly:{0:F8},{1:F8},{2:F8},{3:F8},{4:F8},{5:F8}\r\n", 1.5m, 2.25m, 0m, 0m, 0m, 0m);
            var poly2 = string.Format(CultureInfo.InvariantCulture, "S:LLS2_Poly:{0:F8},{1:F8},{2:F8},{3:F8},{4:F8},{5:F8}\r\n", 0m, 1m, 0m, 0m, 0m, 0.125m);
            Run(() => _port.WriteLLSPolynoms(poly1, poly2));
            Assert.True(sent.Next().Sent);
            Run(_port.ReadLLSPolynoms);
            var polynoms = received.Next();
            Assert.True(polynoms.Received);
            // Row 0 comes from LLS1, whose second coefficient, 2.25, is read back as a1.
            Assert.Equal(2.25m, polynoms.Polynoms.Rows[0]["a1"]);
            // Row 1 comes from LLS2, whose sixth coefficient, 0.125, is read back as a5.
            Assert.Equal(0.125m, polynoms.Polynoms.Rows[1]["a5"]);
        }

        [Fact]
        public void FmsDataIsRead()
        {
            var data = new Events<CanDataReceivedEventArgs>(h => _port.FMSDataReceived += h);
            Run(_port.ReadFmsData);
            var e = data.Next();
            Assert.True(e.Success);
            // The FMS read must return 83 CAN data entries.
            Assert.Equal(83, e.CanData.Count);
        }
    }
}
