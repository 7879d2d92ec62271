using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Configuration.ControlsEx;
using FM5XXXConfigurator.Properties;

using Jalterex.Logging;

namespace FM5XXXConfigurator
{
    /// <summary>
    /// The main window: the menu, the settings of the profile being edited (mainProfileSelector)
    /// and the status bar. The profile comes from the default configuration or from a file. Each
    /// menu command that needs a file asks for it and hands the path to the method doing the
    /// work.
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

        /// <summary>
        /// The form last created; set before the window is shown.
        /// </summary>
        public static MainForm Instance { get; private set; }

        public MainForm()
        {
            Instance = this;
            InitializeComponent();

            Text = MainTitle;
            LoadDefaultConfiguration();
        }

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
