using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Configuration;
using FM5XXXConfigurator.Configuration.ControlsEx;
using FM5XXXConfigurator.Properties;
using FM5XXXConfigurator.Protocol;
using FM5XXXConfigurator.Protocol.FMEventArgs;

using Jalterex.Logging;

namespace FM5XXXConfigurator
{
    /// <summary>
    /// The main window: the menu, the settings of the profile being edited (mainProfileSelector)
    /// and the status bar. The profile comes from the default configuration, a file or the device.
    /// Each menu command that needs a file or a value asks for it and hands it to the method doing
    /// the work; the device jobs run on GpsSerialPort's threads and report through its events,
    /// which are handled on the window's thread.
    /// </summary>
    public partial class MainForm : Form
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(MainForm));

        private Profile _profile;

        /// <summary>
        /// The reader of the file being shown. Disposing a reader disposes its profile, so it is
        /// kept until another profile replaces that one.
        /// </summary>
        private ProfileReader _profileReader;

        private readonly GpsSerialPort _port = GpsSerialPort.Instance;
        private Action _unsubscribe = () => { };
        private bool _connected;
        private bool _loginRequired;
        private byte _loginCounter;
        private bool _simPinAsked;
        private string _recordsPath;

        /// <summary>
        /// The profile being written, and the profile number written (0 for all of them) that the
        /// read-back is compared in. The write is under way until ConfigurationSent, which the LLS
        /// polynomials page raises too.
        /// </summary>
        private Profile _writtenProfile;
        private int _writtenProfileNumber;
        private bool _writing;

        /// <summary>
        /// The form last created; set before the window is shown.
        /// </summary>
        public static MainForm Instance { get; private set; }

        public MainForm()
        {
            Instance = this;
            InitializeComponent();

            Text = MainTitle;
            Prompt = (text, hidden) => PromptForm.Ask(this, text, hidden);
            SubscribeToDevice();
            SetConnected(false);
            LoadDefaultConfiguration();
        }

        /// <summary>
        /// Asks the user for a value (text, whether to hide what is typed); null when cancelled.
        /// </summary>
        internal Func<string, bool, string> Prompt { get; set; }

        /// <summary>
        /// The profile being edited, or null when none could be loaded.
        /// </summary>
        internal Profile Profile
        {
            get { return _profile; }
        }

        /// <summary>
        /// The brand's title when a Brand.dll supplies one, otherwise the product name; both with
        /// the version.
        /// </summary>
        private static string MainTitle
        {
            get
            {
                string brandTitle = BrandResources.MainTitle;
                if (brandTitle.Length > 0)
                {
                    return string.Format(CultureInfo.CurrentCulture, Resources.BrandedConfiguratorTitle_Format, brandTitle, Application.ProductVersion);
                }

                return string.Format(CultureInfo.CurrentCulture, Resources.ConfiguratorTitle_Format, Application.ProductName, Application.ProductVersion);
            }
        }

        /// <summary>
        /// Loads the configuration built into the program (four profiles and the global
        /// parameters) and shows it.
        /// </summary>
        internal void LoadDefaultConfiguration()
        {
            var profile = new Profile();
            try
            {
                using (var stream = new MemoryStream(Resources.default_config))
                {
                    profile.ReadXml(stream);
                }
            }
            catch (Exception ex) when (ex is XmlException || ex is DataException)
            {
                Log.Error("LoadDefaultConfiguration", ex);
                ShowStatus(string.Format(CultureInfo.CurrentCulture, Resources.CouldNotReadDefaultProfile_Format, ex.Message));
                return;
            }

            SetProfile(profile, null);
            ShowStatus(Resources.ParametersLoadedDefault);
        }

        /// <summary>
        /// Reads a profile file; it is shown only when it passes the schema and holds all four
        /// profiles, otherwise the profile shown stays and the status bar tells why.
        /// </summary>
        internal void OpenProfileFile(string path)
        {
            var reader = new ProfileReader();
            ProfileReaderResult result;
            try
            {
                result = reader.ReadFile(path);
            }
            catch (ArgumentException)
            {
                // ReadFile's answer to a file that does not exist.
                reader.Dispose();
                ShowStatus(Resources.FileNotFound);
                return;
            }
            catch (Exception ex) when (ex is XmlException || ex is DataException || ex is IOException || ex is UnauthorizedAccessException)
            {
                Log.Error("OpenProfileFile", ex);
                reader.Dispose();
                ShowStatus(Resources.ProfileNotLoaded);
                return;
            }

            switch (result)
            {
                case ProfileReaderResult.Ok:
                    SetProfile(reader.Profile, reader);
                    ShowStatus(Resources.ProfileLoaded);
                    return;
                case ProfileReaderResult.FileNotValid:
                    ShowStatus(Resources.FileNotRecognized);
                    break;
                default:
                    ShowStatus(Resources.FileValidButNoData);
                    break;
            }

            reader.Dispose();
        }

        /// <summary>
        /// Writes the profile, with the edits still pending in the pages, to a file that
        /// OpenProfileFile reads back.
        /// </summary>
        internal void SaveProfileFile(string path)
        {
            mainProfileSelector.CommitData();
            _profile.WriteXml(path);
            ShowStatus(Resources.ProfileSaved);
        }

        /// <summary>
        /// Searches the serial ports for a device; the one found is offered in DeviceSelectionForm.
        /// </summary>
        internal void Connect()
        {
            ShowStatus(Resources.SearchingForDevice);
            WhenIdle(_port.SearchForDevice);
        }

        /// <summary>
        /// Opens the port of a found device and goes on by its state: a locked device shows its
        /// code and asks for the unlock key, a protected one asks for the keyword, any other is
        /// identified.
        /// </summary>
        internal void OpenDevice(string portName, SecurityState state, bool loginRequired, byte loginCounter)
        {
            _port.PortName = portName;
            if (!_port.Open())
            {
                ShowStatus(string.Format(CultureInfo.CurrentCulture, Resources.CannotConnectSuggestions_Format, portName));
                return;
            }

            SetConnected(true);
            ShowField(portToolStripStatusLabel, "Port", portName);
            _loginRequired = loginRequired;
            _loginCounter = loginCounter;
            if (state == SecurityState.Locked)
            {
                ShowStatus(string.Format(CultureInfo.CurrentCulture, Resources.DeviceLocked_Format, portName));
                WhenIdle(_port.GetCode);
            }
            else if (loginRequired)
            {
                ShowStatus(string.Format(CultureInfo.CurrentCulture, Resources.DeviceKeywordProtected_Format, loginCounter));
                AskKeyword();
            }
            else
            {
                ShowStatus(string.Format(CultureInfo.CurrentCulture, Resources.DeviceFoundConnected_Format, portName));
                WhenIdle(_port.GetCfgConnect);
            }
        }

        internal void Disconnect()
        {
            _port.Close();
            SetConnected(false);
            ShowStatus(Resources.Disconnected);
        }

        internal void ReadConfiguration()
        {
            ShowStatus(Resources.ReadingProfileFromFlash);
            WhenIdle(() => _port.ReadConfiguration());
        }

        /// <summary>
        /// Writes all profiles and the global parameters, or only the profile shown; the device's
        /// configuration is then read back and compared with what was written.
        /// </summary>
        internal void WriteConfiguration(bool current)
        {
            mainProfileSelector.CommitData();
            var profile = _profile;
            var profileName = ((ProfileType)mainProfileSelector.CurrentProfileNumber).ToString();
            _writtenProfile = profile;
            _writtenProfileNumber = current ? mainProfileSelector.CurrentProfileNumber : 0;
            _writing = true;
            ShowStatus(Resources.SavingProfileToFlashStatusMsg);
            WhenIdle(() => _port.WriteConfiguration(profile, current, profileName));
        }

        internal void AddKeyword(string keyword, string confirmKeyword)
        {
            WhenIdle(() => _port.AddKeyword(keyword, confirmKeyword));
        }

        internal void ChangeKeyword(string currentKeyword, string newKeyword, string confirmKeyword)
        {
            WhenIdle(() => _port.ChangeKeyword(currentKeyword, newKeyword, confirmKeyword));
        }

        internal void SwitchSecurityOff()
        {
            WhenIdle(_port.SwitchSecurityOff);
        }

        internal void ResetDevice()
        {
            ShowStatus(Resources.ResetingDevice);
            WhenIdle(_port.ResetDevice);
        }

        internal void GetActualProfile()
        {
            ShowStatus(Resources.GettingActualProfile);
            WhenIdle(() => _port.GetActualProfile(PeriodicInfoData.ActualProfile));
        }

        internal void GetDeviceInfo()
        {
            ShowStatus(Resources.GettingCodeVersion);
            WhenIdle(() => _port.GetDeviceInfo(PeriodicInfoData.All));
        }

        internal void BackupConfiguration()
        {
            ShowStatus(Resources.ConfigurationBackupInProgress);
            WhenIdle(_port.BackupConfiguration);
        }

        internal void RestoreConfiguration()
        {
            ShowStatus(Resources.ConfigurationBackupInProgress);
            WhenIdle(_port.RestoreConfiguration);
        }

        /// <summary>
        /// Reads the device's records into a new file, block by block, with the progress bar.
        /// </summary>
        internal void SaveRecordsToFile(string path)
        {
            File.WriteAllBytes(path, new byte[0]);
            _recordsPath = path;
            mainToolStripProgressBar.Value = 0;
            // The port keeps the abort of the last read set.
            _port.AbortRerodsReading = false;
            WhenIdle(_port.ReadRecords);
        }

        /// <summary>
        /// Stops reading records after the block being read.
        /// </summary>
        internal void AbortRecords()
        {
            _port.AbortRerodsReading = true;
        }

        /// <summary>
        /// Asks the SIM PIN state; when the SIM wants its PIN, the PIN is asked for and registered.
        /// </summary>
        internal void CheckSimPin()
        {
            _simPinAsked = true;
            WhenIdle(_port.GetSimPinState);
        }

        internal void RegisterSimPin(string pin)
        {
            if (!Regex.IsMatch(pin, "^[0-9]{4,8}$"))
            {
                ShowStatus(Resources.PinLenght);
                return;
            }

            WhenIdle(() => _port.RegisterSimPin(pin));
        }

        /// <summary>
        /// Sends a firmware file to the device's boot loader; the states and the progress show in
        /// the status bar.
        /// </summary>
        internal void UpdateFirmware(string path)
        {
            mainToolStripProgressBar.Maximum = 100;
            mainToolStripProgressBar.Value = 0;
            ShowStatus(Resources.DeviceFlashInitializingWait);
            WhenIdle(() => _port.UpdateFirmware(path));
        }

        /// <summary>
        /// Handles the events of the device port on the window's thread (the port raises them on
        /// its own threads); they are let go when the window closes.
        /// </summary>
        private void SubscribeToDevice()
        {
            Subscribe<OnlyDeviceFoundEventArgs>(h => _port.DeviceSearchEnded += h, h => _port.DeviceSearchEnded -= h, ShowFoundDevice);
            Subscribe<DeviceFoundEventArgs>(h => _port.DeviceFound += h, h => _port.DeviceFound -= h, e => { if (!e.Found) ReportLostConnection(e.PortName); });
            Subscribe<PortCrashEventArgs>(h => _port.PortCloseCrash += h, h => _port.PortCloseCrash -= h, e => ReportLostConnection(e.PortName));
            Subscribe<LoginEventArgs>(h => _port.AfterLogin += h, h => _port.AfterLogin -= h, AfterLogin);
            Subscribe<CodeEventArgs>(h => _port.CodeReceived += h, h => _port.CodeReceived -= h, AskUnlockKey);
            Subscribe<SuccessEventArgs>(h => _port.AfterUnlock += h, h => _port.AfterUnlock -= h, AfterUnlock);
            Subscribe<ImeiReceivedEventArgs>(h => _port.ImeiReceived += h, h => _port.ImeiReceived -= h, e => ShowField(imeiToolStripStatusLabel, "IMEI", e.Imei));
            Subscribe<VersionRecievedEventArgs>(h => _port.VersionReceived += h, h => _port.VersionReceived -= h, e => ShowField(firmwareToolStripStatusLabel, "Firmware", e.FirmwareVersion.ToString()));
            Subscribe<CodeVersionReceivedEventArgs>(h => _port.CodeVersionReceived += h, h => _port.CodeVersionReceived -= h, e => ShowField(firmwareToolStripStatusLabel, "Firmware", e.FirmwareVersion.ToString()));
            Subscribe<HWVersionRecievedEventArgs>(h => _port.HWVersionReceived += h, h => _port.HWVersionReceived -= h, e => ShowField(hardwareToolStripStatusLabel, "Hardware", e.HardwareVersion));
            Subscribe<FlashManRecievedEventArgs>(h => _port.FlashManReceived += h, h => _port.FlashManReceived -= h, e => ShowField(flashToolStripStatusLabel, "Flash", e.FlashManufacturer));
            Subscribe<ActualProfileReceivedEventArgs>(h => _port.ActualProfileReceived += h, h => _port.ActualProfileReceived -= h,
                e => ShowStatus(string.Format(CultureInfo.CurrentCulture, Resources.ActualProfile_Format, e.ProfileNr)));
            Subscribe<ProfileReceivedEventArgs>(h => _port.ProfileReceived += h, h => _port.ProfileReceived -= h, ShowReceivedProfile);
            Subscribe<DataValidatedEventArgs>(h => _port.DataValidated += h, h => _port.DataValidated -= h,
                e => new DataValidationForm(e.ToString()) { Text = Resources.DataReadErrorTitle }.Show(this));
            Subscribe<ProfileSentEventArgs>(h => _port.ConfigurationSent += h, h => _port.ConfigurationSent -= h, VerifyWrittenConfiguration);
            Subscribe<ProfileReceivedEventArgs>(h => _port.ProfileForVerificationReceived += h, h => _port.ProfileForVerificationReceived -= h, CompareWrittenConfiguration);
            Subscribe<ConfSecurityEventArgs>(h => _port.KeywordAdded += h, h => _port.KeywordAdded -= h, ShowSecurityAnswer);
            Subscribe<ConfSecurityEventArgs>(h => _port.KeywordChanged += h, h => _port.KeywordChanged -= h, ShowSecurityAnswer);
            Subscribe<ConfSecurityEventArgs>(h => _port.SecurityOff += h, h => _port.SecurityOff -= h, ShowSecurityAnswer);
            Subscribe<DeviceResetEventArgs>(h => _port.DeviceReseted += h, h => _port.DeviceReseted -= h,
                e => ShowStatus(string.Format(CultureInfo.CurrentCulture, Resources.DeviceResetDone_Format, e.CodeVersion)));
            Subscribe<MessageEventArgs>(h => _port.BackupMessageReceived += h, h => _port.BackupMessageReceived -= h, e => ShowStatus(e.Message));
            Subscribe<RecordsInfoEventArgs>(h => _port.RecordsInfoReceived += h, h => _port.RecordsInfoReceived -= h, ShowRecordsInfo);
            Subscribe<RecordsDataReceivedEventArgs>(h => _port.RecordsDataReceived += h, h => _port.RecordsDataReceived -= h, SaveRecordsBlock);
            Subscribe<PinStateEventArgs>(h => _port.SimPinStateReceived += h, h => _port.SimPinStateReceived -= h, ShowSimPinState);
            Subscribe<SimPinStateEventArgs>(h => _port.AfterRegisterSimPin += h, h => _port.AfterRegisterSimPin -= h, e => ShowSimPin(e.SimPinState, true));
            Subscribe<SensorsEventArgs>(h => _port.SensorsReceived += h, h => _port.SensorsReceived -= h, ShowSensors);
            Subscribe<FileTransmissionEventArgs>(h => _port.FileTransmissionProgressChanged += h, h => _port.FileTransmissionProgressChanged -= h, ShowFirmwareProgress);
            Subscribe<TimeoutEventArgs>(h => _port.Timeout += h, h => _port.Timeout -= h,
                e => ShowStatus(e.TimeoutReason == TimeoutReason.LoginTimeout ? Resources.LoginTimeout : Resources.Timeout));
            Subscribe<MessageEventArgs>(h => _port.MessageReceived += h, h => _port.MessageReceived -= h, e => ShowStatus(e.Message));
            Subscribe<GpsSerialPortErrorEventArgs>(h => _port.Error += h, h => _port.Error -= h, e => Program.LogAndShowExeption(e.Error, false));
        }

        private void Subscribe<T>(Action<EventHandler<T>> add, Action<EventHandler<T>> remove, Action<T> handler) where T : EventArgs
        {
            EventHandler<T> onWindowThread = (sender, e) => BeginInvoke(handler, e);
            add(onWindowThread);
            _unsubscribe += () => remove(onWindowThread);
        }

        /// <summary>
        /// Starts a device command once the port is free: the port drops a command sent while
        /// another one holds it, and the events that lead to a next command arrive while the
        /// command raising them still holds it.
        /// </summary>
        private void WhenIdle(Action command)
        {
            if (!_port.IsBusy)
            {
                command();
                return;
            }

            var wait = new Timer { Interval = 50 };
            wait.Tick += (sender, e) =>
            {
                if (_port.IsBusy)
                    return;
                wait.Dispose();
                command();
            };
            wait.Start();
        }

        private void SetConnected(bool connected)
        {
            _connected = connected;
            connectToolStripMenuItem.Text = connected ? Resources.Disconnect : Resources.Connect;
            foreach (ToolStripItem item in deviceToolStripMenuItem.DropDownItems)
            {
                item.Enabled = connected || item == connectToolStripMenuItem;
            }
            securityToolStripMenuItem.Enabled = connected;
            pingTimer.Enabled = connected;
            if (connected)
                return;

            ShowField(portToolStripStatusLabel, "Port", null);
            ShowField(imeiToolStripStatusLabel, "IMEI", null);
            ShowField(firmwareToolStripStatusLabel, "Firmware", null);
            ShowField(hardwareToolStripStatusLabel, "Hardware", null);
            ShowField(flashToolStripStatusLabel, "Flash", null);
            ShowField(simToolStripStatusLabel, "SIM", null);
        }

        private static void ShowField(ToolStripItem field, string caption, string value)
        {
            field.Text = caption + ": " + (value ?? Resources.NotAvailable);
        }

        private void ShowFoundDevice(OnlyDeviceFoundEventArgs e)
        {
            if (!e.Found)
            {
                ShowStatus(Resources.DeviceNotFound);
                MessageBox.Show(this, Resources.DeviceNotFoundMsg, Resources.DeviceNotFoundTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            ShowStatus(Resources.SearchEnded);
            var selection = new DeviceSelectionForm(new Version(Application.ProductVersion));
            var device = new DeviceFoundUserControl(e.PortName, e.IMEI, e.FirmwareVersion, e.SecuritySatus, e.LoginRequired, e.LoginCount);
            device.ConnectButtonPressed += (sender, c) =>
            {
                selection.Close();
                OpenDevice(c.PortToConnect, c.SecurityStatus, c.LoginRequired, c.LoginCounter);
            };
            selection.AddDevice(device);
            selection.Show(this);
        }

        private void ReportLostConnection(string portName)
        {
            if (!_connected)
                return;

            _port.Close();
            SetConnected(false);
            ShowStatus(string.Format(CultureInfo.CurrentCulture, Resources.LostConnectionOnPort_Format, portName));
        }

        private void AskKeyword()
        {
            var keyword = Prompt(Resources.PleaseEnterKeyword, true);
            if (keyword == null)
            {
                ShowStatus(Resources.LoginCanceled);
                return;
            }

            ShowStatus(Resources.TryingToLogin);
            WhenIdle(() => _port.Login(keyword, _loginCounter));
        }

        /// <summary>
        /// A failed login asks again while attempts are left; the last one locks the device.
        /// </summary>
        private void AfterLogin(LoginEventArgs e)
        {
            _loginCounter = e.AttemptsLeft;
            if (e.Success)
            {
                ShowStatus(Resources.LoginSuccessful);
                WhenIdle(_port.GetCfgConnect);
            }
            else if (e.AttemptsLeft == 0)
            {
                ShowStatus(string.Format(CultureInfo.CurrentCulture, Resources.DeviceLocked_Format, _port.PortName));
                WhenIdle(_port.GetCode);
            }
            else
            {
                ShowStatus(string.Format(CultureInfo.CurrentCulture, Resources.LoginFailed_Format, e.AttemptsLeft));
                AskKeyword();
            }
        }

        /// <summary>
        /// Shows the locked device's code, which the unlock key is issued for, and asks for the key.
        /// </summary>
        private void AskUnlockKey(CodeEventArgs e)
        {
            var key = Prompt(e.Code + Environment.NewLine + Resources.EnterUnlockCode, false);
            if (key == null)
            {
                ShowStatus(Resources.UnlockCanceled);
                return;
            }

            ShowStatus(Resources.Unlocking);
            WhenIdle(() => _port.Unlock(key));
        }

        private void AfterUnlock(SuccessEventArgs e)
        {
            if (!e.Success)
            {
                ShowStatus(Resources.UnlockUnsuccessful);
                return;
            }

            ShowStatus(Resources.UnlockSuccessful);
            // An unlocked device has all its logins back.
            _loginCounter = 5;
            if (_loginRequired)
                AskKeyword();
            else
                WhenIdle(_port.GetCfgConnect);
        }

        private void ShowReceivedProfile(ProfileReceivedEventArgs e)
        {
            switch (e.Result)
            {
                case ProfileReceivedResult.Ok:
                    SetProfile(e.Profile, null);
                    ShowStatus(Resources.ProfileReceived);
                    break;
                case ProfileReceivedResult.Failed:
                    ShowStatus(Resources.ProfileReceivedFailed);
                    break;
                default:
                    ShowStatus(Resources.ProfileNotReceived);
                    break;
            }
        }

        private void VerifyWrittenConfiguration(ProfileSentEventArgs e)
        {
            if (!_writing)
                return;

            _writing = false;
            if (!e.Sent)
            {
                ShowStatus(Resources.ProfileNotSavedToFlash);
                return;
            }

            ShowStatus(Resources.ReadingProfileForVerification);
            WhenIdle(() => _port.ReadConfiguration(true));
        }

        private void CompareWrittenConfiguration(ProfileReceivedEventArgs e)
        {
            if (e.Result != ProfileReceivedResult.Ok)
            {
                ShowStatus(Resources.VerificationFailedReceiveConfiguration);
                return;
            }

            var differences = new StringBuilder();
            foreach (ProfileType profileType in Enum.GetValues(typeof(ProfileType)))
            {
                if (_writtenProfileNumber == 0 || _writtenProfileNumber == (int)profileType)
                    differences.Append(_port.CompareProfiles(_writtenProfile, e.Profile, (int)profileType));
            }

            if (differences.Length == 0)
            {
                ShowStatus(Resources.ConfigurationSavedAndVerified);
                return;
            }

            ShowStatus(Resources.VerificationConfigurationsDiffer);
            new DataValidationForm(string.Format(CultureInfo.CurrentCulture, Resources.WrittenAndReadConfigDiffersFormat, differences))
            {
                Text = Resources.VerificationUnsuccessful
            }.Show(this);
        }

        private void ShowSecurityAnswer(ConfSecurityEventArgs e)
        {
            ShowStatus(string.Format(CultureInfo.CurrentCulture, e.Success ? Resources.SuccessDetailed_Format : Resources.FailedDetailed_Format, e.RequestAnswer));
        }

        private void ShowRecordsInfo(RecordsInfoEventArgs e)
        {
            if (e.DataBlocks > 0)
            {
                mainToolStripProgressBar.Maximum = e.DataBlocks;
                return;
            }

            ShowStatus(e.DataBlocks < 0 ? Resources.NoRecordsToRead : Resources.NoRecordsFound);
        }

        private void SaveRecordsBlock(RecordsDataReceivedEventArgs e)
        {
            if (!e.Success)
            {
                ShowStatus(Resources.RecordsReadingNotFinished);
                return;
            }

            using (var file = new FileStream(_recordsPath, FileMode.Append))
            {
                file.Write(e.Data, 0, e.Data.Length);
            }
            mainToolStripProgressBar.Value = Math.Min(e.DataBlockNumber, mainToolStripProgressBar.Maximum);
            if (_port.AbortRerodsReading)
                ShowStatus(Resources.RecordsReadingAborted);
            else if (e.DataBlockNumber == mainToolStripProgressBar.Maximum)
                ShowStatus(Resources.Finish);
        }

        /// <summary>
        /// The state asked for from the menu may lead to the PIN prompt; the idle ping's answer
        /// only shows in the status bar's SIM field.
        /// </summary>
        private void ShowSimPinState(PinStateEventArgs e)
        {
            ShowSimPin(e.SimPinState, _simPinAsked);
            if (!_simPinAsked)
                return;

            _simPinAsked = false;
            if (e.PinState != PinState.Require)
                return;

            var pin = Prompt(Resources.PinLenght, true);
            if (pin != null)
                RegisterSimPin(pin);
        }

        private void ShowSimPin(string state, bool asStatus)
        {
            ShowField(simToolStripStatusLabel, "SIM", state);
            if (asStatus)
                ShowStatus(state);
        }

        /// <summary>
        /// The temperature sensor IDs the device reports go into the global parameters page.
        /// </summary>
        private void ShowSensors(SensorsEventArgs e)
        {
            var page = mainProfileSelector.GlobalParametersControl;
            page.tSensor1TextBox.Text = e.Sensors[0];
            page.tSensor2TextBox.Text = e.Sensors[1];
            page.tSensor3TextBox.Text = e.Sensors[2];
        }

        /// <summary>
        /// The status texts are TransmissionState_n, n the state's value; the data blocks show
        /// the percentage sent instead.
        /// </summary>
        private void ShowFirmwareProgress(FileTransmissionEventArgs e)
        {
            mainToolStripProgressBar.Value = e.ProgressPercentage;
            if (e.UserState == TransmissionState.TransmissionProgressChanged)
                ShowStatus(string.Format(CultureInfo.CurrentCulture, Resources.FileTransmissionProgressFormat, e.ProgressPercentage));
            else if (e.UserState == TransmissionState.FileTransmitted)
                ShowStatus(Resources.TransmissionState_4 + " " + Resources.Finish);
            else
                ShowStatus(Resources.ResourceManager.GetString("TransmissionState_" + (int)e.UserState, Resources.Culture));
        }

        private void SetProfile(Profile profile, ProfileReader reader)
        {
            mainProfileSelector.SetProfile(profile);
            _profile = profile;

            if (_profileReader != null)
            {
                _profileReader.Dispose();
            }
            _profileReader = reader;

            saveToolStripMenuItem.Enabled = true;
        }

        private void ShowStatus(string text)
        {
            statusToolStripStatusLabel.Text = text;
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Title = Resources.LoadProfileFromFileTitle, Filter = Resources.ProfileFileFilter })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    OpenProfileFile(dialog.FileName);
                }
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog { Title = Resources.SaveProfileToFileTitle, Filter = Resources.ProfileFileFilter })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SaveProfileFile(dialog.FileName);
                }
            }
        }

        private void loadDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadDefaultConfiguration();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var aboutForm = new AboutForm())
            {
                aboutForm.ShowDialog(this);
            }
        }

        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_connected)
                Disconnect();
            else
                Connect();
        }

        private void readToolStripMenuItem_Click(object sender, EventArgs e) => ReadConfiguration();

        private void writeToolStripMenuItem_Click(object sender, EventArgs e) => WriteConfiguration(false);

        private void writeCurrentToolStripMenuItem_Click(object sender, EventArgs e) => WriteConfiguration(true);

        private void actualProfileToolStripMenuItem_Click(object sender, EventArgs e) => GetActualProfile();

        private void deviceInfoToolStripMenuItem_Click(object sender, EventArgs e) => GetDeviceInfo();

        private void resetToolStripMenuItem_Click(object sender, EventArgs e) => ResetDevice();

        private void backupToolStripMenuItem_Click(object sender, EventArgs e) => BackupConfiguration();

        private void restoreToolStripMenuItem_Click(object sender, EventArgs e) => RestoreConfiguration();

        private void abortRecordsToolStripMenuItem_Click(object sender, EventArgs e) => AbortRecords();

        private void simPinToolStripMenuItem_Click(object sender, EventArgs e) => CheckSimPin();

        private void securityOffToolStripMenuItem_Click(object sender, EventArgs e) => SwitchSecurityOff();

        private void recordsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog { Title = Resources.SaveRecordsToFile, Filter = Resources.RecordsFileFilter })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SaveRecordsToFile(dialog.FileName);
                }
            }
        }

        private void firmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = string.Format(CultureInfo.CurrentCulture, Resources.FlashFilesFilterFormat, Resources.BinFile) })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    UpdateFirmware(dialog.FileName);
                }
            }
        }

        private void addKeywordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var form = new AddKeywordForm())
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    AddKeyword(form.Keyword, form.ConfirmKeyword);
                }
            }
        }

        private void changeKeywordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var form = new ChangeKeywordForm())
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    ChangeKeyword(form.CurrentKeyword, form.NewKeyword, form.ConfirmNewKeyword);
                }
            }
        }

        /// <summary>
        /// While connected and idle the device is asked for its CAN data (when the CAN page wants
        /// it), its temperature sensors and its SIM PIN state; the answers come through the port's
        /// DataReceived.
        /// </summary>
        private void pingTimer_Tick(object sender, EventArgs e)
        {
            _port.PingFMSData();
            _port.PingSensors();
            _port.PingSimPinStatus();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (_port.IsBusy)
            {
                MessageBox.Show(this, Resources.ErrorFormCloseText, Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _unsubscribe();
            if (_port.IsOpen)
                _port.Close();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Names the settings now shown: a profile's, or the global parameters (the profile
        /// selected before stays the current one).
        /// </summary>
        private void mainProfileSelector_ProfileChanged(object sender, ProfileEventArgs e)
        {
            ShowStatus(e.ProfileNumber == ProfileType.GlobalParameters
                ? string.Format(CultureInfo.CurrentCulture, Resources.GlobalParamsFromProfileFormat, mainProfileSelector.CurrentProfileNumber)
                : string.Format(CultureInfo.CurrentCulture, Resources.ParamsFromProfileFormat, (int)e.ProfileNumber));
        }
    }
}
