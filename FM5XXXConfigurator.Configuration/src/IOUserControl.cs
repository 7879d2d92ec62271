/*
 * Builds a panel for editing the per-profile I/O element settings: whether each element is
 * enabled, its priority, high and low levels, which event it generates and its averaging constant.
 * SetDataBindings rebuilds the element list for one profile and binds the editors to that
 * profile's rows of _profile.IO through _bindingSource. Choosing an element in ioPropertyComboBox
 * moves _bindingSource to that element's row, so every bound editor then shows and writes that
 * row. Editor handlers check the entered values, show errors, rewrite the element's list caption
 * and refresh the remaining byte count.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Configuration.Extensions;
using FM5XXXConfigurator.Configuration.Properties;

namespace FM5XXXConfigurator.Configuration
{
    public partial class IOUserControl : ConfigurationPanelUserControl, IConfigurationControl
    {
        /// <summary>
        /// Fixed table of I/O elements, kept in Id order from 0 to 36. Other code uses
        /// ioPropertyComboBox.SelectedIndex both as an index into this collection and as an IOId,
        /// so each element's Id must equal its position.
        /// </summary>
        public static readonly IOElementCollection IoElementCollection = new IOElementCollection
                                                                   {
                                                                           new IOElement(0, Resources.IO_DIN1, 2),
                                                                           new IOElement(1, Resources.IO_DIN2, 2),
                                                                           new IOElement(2, Resources.IO_DIN3, 2),
                                                                           new IOElement(3, Resources.IO_DIN4, 2),
                                                                           new IOElement(4, Resources.IO_AIN1, 3),
                                                                           new IOElement(5, Resources.IO_AIN2, 3),
                                                                           new IOElement(6, Resources.IO_AIN3, 3),
                                                                           new IOElement(7, Resources.IO_AIN4, 3),
                                                                           new IOElement(8, Resources.IO_Profile, 2),
                                                                           new IOElement(9, Resources.IO_BatteryVoltage, 3),
                                                                           new IOElement(10, Resources.IO_BatteryCurrent, 3),
                                                                           new IOElement(11, Resources.IO_FuelLevelMeter1, 3),
                                                                           new IOElement(12, Resources.IO_FuelTemperature1, 2),
                                                                           new IOElement(13, Resources.IO_FuelLevelMeter2, 3),
                                                                           new IOElement(14, Resources.IO_FuelTemperature2, 2),
                                                                           new IOElement(15, Resources.IO_GPS_PDOP, 3),
                                                                           new IOElement(16, Resources.IO_GPS_HDOP, 3),
                                                                           new IOElement(17, Resources.IO_ExternalVoltage, 3),
                                                                           new IOElement(18, Resources.IO_GNSS_Status, 2),
                                                                           new IOElement(19, Resources.IO_MovementSensor, 2),
                                                                           new IOElement(20, Resources.IO_OdometerValue, 5),
                                                                           new IOElement(21, Resources.IO_GSM_Operator, 5),
                                                                           new IOElement(22, Resources.IO_Speed, 3),
                                                                           new IOElement(23, Resources.IO_iButton_ID, 9),
                                                                           new IOElement(24, Resources.IO_GSM_Signal, 2),
                                                                           new IOElement(25, Resources.IO_DeepSleep, 2),
                                                                           new IOElement(26, Resources.IO_Cell_ID, 3),
                                                                           new IOElement(27, Resources.IO_AreaCode, 3),
                                                                           new IOElement(28, Resources.IO_PCB_Temperature, 5),
                                                                           new IOElement(29, Resources.IO_DallasTemperature1, 5),
                                                                           new IOElement(30, Resources.IO_DallasTemperature2, 5),
                                                                           new IOElement(31, Resources.IO_DallasTemperature3, 5),
                                                                           new IOElement(32, Resources.IO_FuelCounter, 5),
                                                                           new IOElement(33, Resources.IO_RFID_ID, 9),
                                                                           new IOElement(34, Resources.IO_Reserved, 0),
                                                                           new IOElement(35, Resources.IO_Reserved, 0),
                                                                           new IOElement(36, Resources.IO_Reserved, 0)
                                                                   };

        /// <summary>
        /// Display text paired with the byte stored in the Priority column; the bytes skip 3.
        /// CheckPriorityAndOperands treats 4 to 7 as the SW2x priorities.
        /// </summary>
        private static readonly KeyValuePair<string, byte>[] IoPropertyPriority = new[]
                                                                                        {
                                                                                                new KeyValuePair<string, byte>(Resources.Priority_Low, 0),
                                                                                                new KeyValuePair<string, byte>(Resources.Priority_High, 1),
                                                                                                new KeyValuePair<string, byte>(Resources.Priority_Panic, 2),
                                                                                                new KeyValuePair<string, byte>(Resources.Priority_SW21, 4),
                                                                                                new KeyValuePair<string, byte>(Resources.Priority_SW22, 5),
                                                                                                new KeyValuePair<string, byte>(Resources.Priority_SW23, 6),
                                                                                                new KeyValuePair<string, byte>(Resources.Priority_SW24, 7)
                                                                                        };
        /// <summary>
        /// Reduced priority list used only for list index 25 (the DeepSleep element); it leaves out
        /// High and Panic.
        /// </summary>
        private static readonly KeyValuePair<string, byte>[] IoPropertyPriorityDeepSleep = new[]{
                                                                                                new KeyValuePair<string, byte>(Resources.Priority_Low, 0),
                                                                                                new KeyValuePair<string, byte>(Resources.Priority_SW21, 4),
                                                                                                new KeyValuePair<string, byte>(Resources.Priority_SW22, 5),
                                                                                                new KeyValuePair<string, byte>(Resources.Priority_SW23, 6),
                                                                                                new KeyValuePair<string, byte>(Resources.Priority_SW24, 7)
                                                                                        };
        /// <summary>
        /// Choices for the GenerateEvent column; CheckPriorityAndOperands checks for byte 2
        /// (EventOnBoth).
        /// </summary>
        private static readonly KeyValuePair<string, byte>[] IoPropertyEvents = new[]
                                                                                {
                                                                                    new KeyValuePair<string, byte>(Resources.EventOnExit, 0),
                                                                                    new KeyValuePair<string, byte>(Resources.EventOnEntrance, 1),
                                                                                    new KeyValuePair<string, byte>(Resources.EventOnBoth, 2),
                                                                                    new KeyValuePair<string, byte>(Resources.Monitoring, 3),
                                                                                    new KeyValuePair<string, byte>(Resources.Hysteresis, 4),
                                                                                    new KeyValuePair<string, byte>(Resources.OnChange, 5)
                                                                                };
        /// <summary>
        /// Only Disabled and Enabled are listed, even though the Enable column can hold other
        /// IOStatus values; the Format handler in SetDataBindings maps those values onto Enabled
        /// for display.
        /// </summary>
        private readonly KeyValuePair<string, byte>[] _ioPropertyStatus
            = {
                  new KeyValuePair<string, byte>(Resources.Disabled, (byte)IOStatus.Disabled),
                  new KeyValuePair<string, byte>(Resources.Enabled, (byte)IOStatus.Enabled)
              };

        /// <summary>
        /// Filtered to the current profile's rows of _profile.IO; its Position selects the row that
        /// all editors are bound to. It stays null until SetDataBindings runs, and several handlers
        /// skip their data work while it is null.
        /// </summary>
        private BindingSource _bindingSource;
        /// <summary>
        /// Positioned on the current profile's row of _profile._Profile; EndEdit commits it
        /// together with _bindingSource.
        /// </summary>
        private BindingSource _baudrateBindingSource;

        /// <summary>
        /// Profile number last passed to SetDataBindings; CANUsed uses it to pick a profile's row
        /// by position.
        /// </summary>
        private int _curProfileNumber = 1;
        /// <summary>
        /// Enable selection saved just before switching elements, so
        /// enableComboBox_SelectedIndexChanged can restore it when CANUsed refuses a change.
        /// </summary>
        private int _enableCbIndex;
        /// <summary>
        /// Set once the not-enough-space warning has been shown, so it appears once per overflow
        /// instead of on every recalculation.
        /// </summary>
        private bool _warningShows;

        public IOUserControl()
        {
            // Creates the designer controls; everything after this configures them.
            InitializeComponent();

            // I/O ComboBox

            foreach (IOElement element in IoElementCollection)
            {
                // Before any profile is bound, captions show only "Id : Type"; SetDataBindings
                // later rebuilds them from each element's Enable value.
                ioPropertyComboBox.Items.Add(string.Format("{0} : {1}", element.Id, element.Type));
            }

            // Raises ioPropertyComboBox_SelectedIndexChanged while _bindingSource is still null,
            // so it only records the enable index and sets the priority list.
            ioPropertyComboBox.SelectedIndex = 0;
            // Lets the drop-down show all 37 elements without scrolling.
            ioPropertyComboBox.MaxDropDownItems = IoElementCollection.Count;

            // Enable ComboBox
            enableComboBox.Initialize(_ioPropertyStatus);

            //Priority ComboBox
            priorityComboBox.Initialize(IoPropertyPriority);

            // High level NumericUpDown
            highLevelNumericUpDown.Minimum = -Int32.MaxValue;
            // Replaces the designer limit of 99999 with the symmetric range -2147483647 to
            // 2147483647.
            highLevelNumericUpDown.Maximum = Int32.MaxValue;
            // The high and low editors share one TextChanged handler, which checks both values
            // whichever one changed.
            highLevelNumericUpDown.TextChanged += levelNumericUpDown_TextChanged;

            // Low level NumericUpDown
            lowLevelNumericUpDown.Minimum = -Int32.MaxValue;
            lowLevelNumericUpDown.Maximum = Int32.MaxValue;
            // Same wide range as the high level; the Enter and Leave handlers narrow it later.
            lowLevelNumericUpDown.TextChanged += levelNumericUpDown_TextChanged;

            // Averaging constant NumericUpDown
            avgNumericUpDown.Minimum = 1;
            // Averaging constant is limited to 1..65535; numericUpDown_TextChanged clamps typed
            // text into this range.
            avgNumericUpDown.Maximum = 65535;
            // Uses the clamping handler, not the level handler, because the averaging constant has
            // no paired value to compare against.
            avgNumericUpDown.TextChanged += numericUpDown_TextChanged;

            // Events ComboBox
            eventsComboBox.Initialize(IoPropertyEvents);

            // Sets the parameter panel's enabled state from the initial enable selection; the cast
            // in CheckEnabled needs SelectedValue to be a byte here.
            CheckEnabled();
        }

        /// <summary>
        /// Commits pending editor changes from both binding sources into their data rows, after the
        /// base class commits its own.
        /// </summary>
        public override void EndEdit()
        {
            // Runs the base class's commit first.
            base.EndEdit();
            // Both binding sources are null until SetDataBindings has run at least once.
            if (_bindingSource != null)
            {
                _bindingSource.EndEdit();
            }
            if (_baudrateBindingSource != null)
            {
                _baudrateBindingSource.EndEdit();
            }
        }

        /// <summary>
        /// Binds the panel to one profile: rebuilds the element captions, creates the filtered
        /// binding source, then adds a binding for each editor. ClearDataBindings must have removed
        /// earlier bindings first, because adding a second binding to the same control property
        /// throws.
        /// </summary>
        protected override void SetDataBindings(int profileNumber)
        {
            // Saved before the base call so CANUsed can use it later.
            _curProfileNumber = profileNumber;
            // The base class runs first; _profile and CurrentProfileNumber used below are read
            // after it.
            base.SetDataBindings(profileNumber);

            // Clearing also drops the selection; it is restored to 0 after the binding source
            // exists.
            ioPropertyComboBox.Items.Clear();
            // I/O ComboBox
            foreach (IOElement element in IoElementCollection)
            {
                // Get IO properties for profiles
                var row = _profile.IO.Select("IOId = " + element.Id + " and ProfileNumber = " + CurrentProfileNumber)[0];
                // Converts the stored Enable byte to IOStatus. The Select above takes [0], so
                // every element needs at least one row for this profile, or indexing the empty
                // result throws.
                var io = (IOStatus)Enum.ToObject(typeof(IOStatus), row["Enable"]);

                switch (io)
                {
                    // Caption for a disabled element, for example "3 : " followed by the DIN4 type
                    // text.
                    case IOStatus.Disabled:
                        ioPropertyComboBox.Items.Add(string.Format("{0} : {1}", element.Id, element.Type));
                        break;
                    case IOStatus.Enabled:
                        // Caption for an enabled element, with the Enabled text in brackets before
                        // the type.
                        ioPropertyComboBox.Items.Add(string.Format("{0} : ({1}) {2}", element.Id, Resources.Enabled,
                                                                   element.Type));
                        break;
                    default:
                        // Any other status value N takes its caption from the resource named
                        // "IOEnableValue_N" and shows the element type as the default; for
                        // example, status 2 looks up "IOEnableValue_2".
                        ioPropertyComboBox.Items.Add(string.Format("{0} : {2} (default {1})", IoElementCollection[element.Id].Id,
                                                            IoElementCollection[element.Id].Type,
                                                            Resources.ResourceManager.GetString(string.Format("IOEnableValue_{0}", (int)io))));
                        break;
                }

            }

            // Recalculates the space left now that this profile's enable values are known.
            ShowBytesAvailable();

            // Only this profile's rows pass the filter, so _bindingSource.Find by IOId returns at
            // most one row for each element.
            _bindingSource = new BindingSource(_profile.IO, string.Empty)
            {
                Filter = string.Format("ProfileNumber = {0}", CurrentProfileNumber)
            };
            // Raises ioPropertyComboBox_SelectedIndexChanged with the new binding source, moving
            // Position to element 0's row before the bindings are added.
            ioPropertyComboBox.SelectedIndex = 0;

            // Two-way binding of the enable selection to the Enable column; OnPropertyChanged
            // writes each change to the row right away instead of on validation.
            var binding = enableComboBox.DataBindings.Add("SelectedValue", _bindingSource, "Enable");
            binding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            // Shows every stored status at or above Enabled as Enabled, because the combo only
            // lists Disabled and Enabled; for example, a stored 3 displays as Enabled.
            binding.Format += (sender, e) =>
            {
                var val = Convert.ToByte(e.Value);
                e.Value = val >= (byte)IOStatus.Enabled
                              ? (byte)IOStatus.Enabled
                              : (byte)IOStatus.Disabled;
            };

            // Priority binding; DataBindings[0] on the next line assumes this is the control's
            // only binding, which ClearDataBindings ensures.
            priorityComboBox.DataBindings.Add("SelectedValue", _bindingSource, "Priority");
            priorityComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // The levels bind to Text instead of Value, so typed text reaches the row as it
            // changes and the TextChanged checks see the same text.
            SetBindingHandlers(highLevelNumericUpDown.DataBindings.Add("Text", _bindingSource, "HighLevel", false,
                                                                        DataSourceUpdateMode.OnPropertyChanged));
            SetBindingHandlers(lowLevelNumericUpDown.DataBindings.Add("Text", _bindingSource, "LowLevel", false,
                                                                       DataSourceUpdateMode.OnPropertyChanged));

            // Event-type binding; again DataBindings[0] relies on the collection being emptied by
            // ClearDataBindings.
            eventsComboBox.DataBindings.Add("SelectedValue", _bindingSource, "GenerateEvent");
            eventsComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // Rows of _Profile are expected in profile order, so profile 1 is position 0.
            _baudrateBindingSource = new BindingSource(_profile._Profile, string.Empty)
            {
                Position = profileNumber - 1
            };

            // The averaging constant is bound to the per-IO source, so each element has its own
            // AvgCounter.
            SetBindingHandlers(avgNumericUpDown.DataBindings.Add("Text", _bindingSource, "AvgCounter", false,
                                                                  DataSourceUpdateMode.OnPropertyChanged));

            // Direct call to refresh the selected element's caption, the parameter panel's enabled
            // state and the byte count for the freshly bound row.
            enableComboBox_SelectedIndexChanged(this, null);
        }

        /// <summary>
        /// Removes every binding SetDataBindings adds to the six editors, so the next
        /// SetDataBindings can add them again without duplicates.
        /// </summary>
        protected override void ClearDataBindings() {
            base.ClearDataBindings();
            enableComboBox.DataBindings.Clear();
            priorityComboBox.DataBindings.Clear();
            highLevelNumericUpDown.DataBindings.Clear();
            lowLevelNumericUpDown.DataBindings.Clear();
            eventsComboBox.DataBindings.Clear();
            avgNumericUpDown.DataBindings.Clear();
        }

        /// <summary>
        /// Enables the parameter table only when the enable selection is nonzero; Convert.ToBoolean
        /// on a byte is false only for 0.
        /// </summary>
        private void CheckEnabled()
        {
            // The unboxing cast needs SelectedValue to be a boxed byte; a null or another type
            // throws.
            paramsTableLayoutPanel.Enabled = Convert.ToBoolean((byte)enableComboBox.SelectedValue);
        }

        /// <summary>
        /// Switches the editors to the selected element's row and picks the priority list that fits
        /// it.
        /// </summary>
        private void ioPropertyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saved before Position moves, so it is the enable value of the element being left,
            // which enableComboBox_SelectedIndexChanged can restore.
            _enableCbIndex = enableComboBox.SelectedIndex;
            // -1 occurs while Items is cleared in SetDataBindings.
            if (ioPropertyComboBox.SelectedIndex == -1) { return; }
            // Every element except index 25 uses the full priority list; index 25 gets the reduced
            // list further down, after the row has moved.
            if (ioPropertyComboBox.SelectedIndex != 25)
            {
                priorityComboBox.DataSource = IoPropertyPriority;
            }

            try
            {
                if (_bindingSource != null)
                {
                    // Uses the list index directly as the IOId, which holds because the collection
                    // Ids match their positions.
                    var index = _bindingSource.Find("IOId", ioPropertyComboBox.SelectedIndex);

                    // Limits are widened before moving Position so the new row's values aren't
                    // clamped by limits the Leave handlers set for the previous element.
                    if (index != -1)
                    {
                        highLevelNumericUpDown.Minimum = -Int32.MaxValue;
                        highLevelNumericUpDown.Maximum = Int32.MaxValue;
                        lowLevelNumericUpDown.Minimum = -Int32.MaxValue;
                        lowLevelNumericUpDown.Maximum = Int32.MaxValue;

                        _bindingSource.Position = index;
                    }
                    else
                    {
                        // With no row for this element, the enable selection goes to index 0 and
                        // the parameters are disabled.
                        enableComboBox.SelectedIndex = 0;
                        CheckEnabled();
                    }

                    // For the DeepSleep element, the current row's priority is read first and then
                    // reapplied after the list is swapped to the reduced one.
                    if (ioPropertyComboBox.SelectedIndex == 25)
                    {
                        var priority = Convert.ToByte(((DataRowView)_bindingSource.Current)["Priority"].ToString());
                        priorityComboBox.DataSource = IoPropertyPriorityDeepSleep;
                        priorityComboBox.SelectedValue = priority;
                    }
                }
            }
            catch {}
        }

        /// <summary>
        /// Returns true, after warning the user, when the selected enable value is above Enabled
        /// and another element in the same profile already has that exact value. Disabled and
        /// Enabled may repeat freely.
        /// </summary>
        private bool CANUsed()
        {
            if (_bindingSource != null)
            {
                var curAvail = (IOStatus)enableComboBox.SelectedValue;
                // Values at or below Enabled are never treated as conflicts.
                if (curAvail <= IOStatus.Enabled) return false;

                for (var i = 0; i < IoElementCollection.Count; i++)
                {
                    // Skips the element being edited, so it never conflicts with itself.
                    if (IoElementCollection[i].Id != ioPropertyComboBox.SelectedIndex)
                    {
                        // Select returns this element's rows across all profiles; indexing with
                        // profile number minus one relies on there being one row per profile,
                        // returned in profile order.
                        var row = _profile.IO.Select("IOId = " + IoElementCollection[i].Id)[_curProfileNumber - 1];

                        var enable = (IOStatus)Enum.ToObject(typeof (IOStatus), row["Enable"]);
                        if (enable == curAvail)
                        {
                            // The warning names the conflicting choice using the combo's current
                            // display text.
                            MessageBox.Show(string.Format(Resources.CAN_In_Use, enableComboBox.Text), "",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return true;
                        }
                    }

                }
            }

            return false;
        }

        /// <summary>
        /// Runs when the enable choice changes, and is also called directly by SetDataBindings. It
        /// refuses CAN conflicts, then rewrites the selected element's caption in place, updates
        /// the panel's enabled state and recalculates the space.
        /// </summary>
        private void enableComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (CANUsed())
            {
                // Returns to the value saved when the element was selected; this set raises this
                // handler again, which then checks the restored value.
                enableComboBox.SelectedIndex = _enableCbIndex;
                return;
            }

            // The list index also indexes IoElementCollection, since both have the same order.
            var selectedIndex = ioPropertyComboBox.SelectedIndex;
            // Enum.ToObject accepts the boxed byte SelectedValue without a separate cast.
            var value = (IOStatus)Enum.ToObject(typeof (IOStatus), enableComboBox.SelectedValue);

            switch (value)
            {
                case IOStatus.Disabled:
                    // Replacing the item at the index updates only that caption; the captions
                    // match those SetDataBindings builds for each status.
                    ioPropertyComboBox.Items[selectedIndex] =
                        string.Format("{0} : {1}", IoElementCollection[selectedIndex].Id,
                                      IoElementCollection[selectedIndex].Type);
                    break;
                case IOStatus.Enabled:
                    // Argument order differs from SetDataBindings, but the text is the same: Id,
                    // bracketed Enabled, then type.
                    ioPropertyComboBox.Items[selectedIndex] = string.Format("{0} : ({2}) {1}",
                                                                              IoElementCollection[selectedIndex].Id,
                                                                              IoElementCollection[selectedIndex].Type,
                                                                              Resources.Enabled);
                    break;
                default:
                    // Same resource lookup as in SetDataBindings, so a status N shows the
                    // "IOEnableValue_N" text.
                    ioPropertyComboBox.Items[selectedIndex] = string.Format("{0} : {2} (default {1})",
                                                                              IoElementCollection[selectedIndex].Id,
                                                                              IoElementCollection[selectedIndex].Type,
                                                                              Resources.ResourceManager.GetString(string.Format("IOEnableValue_{0}", (int)value)));
                    break;
            }

            CheckEnabled();
            // Turning an element on or off changes the space used, so the count is recalculated
            // after each change.
            ShowBytesAvailable();
        }

        /// <summary>
        /// Event-type changes and priority changes go through the same combined check.
        /// </summary>
        private void opComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            CheckPriorityAndOperands();
        }

        private void priorityComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            CheckPriorityAndOperands();
        }

        /// <summary>
        /// Flags the combination of EventOnBoth (2) with any SW2x priority (4..7) on the events
        /// combo. For example, event 2 with priority 5 sets the error, while event 2 with priority
        /// 1 clears it.
        /// </summary>
        private void CheckPriorityAndOperands()
        {
            // Either combo can be without a value while its list or binding is being set up; the
            // check waits until both have one.
            if (eventsComboBox.SelectedValue == null || priorityComboBox.SelectedValue == null) return;
            var value = Convert.ToInt32(eventsComboBox.SelectedValue);

            var pValue = Convert.ToInt32(priorityComboBox.SelectedValue);
            var isSwPriority = 4 <= pValue && pValue <= 7;

            if (value == 2 /* Both */)
            {
                if (isSwPriority)
                {
                    operandErrorProvider.SetError(eventsComboBox, Resources.OperandErrorWhenSW2X);
                    return;
                }
            }
            // Every combination other than the rejected one clears any earlier operand error.
            operandErrorProvider.Clear();
        }

        /// <summary>
        /// Shared check for the high and low level editors. It parses both texts, applies AIN range
        /// caps to the editor that changed, then checks that high is not below low. Empty text and
        /// unparsable text get their own error messages.
        /// </summary>
        private void levelNumericUpDown_TextChanged(object sender, EventArgs e)
        {
            var levelNumericUpDown = (NumericUpDown)sender;
            if (!String.IsNullOrEmpty(levelNumericUpDown.Text))
            {
                // Both values are parsed from the editors' text, not Value, so the check sees text
                // that is still being typed.
                decimal highVal, lowVal;

                if (Decimal.TryParse(highLevelNumericUpDown.Text, out highVal) &&
                    Decimal.TryParse(lowLevelNumericUpDown.Text, out lowVal))
                {

                    // Global parameter rows 7 and 8 select which of the two caps below applies to
                    // the first and second pair of AIN inputs.
                    var ainVoltageSource = Convert.ToInt32(_profile.GlobalParameters[7]["Value"]);
                    var ainDallasTemperatureSource = Convert.ToInt32(_profile.GlobalParameters[8]["Value"]);

                    // Indices 4 and 5 are AIN1 and AIN2, and 6 and 7 are AIN3 and AIN4; with a
                    // source value of 0 their cap is 12000.
                    if ((ioPropertyComboBox.SelectedIndex == 4 || ioPropertyComboBox.SelectedIndex == 5) && ainVoltageSource == 0 ||
                        (ioPropertyComboBox.SelectedIndex == 6 || ioPropertyComboBox.SelectedIndex == 7) && ainDallasTemperatureSource == 0)
                    {
                        // Only the editor that raised the event gets the new Maximum, while both
                        // values are checked against the cap.
                        levelNumericUpDown.Maximum = 12000;
                        if (highVal > levelNumericUpDown.Maximum)
                        {
                            // For example, with this cap, a high level of 15000 shows
                            // IncreaseMaxAinValue next to the high editor.
                            highRangeErrorProvider.SetError(highLevelNumericUpDown, Resources.IncreaseMaxAinValue);
                        } else
                        {
                            highRangeErrorProvider.Clear();
                        }

                        if (lowVal > levelNumericUpDown.Maximum)
                        {
                            lowRangeErrorProvider.SetError(lowLevelNumericUpDown, Resources.IncreaseMaxAinValue);
                        }
                        else
                        {
                            lowRangeErrorProvider.Clear();
                        }
                    } 

                    // With a source value of 1 the cap is 32000 instead, and the message is
                    // MaxAinValue. Elements other than 4..7 skip both cap checks.
                    if ((ioPropertyComboBox.SelectedIndex == 4 || ioPropertyComboBox.SelectedIndex == 5) && ainVoltageSource == 1 ||
                        (ioPropertyComboBox.SelectedIndex == 6 || ioPropertyComboBox.SelectedIndex == 7) && ainDallasTemperatureSource == 1)
                    {
                        levelNumericUpDown.Maximum = 32000;
                        if (highVal > levelNumericUpDown.Maximum)
                        {
                            highRangeErrorProvider.SetError(highLevelNumericUpDown, Resources.MaxAinValue);
                        }
                        else
                        {
                            highRangeErrorProvider.Clear();
                        }

                        if (lowVal > levelNumericUpDown.Maximum)
                        {
                            lowRangeErrorProvider.SetError(lowLevelNumericUpDown, Resources.MaxAinValue);
                        }
                        else
                        {
                            lowRangeErrorProvider.Clear();
                        }
                    } 

                    // For example, high 100 and low 200 puts the warning on the editor just
                    // edited; high 200 and low 100 clears it.
                    if (highVal < lowVal)
                    {
                        // Clearing first removes a message left on the other level editor, so at
                        // most one level warning shows at a time.
                        levelErrorProvider.Clear();
                        levelErrorProvider.SetError(levelNumericUpDown, Resources.HighLevelLowLevelWarning);
                        return;
                    }

                    levelErrorProvider.Clear();
                    return;

                }

                // Reached when either editor's text is not a decimal, such as a lone "-" while
                // typing.
                levelErrorProvider.Clear();
                levelErrorProvider.SetError(levelNumericUpDown, Resources.NoValidNumberEntered);
                return;
            }

            // Reached when the editor that raised the event has empty text.
            levelErrorProvider.Clear();
            levelErrorProvider.SetError(levelNumericUpDown, Resources.NoNumberEntered);
        }

        /// <summary>
        /// Clamps typed text into the editor's range: for the averaging constant, 70000 becomes
        /// "65535" and 0 becomes "1". Text that is not a whole number is left alone.
        /// </summary>
        private void numericUpDown_TextChanged(object sender, EventArgs e)
        {
            var numericUpDown = (NumericUpDown)sender;
            if (numericUpDown == null)
                return;

            long value;
            // Parsing as Int64 lets values beyond the Int32 range still be compared and clamped.
            if (!Int64.TryParse(numericUpDown.Text, out value)) return;
            if (value < numericUpDown.Minimum)
            {
                // Rewriting Text raises this handler again, but the new text is in range, so the
                // second pass changes nothing.
                numericUpDown.Text = numericUpDown.Minimum.ToString(System.Globalization.CultureInfo.InvariantCulture);
                return;
            }

            if (value > numericUpDown.Maximum)
            {
                numericUpDown.Text = numericUpDown.Maximum.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Shows the remaining byte count. When it is negative, it warns once and resets the enable
        /// selection to index 0.
        /// </summary>
        private void ShowBytesAvailable()
        {
            // Calculated by the BytesAvailable singleton; this method only displays the result and
            // reacts to a negative value.
            var available = BytesAvailable.Instance.Calculate();

            bytesAvailableTextBox.Text = available.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (available < 0)
            {
                // While the count stays negative, later calls only update the text; the message
                // returns only after the count has been non-negative in between.
                if (_warningShows) return;
                _warningShows = true;

                MessageBox.Show(Resources.NotEnoughSpace, "",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Setting the index raises enableComboBox_SelectedIndexChanged, which calls this
                // method again; the flag set above stops a second message.
                enableComboBox.SelectedIndex = 0;
            }
            else
            {
                // Re-arms the warning for the next overflow.
                _warningShows = false;
            }
        }

        /// <summary>
        /// Each time the panel becomes visible, pending edits are committed and the byte count is
        /// recalculated.
        /// </summary>
        private void mainGroupBox_VisibleChanged(object sender, EventArgs e)
        {
            // Checks this control's Visible, not the group box's, so hiding events do nothing.
            if (!Visible) return;
            EndEdit();
            ShowBytesAvailable();
        }

        /// <summary>
        /// Clears the lower limit that highLevelNumericUpDown_Leave set, so the high level can be
        /// edited freely while focused; both branches set the same value.
        /// </summary>
        private void highLevelNumericUpDown_Enter(object sender, EventArgs e)
        {
            if (ioPropertyComboBox.SelectedIndex == 29 || ioPropertyComboBox.SelectedIndex == 30 ||
                ioPropertyComboBox.SelectedIndex == 31)
            {
                highLevelNumericUpDown.Minimum = -2147483647;
            }
            else
            {
                highLevelNumericUpDown.Minimum = -2147483647;
            }
        }

        /// <summary>
        /// On leaving, the high level's Minimum becomes the current low level, so the stored high
        /// value can't be below the low one.
        /// </summary>
        private void highLevelNumericUpDown_Leave(object sender, EventArgs e)
        {
            highLevelNumericUpDown.Minimum = lowLevelNumericUpDown.Value;
        }

        /// <summary>
        /// Clears the upper limit set by lowLevelNumericUpDown_Leave while the low level is being
        /// edited.
        /// </summary>
        private void lowLevelNumericUpDown_Enter(object sender, EventArgs e)
        {
            lowLevelNumericUpDown.Maximum = Int32.MaxValue;
        }

        /// <summary>
        /// On leaving, the low level's Maximum becomes the high level's current value converted to
        /// Int32.
        /// </summary>
        private void lowLevelNumericUpDown_Leave(object sender, EventArgs e)
        {
            lowLevelNumericUpDown.Maximum = Convert.ToInt32(highLevelNumericUpDown.Value);
        }
   }
}
