/*
 * Exercises the settings pages inside a ProfileSelector hosted on a shared form. FourProfiles
 * parses canned device replies for profiles 1-4 plus the global parameters into one Profile, and
 * OnUi binds a fresh copy of it to the selector and selects profile 2 before each test body runs.
 * Pages are reached through the navigation tree by ShowPage and controls by name through Find.
 * Values are then checked in the Profile's tables by Cell, filtered on ProfileNumber. Every step
 * goes through UiThread.Invoke, so the window fixture, the pages and the tests share one message
 * loop, and WithDialogs answers modal dialogs from a timer on that same loop.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Configuration;
using FM5XXXConfigurator.Configuration.ControlsEx;
using FM5XXXConfigurator.Configuration.Simple;
using FM5XXXConfigurator.Protocol.Parsing;
using Xunit;

namespace FM5XXXConfigurator.Tests
{
    // The settings pages, driven as the main window drives them: one ProfileSelector named
    // mainProfileSelector on a form, all on one UI thread (the pages are shared singletons).
    public class ConfigurationTests : IClassFixture<ConfigurationTests.Window>
    {
        /// <summary>
        /// Joins count copies of item with commas, so Rep("0", 3) gives "0,0,0" and Rep("", 10)
        /// gives nine commas between ten empty fields.
        /// </summary>
        private static string Rep(string item, int count) => string.Join(",", Enumerable.Repeat(item, count));

        // One device reply per profile, with every feature that takes record bytes switched off.
        private static string[] ProfileReply(int n) => new[]
        {
            "P:Start_Profile:" + n + "\r",
            "P:SSystem:1,60,0,0,0,0,1,30000,14000,0\r",
            "P:SDataAcquisition:30,5,10,2,60,127," + Rep("0", 19) + "\r",
            "P:SGeofence:1000," + Rep("0,0,2,0.000000,0.000000,0.000000,0.000000", 20) + "\r",
            "P:SGsm:300,0\r",
            "P:SGprs:1,,internet,user,pass,example.org,12050,0,100,1,10,0\r",
            "P:SSms:1,login,pass\r",
            "P:SSecurnum:" + Rep("", 10) + "\r",
            "P:SSMSWTime:127," + Rep("0", 19) + "\r",
            "P:SOperator:" + Rep("0", 50) + ",360000\r",
            "P:STrip:0,5,60,1,0\r",
            "P:SAutogeofence:0,0,60,1,2,100,0,0\r",
            "P:SScenarios:0,90,22,25,21,8,8,8,1,1,1,0,0,0\r",
            "P:SIbuttons:" + Rep("0000000000000000", 50) + "\r",
            "P:IO:" + Rep("0,0,10,0,3,10", 37) + "\r",
            "P:CAN:250,0," + Rep("0,0,0,0", 10) + "\r",
            "P:FMS:250,0," + Rep("0,0,0,0", 53) + "\r",
            "P:Version:1.00\r"
        };

        /// <summary>
        /// Fed whole to GetGlobalParametersResponse; entries end in \r or \r\n, and the closing
        /// \r\r leaves an empty line after the last entry.
        /// </summary>
        private const string GlobalReply = "S:PrChOnEvent:0\rS:Voice:5,5\rS:Call:,0,1,3\rS:Ain:0,0\rS:StatNav:0\rS:Records:0,30\rS:GNSS:0\rS:Axl:10,3\r"
            + "S:COM1:115200,0\r\nS:COM2:9600,0,0,10,0,0,0\r\nS:Odometer:0,0\r\nS:Garmin:0,0,0,,,,\r\nS:NetworkPing:0\r\nS:LLS_Mode:0\r\nS:BackupProfileMode:0\r\n"
            + "S:TSensor:0000000000000000,0000000000000000,0000000000000000\rS:DismissTS:0\r\r";

        // Profiles 1-4 and the global parameters, parsed and merged as GpsSerialPort.ReadConfiguration does.
        internal static Profile FourProfiles()
        {
            // Accumulates the four parsed profiles; each pass of the loop fills a separate Profile
            // and merges it in.
            var profile = new Profile();
            for (var n = 1; n <= 4; n++)
            {
                // A new builder for each profile takes the concatenated reply lines and hands back
                // responses in order while HasProfileResponse holds.
                var builder = new ProfileResponseBuilder();
                Assert.True(builder.TryBuild(string.Concat(ProfileReply(n))));
                var responses = new Dictionary<short, Protocol.IResponsePacket>();
                // Keys start at 1 and follow the order the builder returns the responses, so the
                // dictionary keeps the reply order.
                short id = 0;
                while (builder.HasProfileResponse)
                    responses.Add(++id, builder.GetProfileResponse());
                var received = new Profile();
                // Fill must both return true and report parsed; n tells it which profile number
                // the filled rows belong to.
                Assert.True(new ProfileParseInvoker().Fill(responses, received, n, out var parsed, out _) && parsed);
                // With MissingSchemaAction.Ignore, Merge drops any table or column the target
                // lacks, and preserveChanges false lets the incoming values overwrite.
                profile.Merge(received, false, MissingSchemaAction.Ignore);
            }
            profile.Merge(new GetGlobalParametersResponse(GlobalReply).Profile, false, MissingSchemaAction.Ignore);
            // Commits every merged row to Unchanged, so the only pending changes are the ones the
            // pages make later.
            profile.AcceptChanges();
            // Every caller relies on all four profiles being present, so the set is checked once
            // here.
            Assert.True(profile.HasFourProfileData);
            return profile;
        }

        // A window holding the ProfileSelector, shared by the tests of this class.
        public sealed class Window : IDisposable
        {
            public Window()
            {
                // Creating the form and selector on the UI thread gives them handles on the same
                // thread as the shared pages.
                UiThread.Invoke(() =>
                {
                    Selector = new ProfileSelector { Name = "mainProfileSelector", Dock = DockStyle.Fill };
                    Form = new Form { ClientSize = new System.Drawing.Size(1000, 700) };
                    Form.Controls.Add(Selector);
                    // The form is shown so the selector and its children get handles and react to
                    // clicks and node selection.
                    Form.Show();
                });
            }

            public Form Form { get; private set; }

            public ProfileSelector Selector { get; private set; }

            public void Dispose()
            {
                // The page shown is a shared singleton: it is taken out so closing does not dispose it.
                UiThread.Invoke(() =>
                {
                    // With searchAllChildren false only the selector's direct children are
                    // searched, and exactly one contentPanel must be among them.
                    Selector.Controls.Find("contentPanel", false).Single().Controls.Clear();
                    Form.Close();
                });
            }
        }

        /// <summary>
        /// The same Window instance serves every test of the class, supplied by the xUnit class
        /// fixture.
        /// </summary>
        private readonly Window _ui;

        public ConfigurationTests(Window ui)
        {
            _ui = ui;
        }

        // Runs the test body on the UI thread with a fresh four-profile set, profile 2 selected.
        private void OnUi(Action<ProfileSelector, Profile> body)
        {
            // The profile set is rebuilt on every call, so edits from an earlier test never carry
            // over even though the selector is reused.
            UiThread.Invoke(() =>
            {
                var profile = FourProfiles();
                _ui.Selector.SetProfile(profile);
                // Selecting profile 2 leaves profile 1 as the untouched row that the tests compare
                // against.
                ProfileButton(_ui.Selector, ProfileType.Profile2).PerformClick();
                body(_ui.Selector, profile);
            });
        }

        /// <summary>
        /// Expects one ToolStrip among the selector's direct children and exactly one button per
        /// ProfileType; Single throws otherwise.
        /// </summary>
        private static ProfileToolStripButton ProfileButton(ProfileSelector selector, ProfileType type) =>
            selector.Controls.OfType<ToolStrip>().Single().Items.OfType<ProfileToolStripButton>().Single(b => b.ProfileNumber == type);

        private static Control ShowPage(ProfileSelector selector, Type pageType)
        {
            // Called first so the tree navigation is in place before the TreeView is looked up
            // among the selector's children.
            selector.SwitchNavigationControlToIButton();
            var tree = selector.Controls.OfType<TreeView>().Single();
            // Selecting the node whose ConfigControlDescription names pageType is what brings that
            // page in; every node's Tag must be a ConfigControlDescription, or the cast throws.
            tree.SelectedNode = Nodes(tree.Nodes).Single(x => ((ConfigControlDescription)x.Tag).ControlType == pageType);
            // The manager keeps one instance per page type, which is the instance the tree
            // selection just placed.
            var page = ConfigControlManager.Instance[pageType];
            // Confirms the shared page now sits one container below this selector, not in some
            // other window.
            Assert.Same(selector, page.Parent.Parent);
            return page;
        }

        /// <summary>
        /// Flattens the tree depth-first, putting each node before its children, at any depth.
        /// </summary>
        private static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes) =>
            nodes.Cast<TreeNode>().SelectMany(x => new[] { x }.Concat(Nodes(x.Nodes)));

        /// <summary>
        /// Searches all descendants by name; the name must be unique under parent, or Single
        /// throws.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        // Runs the action while a timer hands each dialog it opens to onDialog (which must close it).
        private static void WithDialogs(Action<Form> onDialog, Action action)
        {
            // A Windows Forms timer ticks on the UI thread and keeps ticking inside the message
            // loop that a modal dialog runs, which is how it reaches dialogs opened by action.
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList copies the open forms first, because onDialog closes them and that
                    // changes Application.OpenForms while it would be enumerated.
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                        onDialog(dialog);
                };
                timer.Start();
                // The timer is stopped and disposed when the using block ends, after action has
                // returned.
                action();
            }
        }

        /// <summary>
        /// Returns the column of the first row for the given profile that also matches the optional
        /// filter; with no match the [0] index throws. For example, profile 2 with "IOId=0" selects
        /// on "ProfileNumber=2 and IOId=0".
        /// </summary>
        private static object Cell(DataTable table, int profileNumber, string column, string filter = null) =>
            table.Select("ProfileNumber=" + profileNumber + (filter == null ? "" : " and " + filter))[0][column];

        // One a page: an edit in the page's control lands in profile 2's row, not in profile 1's.
        [Theory]
        [InlineData(typeof(SystemUserControl), "sleepTimeoutNumericUpDown", "123", "System", "SleepTmo", null)]
        [InlineData(typeof(GprsUserControl), "apnTextBox", "apn2", "GPRS", "Apn", null)]
        [InlineData(typeof(SmsUserControl), "smsLoginTextBox", "abc", "Sms", "SmsLogin", null)]
        [InlineData(typeof(DamUserControl), "minPeriodNumericUpDown", "45", "sModes", "MinPeriod", null)]
        [InlineData(typeof(Configuration.FeaturesControls.ScenarioUserControl), "maxSpeedNumericUpDown", "120", "Scenarios", "MaxAllowedSpeed", null)]
        [InlineData(typeof(Configuration.FeaturesControls.TripUserControl), "timeoutNumericUpDown", "300", "Trip", "Timeout", null)]
        [InlineData(typeof(GeofenceUserControl), "frameBorderSizeNumericUpDown", "500", "Geofencing", "FrameBorderSize", null)]
        [InlineData(typeof(IOUserControl), "avgNumericUpDown", "77", "IO", "AvgCounter", "IOId=0")]
        public void PageEditLandsInTheCurrentProfile(Type pageType, string controlName, string text, string table, string column, string filter)
        {
            OnUi((selector, profile) =>
            {
                // Profile 1's value is read first so the last assertion can show the edit did not
                // spread to it.
                var before = Cell(profile.Tables[table], 1, column, filter);
                Find<Control>(ShowPage(selector, pageType), controlName).Text = text;
                // CommitData pushes the control's text into the bound row before the table is
                // read.
                selector.CommitData();
                // Compared as strings because numeric columns hold numbers while the input is
                // text.
                Assert.Equal(text, Convert.ToString(Cell(profile.Tables[table], 2, column, filter)));
                Assert.Equal(before, Cell(profile.Tables[table], 1, column, filter));
            });
        }

        [Fact]
        public void GridPagesEditTheCurrentProfilesRows()
        {
            OnUi((selector, profile) =>
            {
                var operators = Find<DataGridView>(ShowPage(selector, typeof(OperatorListUserControl)), "operatorsNumberedDataGridView");
                // Grid row 3 is the row with OperatorId=3, as the assertions below read it.
                operators.Rows[3].Cells[0].Value = "24601";
                var iButtons = Find<DataGridView>(ShowPage(selector, typeof(IButtonListUserControl)), "iButtonListNumberedDataGridView");
                iButtons.Rows[1].Cells[0].Value = "0123456789ABCDEF";
                selector.CommitData();

                Assert.Equal("24601", Cell(profile.OperatorsList, 2, "Code", "OperatorId=3"));
                // Profile 1 keeps the 0 from its canned SOperator reply.
                Assert.Equal("0", Cell(profile.OperatorsList, 1, "Code", "OperatorId=3"));
                Assert.Equal("0123456789ABCDEF", Cell(profile.IButtonList, 2, "IButtonId", "IButtonListId=1"));
                // Profile 1 keeps the sixteen zeros from its canned SIbuttons reply.
                Assert.Equal("0000000000000000", Cell(profile.IButtonList, 1, "IButtonId", "IButtonListId=1"));
            });
        }

        [Fact]
        public void WeekTimeDialogsWriteTheCurrentProfilesRow()
        {
            OnUi((selector, profile) =>
            {
                // Monday off and 00:10-00:20 on: value 1 drops bit 0, value 2 gains bit 1.
                Action<Form> edit = dialog =>
                {
                    var form = (WeekTimeForm)dialog;
                    form.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<CheckBox>()).First().Checked = false;
                    form.Controls.OfType<CheckedListBox>().Single().SetItemChecked(1, true);
                    form.AcceptButton.PerformClick();
                };
                // The SMS page and the data acquisition page each open a WeekTimeForm, and the
                // same edit is applied to both.
                WithDialogs(edit, () => Find<Button>(ShowPage(selector, typeof(SmsUserControl)), "smsWeekTimeButton").PerformClick());
                WithDialogs(edit, () => Find<Button>(ShowPage(selector, typeof(DamUserControl)), "onMovingSWTButton").PerformClick());

                // Worked from the canned "127" followed by zeros: 127 without bit 0 is 126, and 0
                // with bit 1 is 2.
                var expected = "126,2," + Rep("0", 18);
                // Row 1 is profile 2 because the profiles were merged in the order 1 to 4.
                Assert.Equal(expected, profile.SSMSWTime.Rows[1]["WeekTime"]);
                // Profile 1's row still holds the canned value.
                Assert.Equal("127," + Rep("0", 19), profile.SSMSWTime.Rows[0]["WeekTime"]);
                Assert.Equal(expected, profile.sModes.Rows[1]["SmsWeekTime"]);
            });
        }

        [Fact]
        public void GlobalParametersAndSimpleViewEditTheirRows()
        {
            OnUi((selector, profile) =>
            {
                // The global parameters page is the selector's GlobalParametersControl, not a page
                // from the tree.
                ProfileButton(selector, ProfileType.GlobalParameters).PerformClick();
                Find<TextBox>(selector.GlobalParametersControl, "callNumberTextBox").Text = "+37060000001";
                Assert.Same(selector.GlobalParametersControl, selector.Controls.Find("contentPanel", false).Single().Controls[0]);
                // Switching to profile 3 leaves the global page and makes profile 3 the one the
                // simple view edits below.
                ProfileButton(selector, ProfileType.Profile3).PerformClick();

                // The simple view bound by the manager (the first one built) shows only until its
                // window opens the tree, so it is hosted here for the edit.
                var simple = (SimpleCfgControl)typeof(ConfigControlManager).GetField("_simpleCfgControl",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ConfigControlManager.Instance);
                // The current parent is kept so the control can be put back before the temporary
                // form is disposed, since disposing a form also disposes the controls it still
                // contains.
                var parent = simple.Parent;
                using (var form = new Form())
                {
                    form.Controls.Add(simple);
                    Find<TextBox>(simple, "apnTextBox").Text = "simple";
                    selector.CommitData();
                    // Restored inside the using block, before the form disposes its child
                    // controls.
                    simple.Parent = parent;
                }

                // The global parameter row is found by the numeric CallNumber id, written as a
                // string.
                Assert.Equal("+37060000001", profile.GlobalParameters.FindById(((int)Common.GlobalType.CallNumber).ToString()).Value);
                Assert.Equal("simple", Cell(profile.GPRS, 3, "Apn"));
                // Profile 2 keeps "internet" from its canned SGprs reply.
                Assert.Equal("internet", Cell(profile.GPRS, 2, "Apn"));
            });
        }

        // Typing a new high voltage passes through values below the low one ("2" of "20000").
        [Fact]
        public void TypingAHighVoltageKeepsTheLowOne()
        {
            OnUi((selector, profile) =>
            {
                // The canned SSystem reply sets the high level to 30000 and the low level to
                // 14000.
                var high = Find<NumericUpDown>(ShowPage(selector, typeof(SystemUserControl)), "highVoltageLevelNumericUpDown");
                // The intermediate "2" is below the low level of 14000, so this checks that the
                // low value survives a high value briefly lower than itself.
                high.Text = "2";
                high.Text = "20000";
                selector.CommitData();
                Assert.Equal(20000, Convert.ToInt32(Cell(profile.Tables["System"], 2, "HighVoltageLevel")));
                // The low level must still be 14000 after the high level passed through 2.
                Assert.Equal(14000, Convert.ToInt32(Cell(profile.Tables["System"], 2, "LowVoltageLevel")));
            });
        }

        // The page shown for the first time with three stored temperature sensor IDs keeps all three.
        [Fact]
        public void GlobalParametersPageKeepsTheStoredSensorIds()
        {
            // Runs straight on the UI thread without OnUi or the selector, because it builds its
            // own page instance.
            UiThread.Invoke(() =>
            {
                var profile = FourProfiles();
                var ids = new[] { "1000000000000001", "2000000000000002", "3000000000000003" };
                // The three Tsensor rows are looked up by their numeric ids, and their values are
                // overwritten before any page binds to them.
                var cells = new[] { Common.GlobalType.Tsensor_1, Common.GlobalType.Tsensor_2, Common.GlobalType.Tsensor_3 }.Select(t => profile.GlobalParameters.FindById(((int)t).ToString())).ToArray();
                for (var i = 0; i < 3; i++)
                    cells[i].Value = ids[i];
                using (var form = new Form())
                {
                    // A new page rather than the manager's shared one, so disposing it with the
                    // form at the end of the using block touches no shared page.
                    var page = new GlobalParametersUserControl { Profile = profile };
                    form.Controls.Add(page);
                    // Bindings are made while the page is on a form for the first time; the rows
                    // must still hold the ids afterwards.
                    page.SetDataBindings();
                }
                Assert.Equal(ids, cells.Select(c => c.Value));
            });
        }

        // Enabling an I/O element, a scenario, the trip or auto geofencing takes record bytes.
        [Theory]
        [InlineData(typeof(IOUserControl), "enableComboBox", 2)]
        [InlineData(typeof(Configuration.FeaturesControls.ScenarioUserControl), "ecoDrivingComboBox", 4)]
        [InlineData(typeof(Configuration.FeaturesControls.TripUserControl), "enableComboBox", 2)]
        [InlineData(typeof(GeofenceUserControl), "autoGeofencingActivateComboBox", 2)]
        public void EnablingAFeatureTakesBytes(Type pageType, string comboName, int bytes)
        {
            OnUi((selector, profile) =>
            {
                // Free record bytes of the current profile before the change.
                var available = BytesAvailable.Instance.Calculate();
                // Index 1 switches the feature on. Every such feature is off in the canned
                // replies, so the drop equals that feature's own cost, for example 4 for eco
                // driving.
                Find<ComboBox>(ShowPage(selector, pageType), comboName).SelectedIndex = 1;
                // For IO the cost is 2, so a count of N must become N - 2.
                Assert.Equal(available - bytes, BytesAvailable.Instance.Calculate());
            });
        }

        // With less than two bytes left, a page warns and switches the element back off.
        [Theory]
        [InlineData(typeof(IOUserControl), "enableComboBox", "IO", "Enable", "IOId=0")]
        [InlineData(typeof(Configuration.FeaturesControls.TripUserControl), "enableComboBox", "Trip", "Enable", null)]
        [InlineData(typeof(GeofenceUserControl), "autoGeofencingActivateComboBox", "AutoGeofencing", "Active", null)]
        public void APageRefusesAnElementWhenNoBytesAreLeft(Type pageType, string comboName, string table, string column, string filter)
        {
            OnUi((selector, profile) =>
            {
                // Auto CAN parameters take the record until the next would not fit.
                foreach (var row in profile.FMS.Select("ProfileNumber=2", "FMSId"))
                {
                    row["SendData"] = 1;
                    if (BytesAvailable.Instance.Calculate() < 0)
                        row["SendData"] = 0;
                }
                // Zero or one byte left is fewer than the 2 that each of these elements needs.
                Assert.InRange(BytesAvailable.Instance.Calculate(), 0, 1);

                var combo = Find<ComboBox>(ShowPage(selector, pageType), comboName);
                var warnings = 0;
                // Changing the combo opens a warning dialog; the handler counts it and closes it
                // so the SelectedIndex assignment can return.
                WithDialogs(dialog => { warnings++; dialog.Close(); }, () => combo.SelectedIndex = 1);

                Assert.Equal(1, warnings);
                // The page switched the combo back to off, and the row holds 0.
                Assert.Equal(0, combo.SelectedIndex);
                Assert.Equal(0, Convert.ToInt32(Cell(profile.Tables[table], 2, column, filter)));
            });
        }
    }

    // One UI thread for the whole test run. The settings pages are process-wide singletons whose
    // handles belong to the thread that first built them, so every window that hosts them must
    // live on this thread, which runs until the process ends.
    public static class UiThread
    {
        /// <summary>
        /// Created on first use and kept for the rest of the process; Lazy's default mode starts
        /// only one thread even when first called from several threads.
        /// </summary>
        private static readonly Lazy<Control> Marshaller = new Lazy<Control>(() =>
        {
            Control marshaller = null;
            // Blocks the caller until the marshalling control exists, so BeginInvoke is never
            // called on a control without a handle.
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                marshaller = new Control();
                // CreateControl makes the handle now, on this thread, which ties every later
                // BeginInvoke to this thread.
                marshaller.CreateControl();
                ready.Set();
                // Pumps messages on this thread with no main form until Application.ExitThread is
                // called.
                Application.Run();
            }) { IsBackground = true };
            // Windows Forms controls need a single-threaded apartment; IsBackground keeps the
            // thread from holding the process open.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            // Ended before the runner unloads the tests, which would abort it in the middle of a paint.
            AppDomain.CurrentDomain.DomainUnload += (s, e) => marshaller.Invoke(new MethodInvoker(Application.ExitThread));
            return marshaller;
        });

        // A window stuck in a message box fails the test instead of hanging it.
        public static void Invoke(Action action)
        {
            Exception failure = null;
            // BeginInvoke queues the action on the UI thread, and exceptions are caught there so
            // they can be rethrown on the test thread.
            var call = Marshaller.Value.BeginInvoke(new MethodInvoker(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    failure = e;
                }
            }));
            // Fails the test after 30 seconds without completion; the action itself stays queued
            // or running.
            Assert.True(call.AsyncWaitHandle.WaitOne(30000), "the window does not answer");
            // Rethrown wrapped, with the original as the inner exception and its message kept.
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }
    }
}
