/*
 * Tests the main window's file and profile jobs by calling its public methods and clicking its
 * controls, then reading the status label, the shown controls and form.Profile. One MainForm is
 * built by the class fixture on the shared UiThread, and each test runs inside OnUi with its own
 * temporary file, which is deleted afterwards. EditedDefault starts from the embedded default
 * configuration and changes two values, so a loaded file can be told apart from the defaults.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Configuration;
using FM5XXXConfigurator.Configuration.ControlsEx;
using FM5XXXConfigurator.Properties;
using Xunit;

// The settings pages are process-wide singletons that every window hosting a ProfileSelector
// takes over, so the test classes showing them must not run at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FM5XXXConfigurator.Tests
{
    // The main window's jobs, through its own handlers, on the window's UI thread.
    public class MainFormTests : IClassFixture<MainFormTests.Window>
    {
        // The main window, shared by the tests of this class, on the UI thread of the shared pages.
        public sealed class Window : IDisposable
        {
            /// <summary>
            /// Set on the UI thread by the constructor.
            /// </summary>
            public MainForm Form;
            public string StatusAtStart;

            public Window()
            {
                UiThread.Invoke(() =>
                {
                    Form = new MainForm();
                    // Read before Show, so it holds the status the MainForm constructor left.
                    StatusAtStart = Status(Form);
                    Form.Show();
                });
            }

            public void Dispose()
            {
                // The page shown is a shared singleton: it is taken out so closing does not dispose it.
                UiThread.Invoke(() =>
                {
                    // Searches the whole form for contentPanel, because it is not a direct child
                    // of the form.
                    Form.Controls.Find("contentPanel", true).Single().Controls.Clear();
                    Form.Close();
                });
            }
        }

        private readonly Window _ui;
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own file;
        /// GetTempFileName creates it empty.
        /// </summary>
        private readonly string _path = Path.GetTempFileName();

        public MainFormTests(Window ui)
        {
            _ui = ui;
        }

        private void OnUi(Action<MainForm> body)
        {
            try
            {
                UiThread.Invoke(() => body(_ui.Form));
            }
            finally
            {
                // Deleted even when the body fails.
                File.Delete(_path);
            }
        }

        /// <summary>
        /// The status label is found by name in the form's single StatusStrip.
        /// </summary>
        private static string Status(MainForm form) =>
            form.Controls.OfType<StatusStrip>().Single().Items["statusToolStripStatusLabel"].Text;

        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>
        /// Taken from the form's direct children by the name mainProfileSelector.
        /// </summary>
        private static ProfileSelector Selector(MainForm form) => (ProfileSelector)form.Controls["mainProfileSelector"];

        private static string CallNumberShown(MainForm form) => Find<TextBox>(Selector(form).GlobalParametersControl, "callNumberTextBox").Text;

        // The default configuration with profile 2's sleep timeout and the call number changed.
        private static Profile EditedDefault()
        {
            var profile = new Profile();
            // default_config is an XML resource read as a byte array.
            profile.ReadXml(new MemoryStream(Resources.default_config));
            // 99 differs from the sleep timeout of 1 that the switching test expects for Home.
            profile.System.Select("ProfileNumber=2")[0]["SleepTmo"] = 99;
            profile.GlobalParameters.FindById(((int)Common.GlobalType.CallNumber).ToString()).Value = "+37060000001";
            return profile;
        }

        private string WriteFile(Profile profile)
        {
            profile.WriteXml(_path);
            return _path;
        }

        [Fact]
        public void StartAndLoadDefaultsShowTheDefaultConfiguration()
        {
            // Captured when the fixture was built, before any test ran.
            Assert.Equal(Resources.ParametersLoadedDefault, _ui.StatusAtStart);
            OnUi(form =>
            {
                Assert.StartsWith("FM5XXX Configurator version ", form.Text);
                // A non-default file is opened first, so loading the defaults has something to
                // replace.
                form.OpenProfileFile(WriteFile(EditedDefault()));
                form.LoadDefaultConfiguration();

                Assert.Equal(Resources.ParametersLoadedDefault, Status(form));
                Assert.True(form.Profile.HasFourProfileData);
                // The call number set in the file is empty again after loading the defaults.
                Assert.Equal("", CallNumberShown(form));
                Assert.Equal("60", Find<NumericUpDown>(Selector(form).GlobalParametersControl, "movementFilterStopNumericUpDown").Text);
            });
        }

        [Fact]
        public void OpenShowsAValidFileAndRefusesOthers()
        {
            OnUi(form =>
            {
                form.OpenProfileFile(WriteFile(EditedDefault()));
                Assert.Equal(Resources.ProfileLoaded, Status(form));
                Assert.Equal("+37060000001", CallNumberShown(form));
                var shown = form.Profile;

                // Adding one unknown element after Version is enough for the file to be refused.
                File.WriteAllText(_path, File.ReadAllText(_path).Replace("<Version>0</Version>", "<Version>0</Version><Unknown />"));
                form.OpenProfileFile(_path);
                Assert.Equal(Resources.FileNotRecognized, Status(form));

                form.OpenProfileFile(_path + ".missing");
                Assert.Equal(Resources.FileNotFound, Status(form));
                // Neither failed open replaced the Profile object shown after the valid one.
                Assert.Same(shown, form.Profile);
            });
        }

        [Fact]
        public void SaveThenOpenGivesTheSameValues()
        {
            OnUi(form =>
            {
                form.LoadDefaultConfiguration();
                // Edited through the page, so saving must commit the typed text to the profile.
                Find<TextBox>(Selector(form).GlobalParametersControl, "callNumberTextBox").Text = "+37061234567";
                form.SaveProfileFile(_path);
                Assert.Equal(Resources.ProfileSaved, Status(form));
                var saved = form.Profile.GetXml();

                // The defaults are reloaded in between, so the values seen afterwards can only
                // come from the file.
                form.LoadDefaultConfiguration();
                form.OpenProfileFile(_path);
                Assert.Equal(Resources.ProfileLoaded, Status(form));
                Assert.Equal("+37061234567", CallNumberShown(form));
                // The whole DataSet XML must match, not only the edited field.
                Assert.Equal(saved, form.Profile.GetXml());
            });
        }

        [Fact]
        public void SwitchingProfilesShowsThatProfilesValues()
        {
            OnUi(form =>
            {
                form.OpenProfileFile(WriteFile(EditedDefault()));
                // Opening the advanced settings must place the system page under this window's
                // selector.
                Find<Button>(form, "advancedConfigurationButton").PerformClick();
                var systemPage = ConfigControlManager.Instance[typeof(SystemUserControl)];
                Assert.Same(Selector(form), systemPage.Parent.Parent);
                var sleepTimeout = Find<NumericUpDown>(systemPage, "sleepTimeoutNumericUpDown");
                var buttons = Selector(form).Controls.OfType<ToolStrip>().Single().Items.OfType<ProfileToolStripButton>().ToList();

                buttons.Single(b => b.ProfileNumber == ProfileType.Profile2).PerformClick();
                // Profile 2 shows the 99 written by EditedDefault.
                Assert.Equal("99", sleepTimeout.Text);
                Assert.Equal(string.Format(Resources.ParamsFromProfileFormat, 2), Status(form));

                buttons.Single(b => b.ProfileNumber == ProfileType.Home).PerformClick();
                // Home shows its own sleep timeout of 1.
                Assert.Equal("1", sleepTimeout.Text);

                buttons.Single(b => b.ProfileNumber == ProfileType.GlobalParameters).PerformClick();
                Assert.Same(Selector(form).GlobalParametersControl, Find<Panel>(form, "contentPanel").Controls[0]);
                Assert.Equal(string.Format(Resources.GlobalParamsFromProfileFormat, 1), Status(form));
            });
        }

        // Each paint of the GPRS page rebuilds its SMS recipient lists from the profile's tables.
        [Fact]
        public void AnApnTypedOnTheShownGprsPageIsSaved()
        {
            OnUi(form =>
            {
                form.OpenProfileFile(WriteFile(EditedDefault()));
                // Tree navigation has to be switched on before a tree node can be selected.
                Selector(form).SwitchNavigationControlToIButton();
                var tree = Find<TreeView>(form, "navigationTreeView");
                // Only the second level is searched, because the GPRS page's node is a child of a
                // top-level node.
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>())
                    .Single(n => ((ConfigControlDescription)n.Tag).ControlType == typeof(GprsUserControl));
                var gprsPage = ConfigControlManager.Instance[typeof(GprsUserControl)];
                // Refresh paints the page immediately, which rebuilds its recipient lists before
                // the edits below.
                gprsPage.Refresh();
                // Index 1 turns context activation on before the APN is typed.
                Find<ComboBox>(gprsPage, "gprsContextActivationComboBox").SelectedIndex = 1;
                Find<TextBox>(gprsPage, "apnTextBox").Text = "test.apn";
                form.SaveProfileFile(_path);

                var saved = new Profile();
                saved.ReadXml(_path);
                // The APN lands in profile 1's row, the profile current after the file was opened.
                Assert.Equal("test.apn", saved.GPRS.Select("ProfileNumber=1")[0]["Apn"]);
            });
        }
    }
}
