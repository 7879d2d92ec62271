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
    /// Every GpsSerialPort job, run over a pty against the device stand-in (one per test).
    /// </summary>
    public sealed class DeviceJobTests : IDisposable
    {
        private const string Imei = "356307042441013", Firmware = "03.25.04", UnlockKey = "7D3A9E", SimPin = "4321";

        private readonly StandInDevice _device = new StandInDevice("--unlock-key " + UnlockKey + " --sim-pin " + SimPin);
        private readonly GpsSerialPort _port = new GpsSerialPort();

        public DeviceJobTests()
        {
            _port.PortName = _device.Port;
            Assert.True(_port.Open(), "cannot open " + _device.Port + " (is stubs/bin/ptyshim.so preloaded?)");
        }

        public void Dispose()
        {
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
                subscribe((sender, e) => _raised.Add(e));
            }

            public int Count { get { return _raised.Count; } }

            public T Next(int seconds = 15)
            {
                T e;
                Assert.True(_raised.TryTake(out e, seconds * 1000), typeof(T).Name + " was not raised");
                return e;
            }
        }

        // A job is dropped while another holds the port, so each waits for the one before to end.
        private void Run(Action job)
        {
            Assert.True(SpinWait.SpinUntil(() => !_port.IsBusy, 30000), "port still busy");
            job();
        }

        [Fact]
        public void SearchFindsTheDeviceAndConnectReadsItsIdentity()
        {
            using (var search = new GpsSerialPort())
            {
                var ended = new Events<OnlyDeviceFoundEventArgs>(h => search.DeviceSearchEnded += h);
                search.SearchForDevice();
                var found = ended.Next(60);
                Assert.True(found.Found);
                Assert.StartsWith("/dev/ttyUSB", found.PortName);
                Assert.Equal(Imei, found.IMEI);
                Assert.Equal(SecurityState.Connected, found.SecuritySatus);
                Assert.False(found.LoginRequired);
            }

            var imei = new Events<ImeiReceivedEventArgs>(h => _port.ImeiReceived += h);
            var version = new Events<VersionRecievedEventArgs>(h => _port.VersionReceived += h);
            var hardware = new Events<HWVersionRecievedEventArgs>(h => _port.HWVersionReceived += h);
            var flash = new Events<FlashManRecievedEventArgs>(h => _port.FlashManReceived += h);
            Run(_port.GetCfgConnect);
            Assert.Equal(Imei, imei.Next().Imei);
            Assert.Equal(Firmware, version.Next().FirmwareVersion.ToString());
            Assert.Equal("FM5XXX stand-in 1.0", hardware.Next().HardwareVersion);
            Assert.Equal("SST25VF032B", flash.Next().FlashManufacturer);
        }

        [Fact]
        public void WrittenConfigurationIsFlashedAndReadsBackTheSame()
        {
            var received = new Events<ProfileReceivedEventArgs>(h => _port.ProfileReceived += h);
            var verified = new Events<ProfileReceivedEventArgs>(h => _port.ProfileForVerificationReceived += h);
            var sent = new Events<ProfileSentEventArgs>(h => _port.ConfigurationSent += h);

            Run(() => _port.ReadConfiguration());
            var read = received.Next(30);
            Assert.Equal(ProfileReceivedResult.Ok, read.Result);
            Assert.True(read.Profile.HasFourProfileData);
            Assert.Equal("5", read.Profile.GlobalParameters.FindById("2").Value);

            var profile = read.Profile;
            profile.Gsm.Select("ProfileNumber = 2")[0]["ServerResponseTmo"] = 120;
            profile.Frame.Select("ProfileNumber = 3 AND FrameId = 19")[0]["X1"] = 54.5;
            profile.GlobalParameters.FindById("2").Value = "7";
            var messages = new Events<MessageEventArgs>(h => _port.MessageReceived += h);
            Run(() => _port.WriteConfiguration(profile, false, null));
            Assert.True(sent.Next(60).Sent);
            for (int n = 1; n <= 5; n++)
            {
                Assert.EndsWith("flashed successfully", messages.Next().Message);
            }

            Run(() => _port.ReadConfiguration(true));
            var readBack = verified.Next(30);
            Assert.Equal(ProfileReceivedResult.Ok, readBack.Result);
            for (int n = 1; n <= 5; n++)
            {
                Assert.Equal(string.Empty, _port.CompareProfiles(profile, readBack.Profile, n));
            }
            Assert.Equal(54.5, (double)readBack.Profile.Frame.Select("ProfileNumber = 3 AND FrameId = 19")[0]["X1"]);
        }

        [Fact]
        public void ResetReportsTheRestartedDevice()
        {
            var reset = new Events<DeviceResetEventArgs>(h => _port.DeviceReseted += h);
            Run(_port.ResetDevice);
            var e = reset.Next(60);
            Assert.Equal(Firmware, e.CodeVersion);
            Assert.Equal(SecurityState.Connected, e.Security);
        }

        [Fact]
        public void KeywordIsAddedChangedOnlyWithTheCurrentOneAndSwitchedOff()
        {
            var added = new Events<ConfSecurityEventArgs>(h => _port.KeywordAdded += h);
            var changed = new Events<ConfSecurityEventArgs>(h => _port.KeywordChanged += h);
            var off = new Events<ConfSecurityEventArgs>(h => _port.SecurityOff += h);
            Run(() => _port.AddKeyword("abc1", "abc1"));
            Assert.True(added.Next().Success);
            Run(() => _port.ChangeKeyword("wrong", "def2", "def2"));
            Assert.False(changed.Next().Success);
            Run(() => _port.ChangeKeyword("abc1", "def2", "def2"));
            Assert.True(changed.Next().Success);
            Run(_port.SwitchSecurityOff);
            Assert.True(off.Next().Success);
        }

        [Fact]
        public void LoginSucceedsWithTheKeywordAndAWrongOneCostsAnAttempt()
        {
            var added = new Events<ConfSecurityEventArgs>(h => _port.KeywordAdded += h);
            var login = new Events<LoginEventArgs>(h => _port.AfterLogin += h);
            Run(() => _port.AddKeyword("abc1", "abc1"));
            Assert.True(added.Next().Success);
            Run(() => _port.Login("abc1", 5));
            var right = login.Next();
            Assert.True(right.Success);
            Assert.Equal(5, right.AttemptsLeft);
            Run(() => _port.Login("wrong", 5));
            var wrong = login.Next();
            Assert.False(wrong.Success);
            Assert.Equal(4, wrong.AttemptsLeft);
        }

        [Fact]
        public void LockedDeviceGivesACodeAndUnlocksOnlyWithItsKey()
        {
            var added = new Events<ConfSecurityEventArgs>(h => _port.KeywordAdded += h);
            var login = new Events<LoginEventArgs>(h => _port.AfterLogin += h);
            var code = new Events<CodeEventArgs>(h => _port.CodeReceived += h);
            var unlock = new Events<SuccessEventArgs>(h => _port.AfterUnlock += h);
            Run(() => _port.AddKeyword("abc1", "abc1"));
            Assert.True(added.Next().Success);
            for (byte left = 5; left > 0; left--)
            {
                Run(() => _port.Login("wrong", left));
                Assert.Equal(left - 1, login.Next().AttemptsLeft);
            }

            Run(_port.GetCode);
            Assert.Matches("^[0-9A-F]{8}$", code.Next().Code);
            Run(() => _port.Unlock("000000"));
            Assert.False(unlock.Next(30).Success);
            Run(() => _port.Unlock(UnlockKey));
            Assert.True(unlock.Next(30).Success);
        }

        [Fact]
        public void SimPinStateAndRegistration()
        {
            var state = new Events<PinStateEventArgs>(h => _port.SimPinStateReceived += h);
            var registered = new Events<SimPinStateEventArgs>(h => _port.AfterRegisterSimPin += h);
            Run(_port.GetSimPinState);
            Assert.Equal(PinState.Require, state.Next().PinState);
            Run(() => _port.RegisterSimPin(SimPin));
            Assert.Equal("PIN OK", registered.Next().SimPinState);
            Run(_port.GetSimPinState);
            Assert.Equal(PinState.Success, state.Next().PinState);
        }

        [Fact]
        public void RecordsAreReadToTheEndAndStopWhenAborted()
        {
            var info = new Events<RecordsInfoEventArgs>(h => _port.RecordsInfoReceived += h);
            var blocks = new Events<RecordsDataReceivedEventArgs>(h => _port.RecordsDataReceived += h);
            Run(_port.ReadRecords);
            Assert.Equal(3, info.Next().DataBlocks);
            for (int i = 1; i <= 3; i++)
            {
                var block = blocks.Next();
                Assert.True(block.Success);
                Assert.Equal(i, block.DataBlockNumber);
                Assert.Equal(256, block.Data.Length);
            }

            _port.RecordsDataReceived += (sender, e) => _port.AbortRerodsReading = true;
            Run(_port.ReadRecords);
            Assert.Equal(3, info.Next().DataBlocks);
            Assert.Equal(1, blocks.Next().DataBlockNumber);
            Assert.True(SpinWait.SpinUntil(() => !_port.IsBusy, 10000));
            Assert.Equal(0, blocks.Count);
        }

        [Fact]
        public void ConfigurationIsBackedUpAndRestored()
        {
            var messages = new Events<MessageEventArgs>(h => _port.BackupMessageReceived += h);
            Run(_port.BackupConfiguration);
            Assert.Equal("Configuration saved to backup", messages.Next().Message);
            Run(_port.RestoreConfiguration);
            Assert.Equal("Configuration restored from backup", messages.Next().Message);
        }

        [Fact]
        public void LlsPolynomsAreWrittenAndReadBack()
        {
            var sent = new Events<ProfileSentEventArgs>(h => _port.ConfigurationSent += h);
            var received = new Events<LLSPolynomsReceivedEventArgs>(h => _port.LLSPolynomsReceived += h);
            // As LLSPolynoms (004) formats them.
            var poly1 = string.Format(CultureInfo.InvariantCulture, "S:LLS1_Poly:{0:F8},{1:F8},{2:F8},{3:F8},{4:F8},{5:F8}\r\n", 1.5m, 2.25m, 0m, 0m, 0m, 0m);
            var poly2 = string.Format(CultureInfo.InvariantCulture, "S:LLS2_Poly:{0:F8},{1:F8},{2:F8},{3:F8},{4:F8},{5:F8}\r\n", 0m, 1m, 0m, 0m, 0m, 0.125m);
            Run(() => _port.WriteLLSPolynoms(poly1, poly2));
            Assert.True(sent.Next().Sent);
            Run(_port.ReadLLSPolynoms);
            var polynoms = received.Next();
            Assert.True(polynoms.Received);
            Assert.Equal(2.25m, polynoms.Polynoms.Rows[0]["a1"]);
            Assert.Equal(0.125m, polynoms.Polynoms.Rows[1]["a5"]);
        }

        [Fact]
        public void FmsDataIsRead()
        {
            var data = new Events<CanDataReceivedEventArgs>(h => _port.FMSDataReceived += h);
            Run(_port.ReadFmsData);
            var e = data.Next();
            Assert.True(e.Success);
            Assert.Equal(83, e.CanData.Count);
        }

        [Fact]
        public void ActualProfileDeviceInfoAndVersionAreRead()
        {
            var profile = new Events<ActualProfileReceivedEventArgs>(h => _port.ActualProfileReceived += h);
            var imei = new Events<ImeiReceivedEventArgs>(h => _port.ImeiReceived += h);
            var hardware = new Events<HWVersionRecievedEventArgs>(h => _port.HWVersionReceived += h);
            var code = new Events<CodeVersionReceivedEventArgs>(h => _port.CodeVersionReceived += h);
            var flash = new Events<FlashManRecievedEventArgs>(h => _port.FlashManReceived += h);
            var version = new Events<VersionRecievedEventArgs>(h => _port.VersionReceived += h);

            Run(() => _port.GetActualProfile(PeriodicInfoData.ActualProfile));
            Assert.Equal(1, profile.Next().ProfileNr);
            Run(() => _port.GetDeviceInfo(PeriodicInfoData.All));
            Assert.Equal(1, profile.Next().ProfileNr);
            Assert.Equal(Imei, imei.Next().Imei);
            Assert.Equal("FM5XXX stand-in 1.0", hardware.Next().HardwareVersion);
            Assert.Equal(Firmware, code.Next().FirmwareVersion.ToString());
            Assert.Equal("SST25VF032B", flash.Next().FlashManufacturer);
            Run(_port.GetVersion);
            Assert.Equal(Firmware, version.Next().FirmwareVersion.ToString());
        }
    }
}
