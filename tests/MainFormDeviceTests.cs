/*
 * Runs MainForm's device jobs against a StandInDevice that each test starts itself. The jobs
 * covered are connecting, login, reading and writing the configuration, reset, keyword changes,
 * record download, SIM PIN, backup and firmware update. Every access to the form is marshalled
 * onto its UI thread through UiThread.Invoke. The window's Prompt is replaced so that each prompt
 * is logged with the status shown at that moment and is answered from a queue. Most tests call
 * Start, then Open, then StatusAfter, and assert the final status text. Dispose waits for the port
 * to go idle, disconnects, disposes the device and deletes the temporary folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FM5XXXConfigurator.Configuration;
using FM5XXXConfigurator.Configuration.ControlsEx;
using FM5XXXConfigurator.Properties;
using FM5XXXConfigurator.Protocol;
using Xunit;

namespace FM5XXXConfigurator.Tests
{
    // The main window's device jobs against the device stand-in (one per test), on the window's
    // UI thread. The values the window would ask the user for come from _answers.
    public sealed class MainFormDeviceTests : IClassFixture<MainFormTests.Window>, IDisposable
    {
        private const string Imei = "356307042441013", UnlockKey = "7D3A9E", SimPin = "4321";

        private readonly MainFormTests.Window _ui;
        /// <summary>
        /// Answers are taken first in, first out. Once the queue is empty the prompt returns null,
        /// and the hidden flag is ignored.
        /// </summary>
        private readonly Queue<string> _answers = new Queue<string>();
        // What each prompt asked, after the status shown when it asked.
        private readonly List<string> _asked = new List<string>();
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder. The "N"
        /// format gives 32 hex digits without hyphens.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "MainFormDeviceTests" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Stays null until Start runs, which is why Dispose uses ?. on it.
        /// </summary>
        private StandInDevice _device;

        public MainFormDeviceTests(MainFormTests.Window ui)
        {
            _ui = ui;
            Directory.CreateDirectory(_dir);
            // The window fixture is shared, so each new instance overwrites the previous test's
            // Prompt handler with one bound to its own queue and log.
            OnUi(form => form.Prompt = (text, hidden) =>
            {
                _asked.Add(Status(form) + " | " + text);
                return _answers.Count > 0 ? _answers.Dequeue() : null;
            });
        }

        public void Dispose()
        {
            // Waits up to 60000 ms for the port to finish its current job before disconnecting and
            // disposing the device. If the port is still busy after that, the assertion fails.
            Assert.True(SpinWait.SpinUntil(() => !GpsSerialPort.Instance.IsBusy, 60000));
            OnUi(form =>
            {
                // Some tests have already disconnected, so the form only disconnects when the port
                // is still open.
                if (GpsSerialPort.Instance.IsOpen)
                    form.Disconnect();
            });
            _device?.Dispose();
            // The recursive delete also removes the records file and the received firmware folder.
            Directory.Delete(_dir, true);
        }

        private void OnUi(Action<MainForm> body) => UiThread.Invoke(() => body(_ui.Form));

        /// <summary>
        /// Polls every 100 ms, reading the label on the UI thread each time, and returns the first
        /// text that satisfies done. When the time runs out it throws and includes the last text
        /// read.
        /// </summary>
        private string WaitFor(string fieldName, Func<string, bool> done, int seconds = 30)
        {
            string text = null;
            var end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                // The label is read inside the UI-thread call and copied into the captured local
                // variable.
                OnUi(form => text = Field(form, fieldName));
                if (done(text))
                    return text;
                Thread.Sleep(100);
            }
            throw new TimeoutException(fieldName + " still shows: " + text);
        }

        // Starts a job with an empty status and waits until the status starts with one of the texts.
        private string StatusAfter(Action<MainForm> job, params string[] ends)
        {
            OnUi(form =>
            {
                // The status is cleared in the same UI-thread call that starts the job. This
                // prevents text left by an earlier job from satisfying the prefix check.
                SetStatus(form, string.Empty);
                job(form);
            });
            // The caller lists failure prefixes too, so the wait ends early on a failure and the
            // assertion then shows the actual message instead of a timeout.
            return WaitFor("statusToolStripStatusLabel", text => ends.Any(text.StartsWith), 60);
        }

        /// <summary>
        /// Expects exactly one StatusStrip and finds the item by its Name.
        /// </summary>
        private static string Field(MainForm form, string name) => form.Controls.OfType<StatusStrip>().Single().Items[name].Text;

        private static string Status(MainForm form) => Field(form, "statusToolStripStatusLabel");

        private static void SetStatus(MainForm form, string text) => form.Controls.OfType<StatusStrip>().Single().Items["statusToolStripStatusLabel"].Text = text;

        /// <summary>
        /// Find with searchAll set to true searches nested child controls on the global parameters
        /// page.
        /// </summary>
        private static TextBox CallNumberBox(MainForm form) =>
            (TextBox)((ProfileSelector)form.Controls["mainProfileSelector"]).GlobalParametersControl.Controls.Find("callNumberTextBox", true).Single();

        private static string Success(string answer) => string.Format(Resources.SuccessDetailed_Format, answer);

        private void Start(string options = "")
        {
            _device = new StandInDevice(options);
        }

        // The device as DeviceFoundUserControl hands it on; identified once the flash type shows.
        private void Open(bool loginRequired = false, params string[] answers)
        {
            // Answers are queued before OpenDevice because the login prompts appear while the
            // device is being opened.
            foreach (var answer in answers)
                _answers.Enqueue(answer);
            OnUi(form => form.OpenDevice(_device.Port, SecurityState.Connected, loginRequired, ConfiguratorSecurity.MaxLoginCounter));
            // The flash type is used as the sign that identification has finished.
            WaitFor("flashToolStripStatusLabel", text => text == "Flash: SST25VF032B", 60);
        }

        private void AddKeyword()
        {
            Assert.Equal(Success("New keyword saved"), StatusAfter(form => form.AddKeyword("abc1", "abc1"), "Success", "Failed"));
            // Disconnecting here lets the next Open reconnect to a device that now has a keyword.
            OnUi(form => form.Disconnect());
        }

        [Fact]
        public void ConnectFindsTheDeviceAndIdentifiesIt()
        {
            Start();
            OnUi(form => form.Connect());
            DeviceSelectionForm selection = null;
            // Once the status leaves the searching text, the device selection form is expected to
            // be open.
            WaitFor("statusToolStripStatusLabel", text => text != Resources.SearchingForDevice, 60);
            OnUi(form =>
            {
                selection = Application.OpenForms.OfType<DeviceSelectionForm>().Single();
                // The stand-in has no keyword, so the login-required line stays hidden.
                Assert.False(selection.Controls.Find("loginRequiredLabel", true).Single().Visible);
                ((Button)selection.Controls.Find("actionButton", true).Single()).PerformClick();
            });
            WaitFor("flashToolStripStatusLabel", text => text == "Flash: SST25VF032B");
            OnUi(form =>
            {
                // Clicking the action button closes and disposes the selection form.
                Assert.True(selection.IsDisposed);
                Assert.Equal("Port: " + _device.Port, Field(form, "portToolStripStatusLabel"));
                Assert.Equal("IMEI: " + Imei, Field(form, "imeiToolStripStatusLabel"));
                Assert.Equal("Firmware: 03.25.04", Field(form, "firmwareToolStripStatusLabel"));
                Assert.Equal("Hardware: FM5XXX stand-in 1.0", Field(form, "hardwareToolStripStatusLabel"));

                form.Disconnect();
                Assert.Equal(Resources.Disconnected, Status(form));
                Assert.Equal("IMEI: " + Resources.NotAvailable, Field(form, "imeiToolStripStatusLabel"));
            });
        }

        [Fact]
        public void LoginAsksAgainAfterAWrongKeyword()
        {
            Start();
            Open();
            AddKeyword();

            // Trace of this test: the first prompt shows the keyword-protected status with
            // MaxLoginCounter attempts. "wrong" fails, so the second prompt shows the login-failed
            // status with a count of 4. "abc1" then logs in, and no third prompt is asked.
            Open(true, "wrong", "abc1");
            OnUi(form => Assert.Equal(Resources.LoginSuccessful, Status(form)));
            Assert.Equal(new[]
            {
                string.Format(Resources.DeviceKeywordProtected_Format, ConfiguratorSecurity.MaxLoginCounter) + " | " + Resources.PleaseEnterKeyword,
                string.Format(Resources.LoginFailed_Format, 4) + " | " + Resources.PleaseEnterKeyword
            }, _asked);
        }

        [Fact]
        public void TheLastFailedLoginLocksAndTheKeyForTheCodeUnlocks()
        {
            Start("--unlock-key " + UnlockKey);
            Open();
            AddKeyword();

            // The five wrong answers fill the first five prompts. The sixth prompt, _asked[5],
            // shows the locked status and a line holding an 8-digit hex code, and asks for the
            // unlock code. The seventh prompt asks for the keyword again after the unlock
            // succeeds.
            Open(true, "wrong", "wrong", "wrong", "wrong", "wrong", UnlockKey, "abc1");
            Assert.Equal(7, _asked.Count);
            // Only the dots in the formatted status are escaped before the text is used in the
            // regex pattern.
            Assert.Matches("^" + string.Format(Resources.DeviceLocked_Format, _device.Port).Replace(".", "\\.") + " \\| [0-9A-F]{8}\r?\n" + Resources.EnterUnlockCode + "$", _asked[5]);
            Assert.Equal(Resources.UnlockSuccessful + " | " + Resources.PleaseEnterKeyword, _asked[6]);
        }

        [Fact]
        public void ReadShowsTheDevicesConfiguration()
        {
            Start();
            Open();
            // Passing all three outcomes lets the assertion report which one actually happened.
            Assert.Equal(Resources.ProfileReceived, StatusAfter(form => form.ReadConfiguration(), Resources.ProfileReceived, Resources.ProfileReceivedFailed, Resources.ProfileNotReceived));
            OnUi(form => Assert.Equal("+15550100", CallNumberBox(form).Text));
        }

        [Fact]
        public void WrittenConfigurationIsVerifiedAndReadBack()
        {
            Start();
            Open();
            // The LLS polynomials page's write raises ConfigurationSent too: it starts no verification.
            OnUi(form =>
            {
                SetStatus(form, string.Empty);
                // Writes the polynomials directly through the port. Two seconds later the status
                // must still be empty, which shows this write started no verification.
                GpsSerialPort.Instance.WriteLLSPolynoms("S:LLS1_Poly:0,1,0,0,0,0\r\n", "S:LLS2_Poly:0,1,0,0,0,0\r\n");
            });
            Thread.Sleep(2000);
            OnUi(form => Assert.Equal(string.Empty, Status(form)));

            var ends = new[] { Resources.ConfigurationSavedAndVerified, Resources.VerificationConfigurationsDiffer, Resources.VerificationFailedReceiveConfiguration, Resources.ProfileNotSavedToFlash };
            // The read loads the device's configuration into the form before it is edited.
            StatusAfter(form => form.ReadConfiguration(), Resources.ProfileReceived);
            OnUi(form =>
            {
                ((ProfileSelector)form.Controls["mainProfileSelector"]).Controls.OfType<ToolStrip>().Single().Items.OfType<ProfileToolStripButton>()
                    .Single(b => b.ProfileNumber == Common.ProfileType.GlobalParameters).PerformClick();
                CallNumberBox(form).Text = "+37061234567";
            });
            // Both the false and the true variant of WriteConfiguration must end with the
            // saved-and-verified status.
            Assert.Equal(Resources.ConfigurationSavedAndVerified, StatusAfter(form => form.WriteConfiguration(false), ends));
            Assert.Equal(Resources.ConfigurationSavedAndVerified, StatusAfter(form => form.WriteConfiguration(true), ends));

            // Loading the defaults replaces the shown values, so the number checked after the next
            // read can only have come from the device.
            OnUi(form => form.LoadDefaultConfiguration());
            StatusAfter(form => form.ReadConfiguration(), Resources.ProfileReceived);
            OnUi(form => Assert.Equal("+37061234567", CallNumberBox(form).Text));
        }

        [Fact]
        public void ResetReportsTheRestartedDevice()
        {
            Start();
            Open();
            // The Timeout prefix ends the wait early if the device never reports back after the
            // restart.
            Assert.Equal(string.Format(Resources.DeviceResetDone_Format, "03.25.04"), StatusAfter(form => form.ResetDevice(), "Device reset done", Resources.Timeout));
        }

        [Fact]
        public void ActualProfileAndDeviceInfoAreShown()
        {
            Start();
            Open();
            var active = string.Format(Resources.ActualProfile_Format, 1);
            Assert.Equal(active, StatusAfter(form => form.GetActualProfile(), "Active profile", Resources.Timeout));
            // The IMEI label is cleared so that the later wait proves GetDeviceInfo filled it in
            // again.
            OnUi(form => form.Controls.OfType<StatusStrip>().Single().Items["imeiToolStripStatusLabel"].Text = string.Empty);
            Assert.Equal(active, StatusAfter(form => form.GetDeviceInfo(), "Active profile", Resources.Timeout));
            WaitFor("imeiToolStripStatusLabel", text => text == "IMEI: " + Imei);
        }

        [Fact]
        public void KeywordIsAddedChangedOnlyWithTheCurrentOneAndSwitchedOff()
        {
            Start();
            Open();
            Assert.Equal(Success("New keyword saved"), StatusAfter(form => form.AddKeyword("abc1", "abc1"), "Success", "Failed"));
            // A wrong current keyword is rejected, so "abc1" stays in force for the next change.
            Assert.Equal(string.Format(Resources.FailedDetailed_Format, "Wrong keyword"), StatusAfter(form => form.ChangeKeyword("wrong", "def2", "def2"), "Success", "Failed"));
            Assert.Equal(Success("Keyword changed"), StatusAfter(form => form.ChangeKeyword("abc1", "def2", "def2"), "Success", "Failed"));
            Assert.Equal(Success("Configurator security off"), StatusAfter(form => form.SwitchSecurityOff(), "Success", "Failed"));
        }

        [Fact]
        public void RecordsAreReadIntoTheFileAlsoAfterAnAbort()
        {
            Start();
            Open();
            var path = Path.Combine(_dir, "records.bin");
            // The abort of an earlier read stays set in the port.
            OnUi(form => form.AbortRecords());
            Assert.Equal(Resources.Finish, StatusAfter(form => form.SaveRecordsToFile(path), Resources.Finish, Resources.RecordsReadingAborted, Resources.Timeout));
            // Three records of 256 bytes each give 768 bytes in the file, which matches the
            // progress bar's 3 of 3.
            Assert.Equal(3 * 256, new FileInfo(path).Length);
            OnUi(form =>
            {
                var progress = form.Controls.OfType<StatusStrip>().Single().Items.OfType<ToolStripProgressBar>().Single();
                Assert.Equal(3, progress.Value);
                Assert.Equal(3, progress.Maximum);
            });
        }

        [Fact]
        public void SimPinIsAskedForAndRegistered()
        {
            Start("--sim-pin " + SimPin);
            Open();
            // The prompt is expected to appear while the status shows "NEED PIN", and it is
            // answered with the queued PIN.
            _answers.Enqueue(SimPin);
            Assert.Equal("PIN OK", StatusAfter(form => form.CheckSimPin(), "PIN", Resources.PinLenght, Resources.Timeout));
            Assert.Equal(new[] { "NEED PIN | " + Resources.PinLenght }, _asked);
            OnUi(form => Assert.Equal("SIM: PIN OK", Field(form, "simToolStripStatusLabel")));
        }

        [Fact]
        public void ConfigurationIsBackedUpAndRestored()
        {
            Start();
            Open();
            Assert.Equal("Configuration saved to backup", StatusAfter(form => form.BackupConfiguration(), "Configuration saved", Resources.Timeout));
            Assert.Equal("Configuration restored from backup", StatusAfter(form => form.RestoreConfiguration(), "Configuration restored", Resources.Timeout));
        }

        [Fact]
        public void FirmwareFileReachesTheDeviceWithTheProgressShown()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "received"));
            Start("--firmware-dir " + Path.Combine(_dir, "received"));
            Open();
            var file = Path.Combine(_dir, "fw.bin");
            var bytes = new byte[3000];
            // The fixed seed makes the 3000 bytes the same on every run.
            new Random(5300).NextBytes(bytes);
            File.WriteAllBytes(file, bytes);

            var shown = new List<string>();
            var done = Resources.TransmissionState_4 + " " + Resources.Finish;
            Assert.Equal(done, StatusAfter(form =>
            {
                // The handler is attached after StatusAfter has cleared the status, so the empty
                // text is not recorded. It is attached before the update starts, so no later
                // change is missed.
                form.Controls.OfType<StatusStrip>().Single().Items["statusToolStripStatusLabel"].TextChanged += (sender, e) => shown.Add(((ToolStripItem)sender).Text);
                form.UpdateFirmware(file);
            }, done, Resources.Timeout));
            var sent = new[] { 33, 66, 100 }.Select(percent => string.Format(Resources.FileTransmissionProgressFormat, percent));
            // The expected order of statuses is: initializing, state 0, state 1, progress at 33,
            // 66 and 100 percent, state 3, and then the finished text.
            Assert.Equal(new[] { Resources.DeviceFlashInitializingWait, Resources.TransmissionState_0, Resources.TransmissionState_1 }
                .Concat(sent).Concat(new[] { Resources.TransmissionState_3, done }), shown);
            Assert.Equal(bytes, File.ReadAllBytes(Path.Combine(_dir, "received", "fw.bin")));
            OnUi(form => Assert.Equal(100, form.Controls.OfType<StatusStrip>().Single().Items.OfType<ToolStripProgressBar>().Single().Value));
        }
    }
}
