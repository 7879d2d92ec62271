/*
 * Edits a Profile's device-wide settings through one Windows Forms panel, where each setting is a
 * row of Profile.GlobalParameters. SetDataBindings gives each row its own BindingSource, so one
 * control reads and writes that row's Value column as soon as the control changes. The constructor
 * fills every combo box from static caption/code pair arrays, so the row stores the code string
 * while the user sees the caption. The two serial-port mode combos drive most of the behaviour:
 * their handlers reject some mode pairings and roll back, then adjust baud rate, parity, packet
 * prefixes, the dual LLS controls and the data-link timeout range. The three temperature-sensor
 * ids skip the bindings; SetTSensorControls and GetTSensorString move them between text boxes and
 * three DataSetCell objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Configuration.Extensions;
using FM5XXXConfigurator.Configuration.Properties;
using Jalterex.Configurator.Mapping;

namespace FM5XXXConfigurator.Configuration {
  /// <summary>
  /// The code requires this order: construct, assign Profile, call SetDataBindings, then EndEdit to
  /// commit pending edits. ClearDataBindings must run before SetDataBindings is called again,
  /// because WinForms throws when a second binding is added for the same control property.
  /// </summary>
  public class GlobalParametersUserControl : UserControl, IConfigurationControl {
    /// <summary>
    /// Creates the designer controls first, because every later line fills or wires one of them.
    /// Combo sources, numeric ranges and sensor handlers set here last for the control's lifetime,
    /// while profile data arrives only through SetDataBindings.
    /// </summary>
    public GlobalParametersUserControl() {
      InitializeComponent();

      // Each combo that shows the shared BooleanValues gets its own copy of the array. WinForms
      // gives list objects bound through one binding context a shared current position, and
      // separate copies keep these combos' selections independent.
      enableDisableOnEventComboBox.Initialize((KeyValuePair<string, string>[])BooleanValues.Clone(), "Value", "Key");
      callTriggerComboBox.Initialize(CallTriggers, "Value", "Key");

      var list = new List<KeyValuePair<string, string>>();
      // Builds ringtone entries for i = 1 to 10. For example, i = 3 gives a caption built from
      // Resources.Ringtone_Format with 3 and the stored code "3". The codes are formatted
      // invariantly so they match the row strings whatever the UI culture is.
      for (int i = 1; i < 11; i++) {
        list.Add(new KeyValuePair<string, string>(string.Format(Resources.Ringtone_Format, i), i.ToString(CultureInfo.InvariantCulture)));
      }

      ringtoneComboBox.Initialize(list, "Value", "Key");

      analogInput12ComboBox.Initialize(Ains, "Value", "Key");
      // Ains2 holds the same pairs as Ains but is a separate array, so the two analog-range combos
      // never share one list object.
      analogInput34ComboBox.Initialize(Ains2, "Value", "Key");

      sortingComboBox.Initialize(RecordSortModes, "Value", "Key");
      dismissTsComboBox.Initialize((KeyValuePair<string, string>[])BooleanValues.Clone(), "Value", "Key");

      // The three sensor combos offer three slots. GetTSensorString and SetTSensorControls use
      // each combo's SelectedIndex (0 to 2) as the slot number, not the item values.
      tSensor1ComboBox.Initialize((KeyValuePair<string, string>[])SensorValues.Clone(), "Value", "Key");
      tSensor2ComboBox.Initialize((KeyValuePair<string, string>[])SensorValues.Clone(), "Value", "Key");
      tSensor3ComboBox.Initialize((KeyValuePair<string, string>[])SensorValues.Clone(), "Value", "Key");

      staticNavigationComboBox.Initialize((KeyValuePair<string, string>[])BooleanValues.Clone(), "Value", "Key");

      List<KeyValuePair<string, int>> timeList = new List<KeyValuePair<string, int>>();
      for (int i = 0; i < 24; i++) {
        // Builds 24 half-hour captions with the index as value. For example, i = 3 gives " 1:30"
        // (3 / 2 = 1, odd so ":30") and i = 0 gives " 0:00".
        timeList.Add(new KeyValuePair<string, int>(string.Format("{0,2}:{1}", i / 2, i % 2 == 0 ? "00" : "30"), i));
      }

      satteliteSystemComboBox.Initialize(SatteliteSystems, "Value", "Key");

      com1ModeComboBox.Initialize(COM1Mode, "Value", "Key");
      parityComboBox.Initialize(Parity, "Value", "Key");
      continuousOdometerComboBox.Initialize((KeyValuePair<string, string>[])BooleanValues.Clone(), "Value", "Key");

      // uint.MaxValue is 4294967295, the same limit the designer sets with a decimal built from
      // {-1, 0, 0, 0}. The minimum stays 0.
      startValueNumericUpDown.Minimum = 0; startValueNumericUpDown.Maximum = uint.MaxValue;
      // Lowers the designer minimum of 5 to 0. The maximum starts at ActiveLinkTmoMax, and
      // SetActiveDataLinkTmo later raises or restores it depending on the port modes.
      activeDatalinkTimeoutNumericUpDown.Minimum = 0; activeDatalinkTimeoutNumericUpDown.Maximum = ActiveLinkTmoMax;
      // Replaces the designer's 5 to 259200 range with 0 to 30.
      networkPingTimeoutNumericUpDown.Minimum = 0; networkPingTimeoutNumericUpDown.Maximum = 30;

      com1BaudrateComboBox.Initialize(COM1Baudrate, "Value", "Key");
      baudrateComboBox.Initialize(COM2Baudrate, "Value", "Key");

      modeComboBox.Initialize(COM2Mode, "Value", "Key");
      dualLLSModecomboBox.Initialize(COM2DualLLSMode, "Value", "Key");

      garminPingFilterComboBox.Initialize((KeyValuePair<string, string>[])BooleanValues.Clone(), "Value", "Key");
      garminUnicodeFilterComboBox.Initialize((KeyValuePair<string, string>[])BooleanValues.Clone(), "Value", "Key");
      multipacketComboBox.Initialize((KeyValuePair<string, string>[])BooleanValues.Clone(), "Value", "Key");

      // Creates both track bars now instead of on first display, before SetDataBindings binds
      // their Value properties.
      microphoneLevelTrackBar.CreateControl();
      speakerLevelTrackBar.CreateControl();

      // All six sensor controls feed SensorParamsChanged, so any text or slot change rewrites all
      // three sensor cells.
      tSensor1TextBox.TextChanged += SensorParamsChanged;
      tSensor2TextBox.TextChanged += SensorParamsChanged;
      tSensor3TextBox.TextChanged += SensorParamsChanged;

      tSensor1ComboBox.SelectedIndexChanged += SensorParamsChanged;
      tSensor2ComboBox.SelectedIndexChanged += SensorParamsChanged;
      tSensor3ComboBox.SelectedIndexChanged += SensorParamsChanged;
    }

    /// <summary>
    /// A plain field accessor: assigning a profile does not rebind anything. SetDataBindings and
    /// the sensor methods read _profile, so it must be set before they run.
    /// </summary>
    public Profile Profile {
      get { return _profile; }
      set { _profile = value; }
    }

    /// <summary>
    /// Only profile number 0 is accepted. Any other value throws NotSupportedException and the
    /// getter always returns 0.
    /// </summary>
    public int CurrentProfileNumber {
      get { return 0; }
      set { if (value != 0) throw new System.NotSupportedException(); }
    }

    /// <summary>
    /// These cells read and write the Value column of the GlobalParameters rows created with keys
    /// 35, 36 and 37. The sensor ids go through these cells instead of data bindings.
    /// </summary>
    private readonly IDataSetCell _tSensor1Cell = DataSetCell<Profile>.Create<Profile.GlobalParametersRow>(x => x.GlobalParameters, x => x.Value, 35);
    private readonly IDataSetCell _tSensor2Cell = DataSetCell<Profile>.Create<Profile.GlobalParametersRow>(x => x.GlobalParameters, x => x.Value, 36);
    private readonly IDataSetCell _tSensor3Cell = DataSetCell<Profile>.Create<Profile.GlobalParametersRow>(x => x.GlobalParameters, x => x.Value, 37);

    private Profile _profile;
    /// <summary>
    /// Maps each GlobalType to a BindingSource positioned on that parameter's row. It stays null
    /// until SetDataBindings runs, which EndEdit checks for.
    /// </summary>
    private Dictionary<GlobalType, BindingSource> _paramsBindingSrc;

    /// <summary>
    /// When a stored sensor id equals this 16-digit string, SetTSensorControls shows an empty text
    /// box instead of the id.
    /// </summary>
    private const string EmptyTSensorValue = "0000000000000000";
    /// <summary>
    /// The normal upper limit for the data-link timeout, in the same units as its numeric box. It
    /// matches the designer's maximum of 259200.
    /// </summary>
    private const int ActiveLinkTmoMax = 259200;

    /// <summary>
    /// Key is the caption shown to the user and Value is the code stored in the row, "0" or "1".
    /// The other caption/code arrays below follow the same layout.
    /// </summary>
    private static readonly KeyValuePair<string, string>[] BooleanValues = new[] { new KeyValuePair<string, string>(Resources.Disable, "0"), new KeyValuePair<string, string>(Resources.Enable, "1") };
    private static readonly KeyValuePair<string, string>[] RecordSortModes = { new KeyValuePair<string, string>(Resources.FromNewest, "0"), new KeyValuePair<string, string>(Resources.FromOldest, "1") };
    private static readonly KeyValuePair<string, string>[] CallTriggers = { new KeyValuePair<string, string>(Resources.Off, "0"), new KeyValuePair<string, string>(Resources.Din2, "2"), new KeyValuePair<string, string>(Resources.Din3, "3"), new KeyValuePair<string, string>(Resources.Din4, "4") };
    private static readonly KeyValuePair<string, string>[] Ains = { new KeyValuePair<string, string>(Resources.TenVolts, "0"), new KeyValuePair<string, string>(Resources.ThirtyVolts, "1") };
    private static readonly KeyValuePair<string, string>[] Ains2 = { new KeyValuePair<string, string>(Resources.TenVolts, "0"), new KeyValuePair<string, string>(Resources.ThirtyVolts, "1") };

    /// <summary>
    /// The values are the indices 0, 1 and 2 padded to 16 digits, for example 2 gives
    /// "0000000000000002". The sensor logic reads the combos' SelectedIndex, not these values.
    /// </summary>
    private static readonly KeyValuePair<string, string>[] SensorValues = new[]
                                                                          {
                                                                          new KeyValuePair<string, string>(string.Format(Resources.Dallas_X, 0), string.Format("{0:0000000000000000}", 0)),
                                                                          new KeyValuePair<string, string>(string.Format(Resources.Dallas_X, 1), string.Format("{0:0000000000000000}", 1)),
                                                                          new KeyValuePair<string, string>(string.Format(Resources.Dallas_X, 2), string.Format("{0:0000000000000000}", 2))
                                                                          };

    private static readonly KeyValuePair<string, string>[] SatteliteSystems = new[]
                                                                             {
                                                                             new KeyValuePair<string, string>(Resources.GnssAllAvailable, "0"),
                                                                             new KeyValuePair<string, string>(Resources.GPS, "1"),
                                                                             new KeyValuePair<string, string>(Resources.Glonass, "2"),
                                                                             new KeyValuePair<string, string>(Resources.GnssAllAvailableSbas, "3"),
                                                                             new KeyValuePair<string, string>(Resources.GpsSbas, "4")
                                                                             };

    private static readonly KeyValuePair<string, string>[] Parity = { new KeyValuePair<string, string>(Resources.ParityNone, "0"), new KeyValuePair<string, string>(Resources.ParityEven, "1"), new KeyValuePair<string, string>(Resources.ParityOdd, "2") };
    private static readonly KeyValuePair<string, string>[] COM1Baudrate = { new KeyValuePair<string, string>("9600", "9600"), new KeyValuePair<string, string>("10400", "10400"), new KeyValuePair<string, string>("19200", "19200"), new KeyValuePair<string, string>("56000", "56000"), new KeyValuePair<string, string>("57600", "57600"), new KeyValuePair<string, string>("115200", "115200") };

    /// <summary>
    /// Mode codes are ComMode values written as invariant strings, so Com1Mode can read them back
    /// with Enum.Parse and the handlers with Convert.ToInt16. The last four entries carry the fixed
    /// codes 200 to 203; Enum.Parse accepts such numeric strings even when ComMode defines no
    /// member for them.
    /// </summary>
    private static readonly KeyValuePair<string, string>[] COM1Mode = {
                                                                          new KeyValuePair<string, string>(Resources.Mode_Silent_Mode, ((int)ComMode.Silent).ToString(CultureInfo.InvariantCulture)),
                                                                          new KeyValuePair<string, string>(Resources.Mode_FM_Log_Mode, ((int)ComMode.Fm1Record).ToString(CultureInfo.InvariantCulture)),
                                                                          new KeyValuePair<string, string>(Resources.Mode_LLS_Mode, ((int)ComMode.Lls).ToString(CultureInfo.InvariantCulture)),
                                                                          new KeyValuePair<string, string>(Resources.Mode_LCD_Mode, ((int)ComMode.Lcd).ToString(CultureInfo.InvariantCulture)),
                                                                          new KeyValuePair<string, string>(Resources.Mode_RFID_Mode, ((int)ComMode.Rfid).ToString(CultureInfo.InvariantCulture)),
                                                                          new KeyValuePair<string, string>(Resources.Mode_RFID_MF7_Mode, ((int)ComMode.RfidKeyHid).ToString(CultureInfo.InvariantCulture)),
                                                                          new KeyValuePair<string, string>(Resources.Mode_Garmin_Mode, ((int)ComMode.Garmin).ToString(CultureInfo.InvariantCulture)),
                                                                          new KeyValuePair<string, string>(Resources.Mode_TCP_Link_Mode, ((int)ComMode.Teltonike).ToString(CultureInfo.InvariantCulture)),
                                                                          new KeyValuePair<string, string>(Resources.Mode_TCP_Link_Mode_Binary, ((int)ComMode.Codec).ToString(CultureInfo.InvariantCulture)),
                                                                          new KeyValuePair<string, string>(Resources.Mode_Reserved1, "200"),
                                                                          new KeyValuePair<string, string>(Resources.Mode_Reserved2, "201"),
                                                                          new KeyValuePair<string, string>(Resources.Mode_Reserved3, "202"),
                                                                          new KeyValuePair<string, string>(Resources.Mode_Reserved4, "203"),
                                                                      };

    private static readonly KeyValuePair<string, string>[] COM2Baudrate = { new KeyValuePair<string, string>("9600", "9600"), new KeyValuePair<string, string>("10400", "10400"), new KeyValuePair<string, string>("19200", "19200"), new KeyValuePair<string, string>("56000", "56000"), new KeyValuePair<string, string>("57600", "57600"), new KeyValuePair<string, string>("115200", "115200") };
    /// <summary>
    /// The COM2 list adds NmeaRecord and leaves out the four fixed codes that only COM1 offers.
    /// </summary>
    private static readonly KeyValuePair<string, string>[] COM2Mode = {
                                                                          new KeyValuePair<string, string>(Resources.Mode_Silent_Mode, ((int)ComMode.Silent).ToString(CultureInfo.InvariantCulture)),
                                                                          new KeyValuePair<string, string>(Resources.Mode_FM_Log_Mode, ((int)ComMode.Fm1Record).ToString(CultureInfo.InvariantCulture)),
                                                                          new KeyValuePair<string, string>(Resources.Mode_NMEA_Log_Mode, ((int)ComMode.NmeaRecord).ToString(CultureInfo.InvariantCulture)),
                                                                          new KeyValuePair<string, string>(Resources.Mode_LLS_Mode, ((int)ComMode.Lls).ToString(CultureInfo.InvariantCulture)),
                                                                          new KeyValuePair<string, string>(Resources.Mode_LCD_Mode, ((int)ComMode.Lcd).ToString(CultureInfo.InvariantCulture)),
                                                                          new KeyValuePair<string, string>(Resources.Mode_RFID_Mode, ((int)ComMode.Rfid).ToString(CultureInfo.InvariantCulture)),
                                                                          new KeyValuePair<string, string>(Resources.Mode_RFID_MF7_Mode, ((int)ComMode.RfidKeyHid).ToString(CultureInfo.InvariantCulture)),
                                                                          new KeyValuePair<string, string>(Resources.Mode_Garmin_Mode, ((int)ComMode.Garmin).ToString(CultureInfo.InvariantCulture)),
                                                                          new KeyValuePair<string, string>(Resources.Mode_TCP_Link_Mode, ((int)ComMode.Teltonike).ToString(CultureInfo.InvariantCulture)),
                                                                          new KeyValuePair<string, string>(Resources.Mode_TCP_Link_Mode_Binary, ((int)ComMode.Codec).ToString(CultureInfo.InvariantCulture)),
                                                                      };

    private static readonly KeyValuePair<string, string>[] COM2DualLLSMode = { new KeyValuePair<string, string>(Resources.NoPolynoms, "0"), new KeyValuePair<string, string>(Resources.WithPolynoms, "1") };

    /// <summary>
    /// The last accepted selection index of each mode combo. The change handlers restore it when
    /// the user picks a mode pairing that COMModesCompatibility rejects.
    /// </summary>
    private int _com1Index;
    private int _com2Index;
    /// <summary>
    /// Parses the selected code back into ComMode. With no selection it parses "5" instead of
    /// throwing, so SetActiveDataLinkTmo can run before any data is bound.
    /// </summary>
    private ComMode Com1Mode { get { return (ComMode)Enum.Parse(typeof(ComMode), (string)com1ModeComboBox.SelectedValue ?? "5"); } }
    private ComMode Com2Mode { get { return (ComMode)Enum.Parse(typeof(ComMode), (string)modeComboBox.SelectedValue ?? "5"); } }

    /// <summary>
    /// Connects every control to its parameter row, then loads the sensor ids and applies the
    /// timeout limits that follow from the loaded port modes. Dictionary.Add throws if this runs
    /// twice without a new dictionary, so it rebuilds _paramsBindingSrc each call.
    /// </summary>
    public void SetDataBindings() {
      _paramsBindingSrc = new Dictionary<GlobalType, BindingSource>();

      // Each GlobalType value, cast to int, is the row id as an invariant string. For example, a
      // value of 12 looks up id "12" and positions that type's BindingSource on that row's index.
      foreach (int type in Enum.GetValues(typeof(GlobalType))) {
        int position = _profile.GlobalParameters.Rows.IndexOf(_profile.GlobalParameters.FindById(type.ToString(CultureInfo.InvariantCulture)));
        // Every BindingSource wraps the same table and differs only in Position, so each control
        // edits exactly one row.
        _paramsBindingSrc.Add((GlobalType)type, new BindingSource(_profile.GlobalParameters, string.Empty) { Position = position });
      }

      // Every binding uses formatting off and OnPropertyChanged, so the row's Value changes as
      // soon as the control property changes, not when the control loses focus.
      enableDisableOnEventComboBox.DataBindings.Add("SelectedValue", _paramsBindingSrc[GlobalType.ChangeProfileEvent], "Value", false, DataSourceUpdateMode.OnPropertyChanged);
      microphoneLevelTrackBar.DataBindings.Add("Value", _paramsBindingSrc[GlobalType.MicrophoneLevel], "Value", false, DataSourceUpdateMode.OnPropertyChanged);
      speakerLevelTrackBar.DataBindings.Add("Value", _paramsBindingSrc[GlobalType.SpeakerLevel], "Value", false, DataSourceUpdateMode.OnPropertyChanged);
      callNumberTextBox.DataBindings.Add("Text", _paramsBindingSrc[GlobalType.DtmfNumber], "Value", false, DataSourceUpdateMode.OnPropertyChanged);
      callTriggerComboBox.DataBindings.Add("SelectedValue", _paramsBindingSrc[GlobalType.ConnectTrigger], "Value", false, DataSourceUpdateMode.OnPropertyChanged);
      ringtoneComboBox.DataBindings.Add("SelectedValue", _paramsBindingSrc[GlobalType.RingTone], "Value", false, DataSourceUpdateMode.OnPropertyChanged);
      // NumericUpDowns are bound through Text rather than Value, so the row receives the displayed
      // string, for example "7".
      autoAnswerNumericUpDown.DataBindings.Add("Text", _paramsBindingSrc[GlobalType.AnswerTime], "Value", false, DataSourceUpdateMode.OnPropertyChanged);

      analogInput12ComboBox.DataBindings.Add("SelectedValue", _paramsBindingSrc[GlobalType.Ains], "Value", false, DataSourceUpdateMode.OnPropertyChanged);
      analogInput34ComboBox.DataBindings.Add("SelectedValue", _paramsBindingSrc[GlobalType.Ains2], "Value", false, DataSourceUpdateMode.OnPropertyChanged);

      staticNavigationComboBox.DataBindings.Add("SelectedValue", _paramsBindingSrc[GlobalType.StaticNavigation], "Value", false, DataSourceUpdateMode.OnPropertyChanged);

      sortingComboBox.DataBindings.Add("SelectedValue", _paramsBindingSrc[GlobalType.EraseWay], "Value", false, DataSourceUpdateMode.OnPropertyChanged);
      activeDatalinkTimeoutNumericUpDown.DataBindings.Add("Text", _paramsBindingSrc[GlobalType.ActiveDatalinkTimeout], "Value", false, DataSourceUpdateMode.OnPropertyChanged);
      dismissTsComboBox.DataBindings.Add("SelectedValue", _paramsBindingSrc[GlobalType.OnlyFixed], "Value", false, DataSourceUpdateMode.OnPropertyChanged);

      satteliteSystemComboBox.DataBindings.Add("SelectedValue", _paramsBindingSrc[GlobalType.SatteliteSystem], "Value", false, DataSourceUpdateMode.OnPropertyChanged);
      movementFilterStartNumericUpDown.DataBindings.Add("Text", _paramsBindingSrc[GlobalType.MovementFilterStart], "Value", false, DataSourceUpdateMode.OnPropertyChanged);
      movementFilterStopNumericUpDown.DataBindings.Add("Text", _paramsBindingSrc[GlobalType.MovementFilterStop], "Value", false, DataSourceUpdateMode.OnPropertyChanged);

      // The COM1 baud rate is bound before the COM1 mode so that it holds the profile's stored
      // rate.
      com1BaudrateComboBox.DataBindings.Add("SelectedValue", _paramsBindingSrc[GlobalType.COM1Baudrate], "Value", false, DataSourceUpdateMode.OnPropertyChanged);
      // The mode handler is detached while the binding sets the loaded mode. Otherwise the handler
      // would run ChangeBaudRate and overwrite the stored baud rate, or show a compatibility
      // warning for the profile's own data.
      com1ModeComboBox.SelectedIndexChanged -= com1ModeComboBox_SelectedIndexChanged;
      com1ModeComboBox.DataBindings.Add("SelectedValue", _paramsBindingSrc[GlobalType.COM1Mode], "Value", false, DataSourceUpdateMode.OnPropertyChanged);
      com1ModeComboBox.SelectedIndexChanged += com1ModeComboBox_SelectedIndexChanged;
      // Records the loaded mode as the rollback point for the first user change.
      _com1Index = com1ModeComboBox.SelectedIndex;


      baudrateComboBox.DataBindings.Add("SelectedValue", _paramsBindingSrc[GlobalType.COM2Baudrate], "Value", false, DataSourceUpdateMode.OnPropertyChanged);

      parityComboBox.DataBindings.Add("SelectedValue", _paramsBindingSrc[GlobalType.COM2Parity], "Value", false, DataSourceUpdateMode.OnPropertyChanged);
      modeComboBox.SelectedIndexChanged -= com2ModeComboBox_SelectedIndexChanged;
      // Binds the COM2 mode in the same way: with its handler detached, after its baud rate, then
      // stores the loaded index as the rollback point.
      modeComboBox.DataBindings.Add("SelectedValue", _paramsBindingSrc[GlobalType.COM2Mode], "Value", false, DataSourceUpdateMode.OnPropertyChanged);
      modeComboBox.SelectedIndexChanged += com2ModeComboBox_SelectedIndexChanged;
      _com2Index = modeComboBox.SelectedIndex;

      binaryTimeoutNumericUpDown.DataBindings.Add("Text", _paramsBindingSrc[GlobalType.BinaryDataprotocolTmo], "Value", false, DataSourceUpdateMode.OnPropertyChanged);
      prefix1NumericUpDown.DataBindings.Add("Text", _paramsBindingSrc[GlobalType.PacketPrefix1], "Value", false, DataSourceUpdateMode.OnPropertyChanged);
      prefix2NumericUpDown.DataBindings.Add("Text", _paramsBindingSrc[GlobalType.PacketPrefix2], "Value", false, DataSourceUpdateMode.OnPropertyChanged);
      prefix3NumericUpDown.DataBindings.Add("Text", _paramsBindingSrc[GlobalType.PacketPrefix3], "Value", false, DataSourceUpdateMode.OnPropertyChanged);

      continuousOdometerComboBox.DataBindings.Add("SelectedValue", _paramsBindingSrc[GlobalType.ContinuousOdometer], "Value", false, DataSourceUpdateMode.OnPropertyChanged);
      startValueNumericUpDown.DataBindings.Add("Text", _paramsBindingSrc[GlobalType.StartValue], "Value", false, DataSourceUpdateMode.OnPropertyChanged);

      garminPingFilterComboBox.DataBindings.Add("SelectedValue", _paramsBindingSrc[GlobalType.GarminPingFilter], "Value", false, DataSourceUpdateMode.OnPropertyChanged);
      garminUnicodeFilterComboBox.DataBindings.Add("SelectedValue", _paramsBindingSrc[GlobalType.GarminUnicodeFilter], "Value", false, DataSourceUpdateMode.OnPropertyChanged);
      multipacketComboBox.DataBindings.Add("SelectedValue", _paramsBindingSrc[GlobalType.GarminMultipacket], "Value", false, DataSourceUpdateMode.OnPropertyChanged);

      networkPingTimeoutNumericUpDown.DataBindings.Add("Text", _paramsBindingSrc[GlobalType.NetworkPingTmo], "Value", false, DataSourceUpdateMode.OnPropertyChanged);
      dualLLSModecomboBox.DataBindings.Add("SelectedValue", _paramsBindingSrc[GlobalType.DualLLSMode], "Value", false, DataSourceUpdateMode.OnPropertyChanged);

      // Sensor ids are loaded after the bindings, from the three DataSetCell objects.
      SetTSensorControls();
      // Applies the timeout limits for the modes just loaded, because the mode handlers were
      // detached while binding.
      SetActiveDataLinkTmo();
    }

    /// <summary>
    /// Commits pending edits of every binding source. It does nothing before SetDataBindings has
    /// run.
    /// </summary>
    public void EndEdit() {
      if (_paramsBindingSrc == null) return;

      foreach (GlobalType type in _paramsBindingSrc.Keys) {
        if (_paramsBindingSrc[type] != null)
          _paramsBindingSrc[type].EndEdit();
      }
    }

    /// <summary>
    /// Removes every control binding so that SetDataBindings can bind again without a
    /// duplicate-binding error. Sensor text boxes and _paramsBindingSrc are left as they are.
    /// </summary>
    public void ClearDataBindings() {

      enableDisableOnEventComboBox.DataBindings.Clear();
      microphoneLevelTrackBar.DataBindings.Clear();
      speakerLevelTrackBar.DataBindings.Clear();
      ringtoneComboBox.DataBindings.Clear();
      autoAnswerNumericUpDown.DataBindings.Clear();
      callNumberTextBox.DataBindings.Clear();
      callTriggerComboBox.DataBindings.Clear();
      analogInput12ComboBox.DataBindings.Clear();
      analogInput34ComboBox.DataBindings.Clear();
      sortingComboBox.DataBindings.Clear();
      activeDatalinkTimeoutNumericUpDown.DataBindings.Clear();
      dismissTsComboBox.DataBindings.Clear();
      staticNavigationComboBox.DataBindings.Clear();
      satteliteSystemComboBox.DataBindings.Clear();
      baudrateComboBox.DataBindings.Clear();
      parityComboBox.DataBindings.Clear();
      modeComboBox.DataBindings.Clear();
      dualLLSModecomboBox.DataBindings.Clear();
      binaryTimeoutNumericUpDown.DataBindings.Clear();
      prefix1NumericUpDown.DataBindings.Clear();
      prefix2NumericUpDown.DataBindings.Clear();
      prefix3NumericUpDown.DataBindings.Clear();
      movementFilterStartNumericUpDown.DataBindings.Clear();
      movementFilterStopNumericUpDown.DataBindings.Clear();
      continuousOdometerComboBox.DataBindings.Clear();
      startValueNumericUpDown.DataBindings.Clear();
      garminPingFilterComboBox.DataBindings.Clear();
      garminUnicodeFilterComboBox.DataBindings.Clear();
      multipacketComboBox.DataBindings.Clear();
      networkPingTimeoutNumericUpDown.DataBindings.Clear();
      com1BaudrateComboBox.DataBindings.Clear();
      com1ModeComboBox.DataBindings.Clear();
    }

    /// <summary>
    /// Keeps the numeric label next to each track bar in step with its value, including changes
    /// made by the binding.
    /// </summary>
    private void microphoneTrackBar_ValueChanged(object sender, EventArgs e) {
      micofoneLevelLabel.Text = string.Format("{0}", microphoneLevelTrackBar.Value);
    }

    private void speakerTrackBar_ValueChanged(object sender, EventArgs e) {
      speakLevelLabel.Text = string.Format("{0}", speakerLevelTrackBar.Value);
    }

    /// <summary>
    /// Runs when the user or code changes the COM1 mode. A rejected pairing shows a warning and
    /// rolls back, then the baud rate and timeout limits follow whichever mode remains.
    /// </summary>
    private void com1ModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      
      // COMModesCompatibility also enables or disables the dual LLS controls as a side effect,
      // even when it rejects the pairing.
      if (!COMModesCompatibility())
      {
        MessageBox.Show(Resources.Com1ModeCompatibilityWarning, @"", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        // Setting SelectedIndex raises this handler again with the old mode. That previously
        // accepted pairing passes, so the nested call finishes the update before the outer call
        // continues.
        com1ModeComboBox.SelectedIndex = _com1Index;
      }
      // Stores the current index, whether the new mode was kept or rolled back, as the next
      // rollback point.
      _com1Index = com1ModeComboBox.SelectedIndex;

      // Passing sender lets ChangeBaudRate pick the COM1 baud combo by the sender's Name.
      ChangeBaudRate((ComboBox)sender);
      SetActiveDataLinkTmo();
    }

    /// <summary>
    /// Returns false for a COM1/COM2 pairing that may not be used together, and true for any other
    /// pairing. It also sets the dual LLS controls from the two current modes.
    /// </summary>
    private bool COMModesCompatibility()
    {  
      // Before both combos have a selection, for example during construction or binding, any
      // pairing counts as compatible.
      if (com1ModeComboBox.SelectedValue == null || modeComboBox.SelectedValue == null) return true;

      // Selected values are the invariant code strings, for example "200", which Convert.ToInt16
      // turns into 200.
      int com1Mode = Convert.ToInt16(com1ModeComboBox.SelectedValue);
      int com2Mode = Convert.ToInt16(modeComboBox.SelectedValue);

      // The dual LLS combo is enabled only when both ports are in Lls mode. Any other pairing
      // disables it and the setup button.
      if (com1Mode == (int)ComMode.Lls && com2Mode == (int)ComMode.Lls)
        CheckDualLLSMode(true);
      else
        CheckDualLLSMode(false);


      // Each check tests COM1 first and COM2 second, so the rules are one-directional. For
      // example, COM1 Rfid with COM2 RfidKeyHid is rejected, while COM1 RfidKeyHid with COM2 Rfid
      // passes.
      if (com1Mode == (int)ComMode.Lcd && com2Mode == (int)ComMode.Lcd) return false;
      if (com1Mode == (int)ComMode.Rfid && com2Mode == (int)ComMode.Rfid) return false;
      if (com1Mode == (int)ComMode.Rfid && com2Mode == (int)ComMode.RfidKeyHid) return false;
      if (com1Mode == (int)ComMode.Garmin && com2Mode == (int)ComMode.Garmin) return false;
      if (com1Mode == (int)ComMode.Teltonike && com2Mode == (int)ComMode.Teltonike) return false;
      if (com1Mode == (int)ComMode.Teltonike && com2Mode == (int)ComMode.Codec) return false;
        
      return true;
    }

    /// <summary>
    /// Handles COM2 mode changes with the same rollback as COM1. It also switches the packet prefix
    /// boxes and parity to suit the mode that remains.
    /// </summary>
    private void com2ModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!COMModesCompatibility())
      {
        MessageBox.Show(Resources.Com2ModeCompatibilityWarning, @"", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        modeComboBox.SelectedIndex = _com2Index;
      }
      _com2Index = modeComboBox.SelectedIndex;
      // This parse has no fallback, so a selected value must exist once the compatibility step is
      // done.
      ComMode comMode = (ComMode)Enum.Parse(typeof(ComMode), (string)modeComboBox.SelectedValue);

      ChangeBaudRate((ComboBox)sender);

      // The three packet prefix boxes are editable only in the Teltonike and Codec modes. In all
      // other modes they stay disabled but keep their bound values.
      if (comMode == ComMode.Teltonike || comMode == ComMode.Codec) {
        prefix1NumericUpDown.Enabled = true;
        prefix2NumericUpDown.Enabled = true;
        prefix3NumericUpDown.Enabled = true;
      } else {
        prefix1NumericUpDown.Enabled = false;
        prefix2NumericUpDown.Enabled = false;
        prefix3NumericUpDown.Enabled = false;
      }

      // Parity stays selectable in every mode.
      parityComboBox.Enabled = true;

      switch (comMode) {
        case ComMode.Rfid:
        case ComMode.RfidKeyHid:
        case ComMode.Teltonike:
        case ComMode.Codec:
          break;
        default:
          // Outside the four listed modes, parity is reset to the first Parity entry, code "0".
          // The OnPropertyChanged binding writes that code to the row.
          parityComboBox.SelectedIndex = 0;
          break;
      }

      // The COM2 mode also takes part in the timeout limit, so the limit is recomputed here.
      SetActiveDataLinkTmo();
    }

    /// <summary>
    /// Sets the baud rate that matches the new mode on the port whose mode combo raised the change.
    /// Modes without a case keep the current rate. Because the baud combos are bound, the new rate
    /// goes straight into the profile.
    /// </summary>
    private void ChangeBaudRate(ComboBox cb) {

      // The port is chosen by comparing the control's Name string. If com1ModeComboBox were given
      // another Name, COM1 changes would set the COM2 baud combo.
      var targetBaudrateComboBox = cb.Name == @"com1ModeComboBox" ? com1BaudrateComboBox : baudrateComboBox;

      // Converts the code string to a number for the switch. For example, "3" becomes 3, and the
      // COM1-only codes 200 to 203 match no case, so the rate is unchanged for them.
      var selVal = Convert.ToInt16(cb.SelectedValue);
      switch (selVal) {
        // An Lls mode forces 19200 baud.
        case (int)ComMode.Lls:
          targetBaudrateComboBox.SelectedValue = "19200";
          break;
        case (int)ComMode.Lcd:
        case (int)ComMode.Rfid:
        case (int)ComMode.RfidKeyHid:
        case (int)ComMode.Garmin:
          targetBaudrateComboBox.SelectedValue = "9600";
          break;
        case 102:
          targetBaudrateComboBox.SelectedValue = "10400";
          break;
      }
    }

    /// <summary>
    /// Opens the LLSPolynoms dialog modally; nothing is read back from it here.
    /// </summary>
    private void llsSetupButton_Click(object sender, EventArgs e) {
      LLSPolynoms polynoms = new LLSPolynoms();
      polynoms.ShowDialog();
    }

    /// <summary>
    /// Shared Leave handler for every NumericUpDown. Because the bindings use Text, an emptied box
    /// would otherwise leave an empty string in the row, so "0" is restored.
    /// </summary>
    private void ValueNumericUpDown_Leave(object sender, EventArgs e) {
      NumericUpDown ctr = (NumericUpDown)sender;
      if (ctr.Text == @"")
        ctr.Text = "0";
    }

    /// <summary>
    /// Sets the data-link timeout box from both port modes. If either port is in Lcd, Garmin,
    /// Teltonike or Codec mode, the box is locked at 9999999; otherwise it is editable up to
    /// ActiveLinkTmoMax.
    /// </summary>
    private void SetActiveDataLinkTmo() {
      bool maxPossible = Com1Mode == ComMode.Lcd || Com2Mode == ComMode.Lcd || Com1Mode == ComMode.Garmin ||
                         Com2Mode == ComMode.Garmin || Com1Mode == ComMode.Teltonike || Com2Mode == ComMode.Teltonike || Com1Mode == ComMode.Codec || Com2Mode == ComMode.Codec;

      activeDatalinkTimeoutNumericUpDown.Enabled = !maxPossible;

      // When locked, the box is disabled so the user cannot change the forced value.
      if (maxPossible) {
        // Maximum is raised before Value is set, because NumericUpDown throws
        // ArgumentOutOfRangeException for a Value above Maximum.
        activeDatalinkTimeoutNumericUpDown.Maximum = 9999999;
        activeDatalinkTimeoutNumericUpDown.Value = 9999999;
      } else {
        // Lowering Maximum makes NumericUpDown clamp a larger Value, so 9999999 left from a locked
        // mode becomes 259200.
        activeDatalinkTimeoutNumericUpDown.Maximum = ActiveLinkTmoMax;
      }
    }

    private void clearSensorValuesButton_Click(object sender, EventArgs e) {
      // The chained assignment clears tSensor3 first, then tSensor2, then tSensor1. Each change
      // fires SensorParamsChanged, so the cells are rewritten three times and end up holding empty
      // strings.
      tSensor1TextBox.Text = tSensor2TextBox.Text = tSensor3TextBox.Text = string.Empty;
    }

    /// <summary>
    /// Sensor combo and text changes all end up in GetTSensorString.
    /// </summary>
    private void SensorParamsChanged(object sender, EventArgs e) {
      GetTSensorString();
    }

    /// <summary>
    /// Writes the sensor ids to the three cells by slot: each text box's text goes to the slot its
    /// combo selects. A slot that no box claims is stored as an empty string.
    /// </summary>
    private void GetTSensorString() {
      var sensorControls = new List<KeyValuePair<ComboBox, TextBox>>() { new KeyValuePair<ComboBox, TextBox>(tSensor1ComboBox, tSensor1TextBox), new KeyValuePair<ComboBox, TextBox>(tSensor2ComboBox, tSensor2TextBox), new KeyValuePair<ComboBox, TextBox>(tSensor3ComboBox, tSensor3TextBox) };
      // Orders the pairs by slot. List.Sort is not stable, so when two combos pick the same slot,
      // their relative order is not defined.
      sensorControls.Sort((x, y) => x.Key.SelectedIndex.CompareTo(y.Key.SelectedIndex));

      var ret = new[] { string.Empty, string.Empty, string.Empty };

      foreach (var d in sensorControls) {
        var comobo = d.Key;
        var textbox = d.Value;
        // Each combo must have a selection from 0 to 2, because the index is used directly as a
        // position in ret.
        var ind = comobo.SelectedIndex;
        // Only an empty slot is filled, so for a shared slot a non-empty text wins over an empty
        // one. For example, box 1 with "" and box 2 with "X1", both on slot 0, store "X1" in
        // either order.
        if (ret[ind] == string.Empty) {
          ret[ind] = textbox.Text;
        }
      }

      // Slot n goes to cell n+1, whatever box it came from.
      _tSensor1Cell.SetValue(_profile, ret[0]);
      _tSensor2Cell.SetValue(_profile, ret[1]);
      _tSensor3Cell.SetValue(_profile, ret[2]);
    }

    /// <summary>
    /// Shows the three stored ids in the text boxes and sets each combo to the slot that id came
    /// from. It runs in two passes so that a box already showing a stored id keeps it and the other
    /// boxes take the free slots.
    /// </summary>
    private void SetTSensorControls() {
      var storedIds = new[] { string.Empty, string.Empty, string.Empty };
      // All three ids are read before any combo changes, so writes that the first pass makes
      // through SensorParamsChanged do not change what is loaded.
      storedIds[0] = _tSensor1Cell.GetValue(_profile).ToString();
      storedIds[1] = _tSensor2Cell.GetValue(_profile).ToString();
      storedIds[2] = _tSensor3Cell.GetValue(_profile).ToString();

      var sensorControls = new List<KeyValuePair<ComboBox, TextBox>>() { new KeyValuePair<ComboBox, TextBox>(tSensor1ComboBox, tSensor1TextBox), new KeyValuePair<ComboBox, TextBox>(tSensor2ComboBox, tSensor2TextBox), new KeyValuePair<ComboBox, TextBox>(tSensor3ComboBox, tSensor3TextBox) };

      var inited = new[] { false, false, false };

      // First pass: a box whose current text equals a stored id gets its combo set to that id's
      // first matching slot. The handler stays attached here, so each such change rewrites the
      // cells.
      foreach (var d in sensorControls) {
        var combo = d.Key;
        var textbox = d.Value;
        if (textbox.Text.Length > 0 && storedIds.Contains(textbox.Text)) {
          var index = Array.IndexOf(storedIds, textbox.Text);
          combo.SelectedIndex = index;
          inited[index] = true;
        }
      }

      // Second pass: each box without a match takes the lowest unclaimed slot. There is always
      // one, because every first-pass match claims at most one slot. On a first load, with all
      // boxes empty, boxes 1, 2 and 3 take slots 0, 1 and 2.
      foreach (var d in sensorControls) {
        var combo = d.Key;
        var textbox = d.Value;
        if (textbox.Text.Length == 0 || !storedIds.Contains(textbox.Text)) {
          var index = Array.IndexOf(inited, false);
          // The handlers are detached while the combo and text are set. Otherwise GetTSensorString
          // would write partly updated boxes back into the cells in the middle of the pass.
          combo.SelectedIndexChanged -= SensorParamsChanged;
          combo.SelectedIndex = index;
          combo.SelectedIndexChanged += SensorParamsChanged;
          textbox.TextChanged -= SensorParamsChanged;
          // A stored value equal to EmptyTSensorValue is shown as an empty box. Any other value,
          // including an empty one, is shown as it is.
          textbox.Text = storedIds[index] == EmptyTSensorValue ? string.Empty : storedIds[index];
          textbox.TextChanged += SensorParamsChanged;
          inited[index] = true;
        }
      }
    }

    /// <summary>
    /// Passes the combo's own Enabled state back in, so only the setup button responds to the new
    /// selection.
    /// </summary>
    private void dualLLSModecomboBox_SelectedValueChanged(object sender, EventArgs e)
    {
      CheckDualLLSMode(((ComboBox)sender).Enabled);
    }

    /// <summary>
    /// Enables the dual LLS combo according to the argument. The setup button is enabled only when
    /// that combo is enabled and its selected code is "1"; code "0", no selection or any other
    /// value disables the button.
    /// </summary>
    private void CheckDualLLSMode(bool enable)
    {
      dualLLSModecomboBox.Enabled = enable;

      switch ((string) dualLLSModecomboBox.SelectedValue)
      {
        case "0":
          enable = false;
          break;
        case "1":
          enable = true;
          break;
        default:
          enable = false;
          break;
      }
      llsSetupButton.Enabled = enable && dualLLSModecomboBox.Enabled;
    }

    /// <summary>
    /// Designer container disposed in Dispose when it is not null.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Standard designer disposal: releases the container's components when disposing, then lets
    /// UserControl release the child controls.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer-built layout: thirteen group boxes, each holding one TableLayoutPanel, with
    /// captions and positions from this control's resources. It sets ranges that the constructor
    /// partly overrides, for example auto-answer 1 to 10 (default 5), movement filter stop 1 to 255
    /// (default 25), microphone 0 to 14 and speaker 0 to 100. It attaches the Leave handler to all
    /// ten NumericUpDowns, the mode and dual-LLS selection handlers, and the clear and setup
    /// buttons.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalParametersUserControl));
      this.staticNavigationGroupBox = new System.Windows.Forms.GroupBox();
      this.staticNavigationTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.staticNavigationComboBox = new System.Windows.Forms.ComboBox();
      this.staticNavigationEnableCaptionLabel = new System.Windows.Forms.Label();
      this.temperatureSettingsGroupBox = new System.Windows.Forms.GroupBox();
      this.temperatureTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.tSensor2IdCaptionLabel = new System.Windows.Forms.Label();
      this.tSensor3IdCaptionLabel = new System.Windows.Forms.Label();
      this.tSensor1IdCaptionLabel = new System.Windows.Forms.Label();
      this.tSensor1ComboBox = new System.Windows.Forms.ComboBox();
      this.tSensor2ComboBox = new System.Windows.Forms.ComboBox();
      this.tSensor3ComboBox = new System.Windows.Forms.ComboBox();
      this.tSensor1TextBox = new System.Windows.Forms.TextBox();
      this.tSensor2TextBox = new System.Windows.Forms.TextBox();
      this.tSensor3TextBox = new System.Windows.Forms.TextBox();
      this.clearButton = new System.Windows.Forms.Button();
      this.voiceTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.speakerLevelCaptionLabel = new System.Windows.Forms.Label();
      this.microphoneLevelCaptionLabel = new System.Windows.Forms.Label();
      this.speakerLevelTrackBar = new System.Windows.Forms.TrackBar();
      this.microphoneLevelTrackBar = new System.Windows.Forms.TrackBar();
      this.micofoneLevelLabel = new System.Windows.Forms.Label();
      this.speakLevelLabel = new System.Windows.Forms.Label();
      this.voiceSettingsGroupBox = new System.Windows.Forms.GroupBox();
      this.callTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.autoAnswerCaptionLabel = new System.Windows.Forms.Label();
      this.callTriggerComboBox = new System.Windows.Forms.ComboBox();
      this.callTriggerCaptionLabel = new System.Windows.Forms.Label();
      this.callNumberCaptionLabel = new System.Windows.Forms.Label();
      this.callNumberTextBox = new System.Windows.Forms.TextBox();
      this.ringtoneCaptionLabel = new System.Windows.Forms.Label();
      this.ringtoneComboBox = new System.Windows.Forms.ComboBox();
      this.autoAnswerNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.callSettingsGroupBox = new System.Windows.Forms.GroupBox();
      this.analogInputSettingsGroupBox = new System.Windows.Forms.GroupBox();
      this.analogInputTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.analogInput34RangeCaptionLabel = new System.Windows.Forms.Label();
      this.analogInput12ComboBox = new System.Windows.Forms.ComboBox();
      this.analogInput12RangeCaptionLabel = new System.Windows.Forms.Label();
      this.analogInput34ComboBox = new System.Windows.Forms.ComboBox();
      this.recordsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.dismissTsComboBox = new System.Windows.Forms.ComboBox();
      this.dismissTsCaptionLabel = new System.Windows.Forms.Label();
      this.networkPingTimeoutCaptionLabel = new System.Windows.Forms.Label();
      this.activeDatalinkTimeoutUnitsLabel = new System.Windows.Forms.Label();
      this.sortingComboBox = new System.Windows.Forms.ComboBox();
      this.activeDatalinkTimeoutNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.sortingCaptionLabel = new System.Windows.Forms.Label();
      this.activeDatalinkTimeoutCaptionLabel = new System.Windows.Forms.Label();
      this.networkPingTimeoutNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.pingTimeoutUnitsLabel = new System.Windows.Forms.Label();
      this.recordSettingsGroupBox = new System.Windows.Forms.GroupBox();
      this.profileChangeOnEventTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.enableDisableOnEventCaptionLabel = new System.Windows.Forms.Label();
      this.enableDisableOnEventComboBox = new System.Windows.Forms.ComboBox();
      this.profileSettingsGroupBox = new System.Windows.Forms.GroupBox();
      this.gnssTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.satelliteSystemCaptionLabel = new System.Windows.Forms.Label();
      this.satteliteSystemComboBox = new System.Windows.Forms.ComboBox();
      this.gnssGroupBox = new System.Windows.Forms.GroupBox();
      this.accelerometerTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.movementFilterStopUnitsLabel = new System.Windows.Forms.Label();
      this.movementFilterStartNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.movementFilterStopNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.movementFilterStartCaptionLabel = new System.Windows.Forms.Label();
      this.movementFilterStopCaptionLabel = new System.Windows.Forms.Label();
      this.movementFilterStartUnitsLabel = new System.Windows.Forms.Label();
      this.accelerometerGroupBox = new System.Windows.Forms.GroupBox();
      this.com2TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.modeComboBox = new System.Windows.Forms.ComboBox();
      this.baudrateComboBox = new System.Windows.Forms.ComboBox();
      this.prefix3NumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.prefix3CaptionLabel = new System.Windows.Forms.Label();
      this.binaryTimeoutNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.prefix2NumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.prefix1NumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.prefix2CaptionLabel = new System.Windows.Forms.Label();
      this.prefix1CaptionLabel = new System.Windows.Forms.Label();
      this.parityCaptionLabel = new System.Windows.Forms.Label();
      this.modeCaptionLabel = new System.Windows.Forms.Label();
      this.parityComboBox = new System.Windows.Forms.ComboBox();
      this.baudrateLabel = new System.Windows.Forms.Label();
      this.binaryTimeoutCaptionLabel = new System.Windows.Forms.Label();
      this.llsSetupButton = new System.Windows.Forms.Button();
      this.dualLLSModecomboBox = new System.Windows.Forms.ComboBox();
      this.com2GroupBox = new System.Windows.Forms.GroupBox();
      this.com1SettingsGroupBox = new System.Windows.Forms.GroupBox();
      this.com1TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.com1BaudrateComboBox = new System.Windows.Forms.ComboBox();
      this.baudrateCaptionLabel = new System.Windows.Forms.Label();
      this.com1ModeComboBox = new System.Windows.Forms.ComboBox();
      this.com1ModeLabel = new System.Windows.Forms.Label();
      this.odometerSettingsGroupBox = new System.Windows.Forms.GroupBox();
      this.odometerTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.startValueNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.continuousOdometerCaptionLabel = new System.Windows.Forms.Label();
      this.startValueCaptionLabel = new System.Windows.Forms.Label();
      this.continuousOdometerComboBox = new System.Windows.Forms.ComboBox();
      this.garminSettingsGroupBox = new System.Windows.Forms.GroupBox();
      this.gaminTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.multipacketCaptionLabel = new System.Windows.Forms.Label();
      this.multipacketComboBox = new System.Windows.Forms.ComboBox();
      this.garminPingFilterCaptionLabel = new System.Windows.Forms.Label();
      this.garminUnicodeFilterCaptionLabel = new System.Windows.Forms.Label();
      this.garminPingFilterComboBox = new System.Windows.Forms.ComboBox();
      this.garminUnicodeFilterComboBox = new System.Windows.Forms.ComboBox();
      this.staticNavigationGroupBox.SuspendLayout();
      this.staticNavigationTableLayoutPanel.SuspendLayout();
      this.temperatureSettingsGroupBox.SuspendLayout();
      this.temperatureTableLayoutPanel.SuspendLayout();
      this.voiceTableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.speakerLevelTrackBar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.microphoneLevelTrackBar)).BeginInit();
      this.voiceSettingsGroupBox.SuspendLayout();
      this.callTableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.autoAnswerNumericUpDown)).BeginInit();
      this.callSettingsGroupBox.SuspendLayout();
      this.analogInputSettingsGroupBox.SuspendLayout();
      this.analogInputTableLayoutPanel.SuspendLayout();
      this.recordsTableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.activeDatalinkTimeoutNumericUpDown)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.networkPingTimeoutNumericUpDown)).BeginInit();
      this.recordSettingsGroupBox.SuspendLayout();
      this.profileChangeOnEventTableLayoutPanel.SuspendLayout();
      this.profileSettingsGroupBox.SuspendLayout();
      this.gnssTableLayoutPanel.SuspendLayout();
      this.gnssGroupBox.SuspendLayout();
      this.accelerometerTableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.movementFilterStartNumericUpDown)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.movementFilterStopNumericUpDown)).BeginInit();
      this.accelerometerGroupBox.SuspendLayout();
      this.com2TableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.prefix3NumericUpDown)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.binaryTimeoutNumericUpDown)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.prefix2NumericUpDown)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.prefix1NumericUpDown)).BeginInit();
      this.com2GroupBox.SuspendLayout();
      this.com1SettingsGroupBox.SuspendLayout();
      this.com1TableLayoutPanel.SuspendLayout();
      this.odometerSettingsGroupBox.SuspendLayout();
      this.odometerTableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.startValueNumericUpDown)).BeginInit();
      this.garminSettingsGroupBox.SuspendLayout();
      this.gaminTableLayoutPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // staticNavigationGroupBox
      // 
      this.staticNavigationGroupBox.Controls.Add(this.staticNavigationTableLayoutPanel);
      resources.ApplyResources(this.staticNavigationGroupBox, "staticNavigationGroupBox");
      this.staticNavigationGroupBox.Name = "staticNavigationGroupBox";
      this.staticNavigationGroupBox.TabStop = false;
      // 
      // staticNavigationTableLayoutPanel
      // 
      resources.ApplyResources(this.staticNavigationTableLayoutPanel, "staticNavigationTableLayoutPanel");
      this.staticNavigationTableLayoutPanel.Controls.Add(this.staticNavigationComboBox, 1, 0);
      this.staticNavigationTableLayoutPanel.Controls.Add(this.staticNavigationEnableCaptionLabel, 0, 0);
      this.staticNavigationTableLayoutPanel.Name = "staticNavigationTableLayoutPanel";
      // 
      // staticNavigationComboBox
      // 
      resources.ApplyResources(this.staticNavigationComboBox, "staticNavigationComboBox");
      this.staticNavigationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.staticNavigationComboBox.FormattingEnabled = true;
      this.staticNavigationComboBox.Name = "staticNavigationComboBox";
      // 
      // staticNavigationEnableCaptionLabel
      // 
      resources.ApplyResources(this.staticNavigationEnableCaptionLabel, "staticNavigationEnableCaptionLabel");
      this.staticNavigationEnableCaptionLabel.Name = "staticNavigationEnableCaptionLabel";
      // 
      // temperatureSettingsGroupBox
      // 
      this.temperatureSettingsGroupBox.Controls.Add(this.temperatureTableLayoutPanel);
      resources.ApplyResources(this.temperatureSettingsGroupBox, "temperatureSettingsGroupBox");
      this.temperatureSettingsGroupBox.Name = "temperatureSettingsGroupBox";
      this.temperatureSettingsGroupBox.TabStop = false;
      // 
      // temperatureTableLayoutPanel
      // 
      resources.ApplyResources(this.temperatureTableLayoutPanel, "temperatureTableLayoutPanel");
      this.temperatureTableLayoutPanel.Controls.Add(this.tSensor2IdCaptionLabel, 0, 1);
      this.temperatureTableLayoutPanel.Controls.Add(this.tSensor3IdCaptionLabel, 0, 2);
      this.temperatureTableLayoutPanel.Controls.Add(this.tSensor1IdCaptionLabel, 0, 0);
      this.temperatureTableLayoutPanel.Controls.Add(this.tSensor1ComboBox, 2, 0);
      this.temperatureTableLayoutPanel.Controls.Add(this.tSensor2ComboBox, 2, 1);
      this.temperatureTableLayoutPanel.Controls.Add(this.tSensor3ComboBox, 2, 2);
      this.temperatureTableLayoutPanel.Controls.Add(this.tSensor1TextBox, 1, 0);
      this.temperatureTableLayoutPanel.Controls.Add(this.tSensor2TextBox, 1, 1);
      this.temperatureTableLayoutPanel.Controls.Add(this.tSensor3TextBox, 1, 2);
      this.temperatureTableLayoutPanel.Controls.Add(this.clearButton, 1, 3);
      this.temperatureTableLayoutPanel.Name = "temperatureTableLayoutPanel";
      // 
      // tSensor2IdCaptionLabel
      // 
      resources.ApplyResources(this.tSensor2IdCaptionLabel, "tSensor2IdCaptionLabel");
      this.tSensor2IdCaptionLabel.Name = "tSensor2IdCaptionLabel";
      // 
      // tSensor3IdCaptionLabel
      // 
      resources.ApplyResources(this.tSensor3IdCaptionLabel, "tSensor3IdCaptionLabel");
      this.tSensor3IdCaptionLabel.Name = "tSensor3IdCaptionLabel";
      // 
      // tSensor1IdCaptionLabel
      // 
      resources.ApplyResources(this.tSensor1IdCaptionLabel, "tSensor1IdCaptionLabel");
      this.tSensor1IdCaptionLabel.Name = "tSensor1IdCaptionLabel";
      // 
      // tSensor1ComboBox
      // 
      resources.ApplyResources(this.tSensor1ComboBox, "tSensor1ComboBox");
      this.tSensor1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.tSensor1ComboBox.FormattingEnabled = true;
      this.tSensor1ComboBox.Name = "tSensor1ComboBox";
      // 
      // tSensor2ComboBox
      // 
      resources.ApplyResources(this.tSensor2ComboBox, "tSensor2ComboBox");
      this.tSensor2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.tSensor2ComboBox.FormattingEnabled = true;
      this.tSensor2ComboBox.Name = "tSensor2ComboBox";
      // 
      // tSensor3ComboBox
      // 
      resources.ApplyResources(this.tSensor3ComboBox, "tSensor3ComboBox");
      this.tSensor3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.tSensor3ComboBox.FormattingEnabled = true;
      this.tSensor3ComboBox.Name = "tSensor3ComboBox";
      // 
      // tSensor1TextBox
      // 
      resources.ApplyResources(this.tSensor1TextBox, "tSensor1TextBox");
      this.tSensor1TextBox.Name = "tSensor1TextBox";
      this.tSensor1TextBox.ReadOnly = true;
      // 
      // tSensor2TextBox
      // 
      resources.ApplyResources(this.tSensor2TextBox, "tSensor2TextBox");
      this.tSensor2TextBox.Name = "tSensor2TextBox";
      this.tSensor2TextBox.ReadOnly = true;
      // 
      // tSensor3TextBox
      // 
      resources.ApplyResources(this.tSensor3TextBox, "tSensor3TextBox");
      this.tSensor3TextBox.Name = "tSensor3TextBox";
      this.tSensor3TextBox.ReadOnly = true;
      // 
      // clearButton
      // 
      resources.ApplyResources(this.clearButton, "clearButton");
      this.clearButton.Name = "clearButton";
      this.clearButton.UseVisualStyleBackColor = true;
      this.clearButton.Click += new System.EventHandler(this.clearSensorValuesButton_Click);
      // 
      // voiceTableLayoutPanel
      // 
      resources.ApplyResources(this.voiceTableLayoutPanel, "voiceTableLayoutPanel");
      this.voiceTableLayoutPanel.Controls.Add(this.speakerLevelCaptionLabel, 0, 1);
      this.voiceTableLayoutPanel.Controls.Add(this.microphoneLevelCaptionLabel, 0, 0);
      this.voiceTableLayoutPanel.Controls.Add(this.speakerLevelTrackBar, 1, 1);
      this.voiceTableLayoutPanel.Controls.Add(this.microphoneLevelTrackBar, 1, 0);
      this.voiceTableLayoutPanel.Controls.Add(this.micofoneLevelLabel, 2, 0);
      this.voiceTableLayoutPanel.Controls.Add(this.speakLevelLabel, 2, 1);
      this.voiceTableLayoutPanel.Name = "voiceTableLayoutPanel";
      // 
      // speakerLevelCaptionLabel
      // 
      resources.ApplyResources(this.speakerLevelCaptionLabel, "speakerLevelCaptionLabel");
      this.speakerLevelCaptionLabel.Name = "speakerLevelCaptionLabel";
      // 
      // microphoneLevelCaptionLabel
      // 
      resources.ApplyResources(this.microphoneLevelCaptionLabel, "microphoneLevelCaptionLabel");
      this.microphoneLevelCaptionLabel.Name = "microphoneLevelCaptionLabel";
      // 
      // speakerLevelTrackBar
      // 
      resources.ApplyResources(this.speakerLevelTrackBar, "speakerLevelTrackBar");
      this.speakerLevelTrackBar.LargeChange = 10;
      this.speakerLevelTrackBar.Maximum = 100;
      this.speakerLevelTrackBar.Name = "speakerLevelTrackBar";
      this.speakerLevelTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
      this.speakerLevelTrackBar.ValueChanged += new System.EventHandler(this.speakerTrackBar_ValueChanged);
      // 
      // microphoneLevelTrackBar
      // 
      resources.ApplyResources(this.microphoneLevelTrackBar, "microphoneLevelTrackBar");
      this.microphoneLevelTrackBar.LargeChange = 2;
      this.microphoneLevelTrackBar.Maximum = 14;
      this.microphoneLevelTrackBar.Name = "microphoneLevelTrackBar";
      this.microphoneLevelTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
      this.microphoneLevelTrackBar.ValueChanged += new System.EventHandler(this.microphoneTrackBar_ValueChanged);
      // 
      // micofoneLevelLabel
      // 
      resources.ApplyResources(this.micofoneLevelLabel, "micofoneLevelLabel");
      this.micofoneLevelLabel.Name = "micofoneLevelLabel";
      // 
      // speakLevelLabel
      // 
      resources.ApplyResources(this.speakLevelLabel, "speakLevelLabel");
      this.speakLevelLabel.Name = "speakLevelLabel";
      // 
      // voiceSettingsGroupBox
      // 
      this.voiceSettingsGroupBox.Controls.Add(this.voiceTableLayoutPanel);
      resources.ApplyResources(this.voiceSettingsGroupBox, "voiceSettingsGroupBox");
      this.voiceSettingsGroupBox.Name = "voiceSettingsGroupBox";
      this.voiceSettingsGroupBox.TabStop = false;
      // 
      // callTableLayoutPanel
      // 
      resources.ApplyResources(this.callTableLayoutPanel, "callTableLayoutPanel");
      this.callTableLayoutPanel.Controls.Add(this.autoAnswerCaptionLabel, 0, 3);
      this.callTableLayoutPanel.Controls.Add(this.callTriggerComboBox, 1, 1);
      this.callTableLayoutPanel.Controls.Add(this.callTriggerCaptionLabel, 0, 1);
      this.callTableLayoutPanel.Controls.Add(this.callNumberCaptionLabel, 0, 0);
      this.callTableLayoutPanel.Controls.Add(this.callNumberTextBox, 1, 0);
      this.callTableLayoutPanel.Controls.Add(this.ringtoneCaptionLabel, 0, 2);
      this.callTableLayoutPanel.Controls.Add(this.ringtoneComboBox, 1, 2);
      this.callTableLayoutPanel.Controls.Add(this.autoAnswerNumericUpDown, 1, 3);
      this.callTableLayoutPanel.Name = "callTableLayoutPanel";
      // 
      // autoAnswerCaptionLabel
      // 
      resources.ApplyResources(this.autoAnswerCaptionLabel, "autoAnswerCaptionLabel");
      this.autoAnswerCaptionLabel.Name = "autoAnswerCaptionLabel";
      // 
      // callTriggerComboBox
      // 
      resources.ApplyResources(this.callTriggerComboBox, "callTriggerComboBox");
      this.callTriggerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.callTriggerComboBox.FormattingEnabled = true;
      this.callTriggerComboBox.Name = "callTriggerComboBox";
      // 
      // callTriggerCaptionLabel
      // 
      resources.ApplyResources(this.callTriggerCaptionLabel, "callTriggerCaptionLabel");
      this.callTriggerCaptionLabel.Name = "callTriggerCaptionLabel";
      // 
      // callNumberCaptionLabel
      // 
      resources.ApplyResources(this.callNumberCaptionLabel, "callNumberCaptionLabel");
      this.callNumberCaptionLabel.Name = "callNumberCaptionLabel";
      // 
      // callNumberTextBox
      // 
      resources.ApplyResources(this.callNumberTextBox, "callNumberTextBox");
      this.callNumberTextBox.Name = "callNumberTextBox";
      // 
      // ringtoneCaptionLabel
      // 
      resources.ApplyResources(this.ringtoneCaptionLabel, "ringtoneCaptionLabel");
      this.ringtoneCaptionLabel.Name = "ringtoneCaptionLabel";
      // 
      // ringtoneComboBox
      // 
      resources.ApplyResources(this.ringtoneComboBox, "ringtoneComboBox");
      this.ringtoneComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.ringtoneComboBox.FormattingEnabled = true;
      this.ringtoneComboBox.Name = "ringtoneComboBox";
      // 
      // autoAnswerNumericUpDown
      // 
      resources.ApplyResources(this.autoAnswerNumericUpDown, "autoAnswerNumericUpDown");
      this.autoAnswerNumericUpDown.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
      this.autoAnswerNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      this.autoAnswerNumericUpDown.Name = "autoAnswerNumericUpDown";
      this.autoAnswerNumericUpDown.Value = new decimal(new int[] { 5, 0, 0, 0 });
      this.autoAnswerNumericUpDown.Leave += new System.EventHandler(this.ValueNumericUpDown_Leave);
      // 
      // callSettingsGroupBox
      // 
      this.callSettingsGroupBox.Controls.Add(this.callTableLayoutPanel);
      resources.ApplyResources(this.callSettingsGroupBox, "callSettingsGroupBox");
      this.callSettingsGroupBox.Name = "callSettingsGroupBox";
      this.callSettingsGroupBox.TabStop = false;
      // 
      // analogInputSettingsGroupBox
      // 
      this.analogInputSettingsGroupBox.Controls.Add(this.analogInputTableLayoutPanel);
      resources.ApplyResources(this.analogInputSettingsGroupBox, "analogInputSettingsGroupBox");
      this.analogInputSettingsGroupBox.Name = "analogInputSettingsGroupBox";
      this.analogInputSettingsGroupBox.TabStop = false;
      // 
      // analogInputTableLayoutPanel
      // 
      resources.ApplyResources(this.analogInputTableLayoutPanel, "analogInputTableLayoutPanel");
      this.analogInputTableLayoutPanel.Controls.Add(this.analogInput34RangeCaptionLabel, 0, 1);
      this.analogInputTableLayoutPanel.Controls.Add(this.analogInput12ComboBox, 1, 0);
      this.analogInputTableLayoutPanel.Controls.Add(this.analogInput12RangeCaptionLabel, 0, 0);
      this.analogInputTableLayoutPanel.Controls.Add(this.analogInput34ComboBox, 1, 1);
      this.analogInputTableLayoutPanel.Name = "analogInputTableLayoutPanel";
      // 
      // analogInput34RangeCaptionLabel
      // 
      resources.ApplyResources(this.analogInput34RangeCaptionLabel, "analogInput34RangeCaptionLabel");
      this.analogInput34RangeCaptionLabel.Name = "analogInput34RangeCaptionLabel";
      // 
      // analogInput12ComboBox
      // 
      resources.ApplyResources(this.analogInput12ComboBox, "analogInput12ComboBox");
      this.analogInput12ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.analogInput12ComboBox.FormattingEnabled = true;
      this.analogInput12ComboBox.Name = "analogInput12ComboBox";
      // 
      // analogInput12RangeCaptionLabel
      // 
      resources.ApplyResources(this.analogInput12RangeCaptionLabel, "analogInput12RangeCaptionLabel");
      this.analogInput12RangeCaptionLabel.Name = "analogInput12RangeCaptionLabel";
      // 
      // analogInput34ComboBox
      // 
      resources.ApplyResources(this.analogInput34ComboBox, "analogInput34ComboBox");
      this.analogInput34ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.analogInput34ComboBox.FormattingEnabled = true;
      this.analogInput34ComboBox.Name = "analogInput34ComboBox";
      // 
      // recordsTableLayoutPanel
      // 
      resources.ApplyResources(this.recordsTableLayoutPanel, "recordsTableLayoutPanel");
      this.recordsTableLayoutPanel.Controls.Add(this.dismissTsComboBox, 1, 3);
      this.recordsTableLayoutPanel.Controls.Add(this.dismissTsCaptionLabel, 0, 3);
      this.recordsTableLayoutPanel.Controls.Add(this.networkPingTimeoutCaptionLabel, 0, 2);
      this.recordsTableLayoutPanel.Controls.Add(this.activeDatalinkTimeoutUnitsLabel, 2, 1);
      this.recordsTableLayoutPanel.Controls.Add(this.sortingComboBox, 1, 0);
      this.recordsTableLayoutPanel.Controls.Add(this.activeDatalinkTimeoutNumericUpDown, 1, 1);
      this.recordsTableLayoutPanel.Controls.Add(this.sortingCaptionLabel, 0, 0);
      this.recordsTableLayoutPanel.Controls.Add(this.activeDatalinkTimeoutCaptionLabel, 0, 1);
      this.recordsTableLayoutPanel.Controls.Add(this.networkPingTimeoutNumericUpDown, 1, 2);
      this.recordsTableLayoutPanel.Controls.Add(this.pingTimeoutUnitsLabel, 2, 2);
      this.recordsTableLayoutPanel.Name = "recordsTableLayoutPanel";
      // 
      // dismissTsComboBox
      // 
      resources.ApplyResources(this.dismissTsComboBox, "dismissTsComboBox");
      this.dismissTsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.dismissTsComboBox.FormattingEnabled = true;
      this.dismissTsComboBox.Name = "dismissTsComboBox";
      // 
      // dismissTsCaptionLabel
      // 
      resources.ApplyResources(this.dismissTsCaptionLabel, "dismissTsCaptionLabel");
      this.dismissTsCaptionLabel.Name = "dismissTsCaptionLabel";
      // 
      // networkPingTimeoutCaptionLabel
      // 
      resources.ApplyResources(this.networkPingTimeoutCaptionLabel, "networkPingTimeoutCaptionLabel");
      this.networkPingTimeoutCaptionLabel.Name = "networkPingTimeoutCaptionLabel";
      // 
      // activeDatalinkTimeoutUnitsLabel
      // 
      resources.ApplyResources(this.activeDatalinkTimeoutUnitsLabel, "activeDatalinkTimeoutUnitsLabel");
      this.activeDatalinkTimeoutUnitsLabel.Name = "activeDatalinkTimeoutUnitsLabel";
      // 
      // sortingComboBox
      // 
      resources.ApplyResources(this.sortingComboBox, "sortingComboBox");
      this.sortingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.sortingComboBox.FormattingEnabled = true;
      this.sortingComboBox.Name = "sortingComboBox";
      // 
      // activeDatalinkTimeoutNumericUpDown
      // 
      resources.ApplyResources(this.activeDatalinkTimeoutNumericUpDown, "activeDatalinkTimeoutNumericUpDown");
      this.activeDatalinkTimeoutNumericUpDown.Maximum = new decimal(new int[] { 259200, 0, 0, 0 });
      this.activeDatalinkTimeoutNumericUpDown.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
      this.activeDatalinkTimeoutNumericUpDown.Name = "activeDatalinkTimeoutNumericUpDown";
      this.activeDatalinkTimeoutNumericUpDown.Value = new decimal(new int[] { 5, 0, 0, 0 });
      this.activeDatalinkTimeoutNumericUpDown.Leave += new System.EventHandler(this.ValueNumericUpDown_Leave);
      // 
      // sortingCaptionLabel
      // 
      resources.ApplyResources(this.sortingCaptionLabel, "sortingCaptionLabel");
      this.sortingCaptionLabel.Name = "sortingCaptionLabel";
      // 
      // activeDatalinkTimeoutCaptionLabel
      // 
      resources.ApplyResources(this.activeDatalinkTimeoutCaptionLabel, "activeDatalinkTimeoutCaptionLabel");
      this.activeDatalinkTimeoutCaptionLabel.Name = "activeDatalinkTimeoutCaptionLabel";
      // 
      // networkPingTimeoutNumericUpDown
      // 
      resources.ApplyResources(this.networkPingTimeoutNumericUpDown, "networkPingTimeoutNumericUpDown");
      this.networkPingTimeoutNumericUpDown.Maximum = new decimal(new int[] { 259200, 0, 0, 0 });
      this.networkPingTimeoutNumericUpDown.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
      this.networkPingTimeoutNumericUpDown.Name = "networkPingTimeoutNumericUpDown";
      this.networkPingTimeoutNumericUpDown.Value = new decimal(new int[] { 5, 0, 0, 0 });
      this.networkPingTimeoutNumericUpDown.Leave += new System.EventHandler(this.ValueNumericUpDown_Leave);
      // 
      // pingTimeoutUnitsLabel
      // 
      resources.ApplyResources(this.pingTimeoutUnitsLabel, "pingTimeoutUnitsLabel");
      this.pingTimeoutUnitsLabel.Name = "pingTimeoutUnitsLabel";
      // 
      // recordSettingsGroupBox
      // 
      this.recordSettingsGroupBox.Controls.Add(this.recordsTableLayoutPanel);
      resources.ApplyResources(this.recordSettingsGroupBox, "recordSettingsGroupBox");
      this.recordSettingsGroupBox.Name = "recordSettingsGroupBox";
      this.recordSettingsGroupBox.TabStop = false;
      // 
      // profileChangeOnEventTableLayoutPanel
      // 
      resources.ApplyResources(this.profileChangeOnEventTableLayoutPanel, "profileChangeOnEventTableLayoutPanel");
      this.profileChangeOnEventTableLayoutPanel.Controls.Add(this.enableDisableOnEventCaptionLabel, 0, 0);
      this.profileChangeOnEventTableLayoutPanel.Controls.Add(this.enableDisableOnEventComboBox, 1, 0);
      this.profileChangeOnEventTableLayoutPanel.Name = "profileChangeOnEventTableLayoutPanel";
      // 
      // enableDisableOnEventCaptionLabel
      // 
      resources.ApplyResources(this.enableDisableOnEventCaptionLabel, "enableDisableOnEventCaptionLabel");
      this.enableDisableOnEventCaptionLabel.Name = "enableDisableOnEventCaptionLabel";
      // 
      // enableDisableOnEventComboBox
      // 
      resources.ApplyResources(this.enableDisableOnEventComboBox, "enableDisableOnEventComboBox");
      this.enableDisableOnEventComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.enableDisableOnEventComboBox.FormattingEnabled = true;
      this.enableDisableOnEventComboBox.Name = "enableDisableOnEventComboBox";
      // 
      // profileSettingsGroupBox
      // 
      this.profileSettingsGroupBox.Controls.Add(this.profileChangeOnEventTableLayoutPanel);
      resources.ApplyResources(this.profileSettingsGroupBox, "profileSettingsGroupBox");
      this.profileSettingsGroupBox.Name = "profileSettingsGroupBox";
      this.profileSettingsGroupBox.TabStop = false;
      // 
      // gnssTableLayoutPanel
      // 
      resources.ApplyResources(this.gnssTableLayoutPanel, "gnssTableLayoutPanel");
      this.gnssTableLayoutPanel.Controls.Add(this.satelliteSystemCaptionLabel, 0, 0);
      this.gnssTableLayoutPanel.Controls.Add(this.satteliteSystemComboBox, 1, 0);
      this.gnssTableLayoutPanel.Name = "gnssTableLayoutPanel";
      // 
      // satelliteSystemCaptionLabel
      // 
      resources.ApplyResources(this.satelliteSystemCaptionLabel, "satelliteSystemCaptionLabel");
      this.satelliteSystemCaptionLabel.Name = "satelliteSystemCaptionLabel";
      // 
      // satteliteSystemComboBox
      // 
      resources.ApplyResources(this.satteliteSystemComboBox, "satteliteSystemComboBox");
      this.satteliteSystemComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.satteliteSystemComboBox.FormattingEnabled = true;
      this.satteliteSystemComboBox.Name = "satteliteSystemComboBox";
      // 
      // gnssGroupBox
      // 
      this.gnssGroupBox.Controls.Add(this.gnssTableLayoutPanel);
      resources.ApplyResources(this.gnssGroupBox, "gnssGroupBox");
      this.gnssGroupBox.Name = "gnssGroupBox";
      this.gnssGroupBox.TabStop = false;
      // 
      // accelerometerTableLayoutPanel
      // 
      resources.ApplyResources(this.accelerometerTableLayoutPanel, "accelerometerTableLayoutPanel");
      this.accelerometerTableLayoutPanel.Controls.Add(this.movementFilterStopUnitsLabel, 2, 1);
      this.accelerometerTableLayoutPanel.Controls.Add(this.movementFilterStartNumericUpDown, 1, 0);
      this.accelerometerTableLayoutPanel.Controls.Add(this.movementFilterStopNumericUpDown, 1, 1);
      this.accelerometerTableLayoutPanel.Controls.Add(this.movementFilterStartCaptionLabel, 0, 0);
      this.accelerometerTableLayoutPanel.Controls.Add(this.movementFilterStopCaptionLabel, 0, 1);
      this.accelerometerTableLayoutPanel.Controls.Add(this.movementFilterStartUnitsLabel, 2, 0);
      this.accelerometerTableLayoutPanel.Name = "accelerometerTableLayoutPanel";
      // 
      // movementFilterStopUnitsLabel
      // 
      resources.ApplyResources(this.movementFilterStopUnitsLabel, "movementFilterStopUnitsLabel");
      this.movementFilterStopUnitsLabel.Name = "movementFilterStopUnitsLabel";
      // 
      // movementFilterStartNumericUpDown
      // 
      resources.ApplyResources(this.movementFilterStartNumericUpDown, "movementFilterStartNumericUpDown");
      this.movementFilterStartNumericUpDown.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
      this.movementFilterStartNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      this.movementFilterStartNumericUpDown.Name = "movementFilterStartNumericUpDown";
      this.movementFilterStartNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
      this.movementFilterStartNumericUpDown.Leave += new System.EventHandler(this.ValueNumericUpDown_Leave);
      // 
      // movementFilterStopNumericUpDown
      // 
      resources.ApplyResources(this.movementFilterStopNumericUpDown, "movementFilterStopNumericUpDown");
      this.movementFilterStopNumericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
      this.movementFilterStopNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      this.movementFilterStopNumericUpDown.Name = "movementFilterStopNumericUpDown";
      this.movementFilterStopNumericUpDown.Value = new decimal(new int[] { 25, 0, 0, 0 });
      this.movementFilterStopNumericUpDown.Leave += new System.EventHandler(this.ValueNumericUpDown_Leave);
      // 
      // movementFilterStartCaptionLabel
      // 
      resources.ApplyResources(this.movementFilterStartCaptionLabel, "movementFilterStartCaptionLabel");
      this.movementFilterStartCaptionLabel.Name = "movementFilterStartCaptionLabel";
      // 
      // movementFilterStopCaptionLabel
      // 
      resources.ApplyResources(this.movementFilterStopCaptionLabel, "movementFilterStopCaptionLabel");
      this.movementFilterStopCaptionLabel.Name = "movementFilterStopCaptionLabel";
      // 
      // movementFilterStartUnitsLabel
      // 
      resources.ApplyResources(this.movementFilterStartUnitsLabel, "movementFilterStartUnitsLabel");
      this.movementFilterStartUnitsLabel.Name = "movementFilterStartUnitsLabel";
      // 
      // accelerometerGroupBox
      // 
      this.accelerometerGroupBox.Controls.Add(this.accelerometerTableLayoutPanel);
      resources.ApplyResources(this.accelerometerGroupBox, "accelerometerGroupBox");
      this.accelerometerGroupBox.Name = "accelerometerGroupBox";
      this.accelerometerGroupBox.TabStop = false;
      // 
      // com2TableLayoutPanel
      // 
      resources.ApplyResources(this.com2TableLayoutPanel, "com2TableLayoutPanel");
      this.com2TableLayoutPanel.Controls.Add(this.modeComboBox, 1, 3);
      this.com2TableLayoutPanel.Controls.Add(this.baudrateComboBox, 1, 0);
      this.com2TableLayoutPanel.Controls.Add(this.prefix3NumericUpDown, 1, 7);
      this.com2TableLayoutPanel.Controls.Add(this.prefix3CaptionLabel, 0, 7);
      this.com2TableLayoutPanel.Controls.Add(this.binaryTimeoutNumericUpDown, 1, 4);
      this.com2TableLayoutPanel.Controls.Add(this.prefix2NumericUpDown, 1, 6);
      this.com2TableLayoutPanel.Controls.Add(this.prefix1NumericUpDown, 1, 5);
      this.com2TableLayoutPanel.Controls.Add(this.prefix2CaptionLabel, 0, 6);
      this.com2TableLayoutPanel.Controls.Add(this.prefix1CaptionLabel, 0, 5);
      this.com2TableLayoutPanel.Controls.Add(this.parityCaptionLabel, 0, 2);
      this.com2TableLayoutPanel.Controls.Add(this.modeCaptionLabel, 0, 3);
      this.com2TableLayoutPanel.Controls.Add(this.parityComboBox, 1, 2);
      this.com2TableLayoutPanel.Controls.Add(this.baudrateLabel, 0, 0);
      this.com2TableLayoutPanel.Controls.Add(this.binaryTimeoutCaptionLabel, 0, 4);
      this.com2TableLayoutPanel.Controls.Add(this.llsSetupButton, 1, 1);
      this.com2TableLayoutPanel.Controls.Add(this.dualLLSModecomboBox, 2, 1);
      this.com2TableLayoutPanel.Name = "com2TableLayoutPanel";
      // 
      // modeComboBox
      // 
      resources.ApplyResources(this.modeComboBox, "modeComboBox");
      this.modeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.modeComboBox.FormattingEnabled = true;
      this.modeComboBox.Name = "modeComboBox";
      this.modeComboBox.SelectedIndexChanged += new System.EventHandler(this.com2ModeComboBox_SelectedIndexChanged);
      // 
      // baudrateComboBox
      // 
      resources.ApplyResources(this.baudrateComboBox, "baudrateComboBox");
      this.baudrateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.baudrateComboBox.FormattingEnabled = true;
      this.baudrateComboBox.Name = "baudrateComboBox";
      // 
      // prefix3NumericUpDown
      // 
      resources.ApplyResources(this.prefix3NumericUpDown, "prefix3NumericUpDown");
      this.prefix3NumericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
      this.prefix3NumericUpDown.Name = "prefix3NumericUpDown";
      this.prefix3NumericUpDown.Value = new decimal(new int[] { 5, 0, 0, 0 });
      this.prefix3NumericUpDown.Leave += new System.EventHandler(this.ValueNumericUpDown_Leave);
      // 
      // prefix3CaptionLabel
      // 
      resources.ApplyResources(this.prefix3CaptionLabel, "prefix3CaptionLabel");
      this.prefix3CaptionLabel.Name = "prefix3CaptionLabel";
      // 
      // binaryTimeoutNumericUpDown
      // 
      resources.ApplyResources(this.binaryTimeoutNumericUpDown, "binaryTimeoutNumericUpDown");
      this.binaryTimeoutNumericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
      this.binaryTimeoutNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      this.binaryTimeoutNumericUpDown.Name = "binaryTimeoutNumericUpDown";
      this.binaryTimeoutNumericUpDown.Value = new decimal(new int[] { 5, 0, 0, 0 });
      this.binaryTimeoutNumericUpDown.Leave += new System.EventHandler(this.ValueNumericUpDown_Leave);
      // 
      // prefix2NumericUpDown
      // 
      resources.ApplyResources(this.prefix2NumericUpDown, "prefix2NumericUpDown");
      this.prefix2NumericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
      this.prefix2NumericUpDown.Name = "prefix2NumericUpDown";
      this.prefix2NumericUpDown.Value = new decimal(new int[] { 5, 0, 0, 0 });
      this.prefix2NumericUpDown.Leave += new System.EventHandler(this.ValueNumericUpDown_Leave);
      // 
      // prefix1NumericUpDown
      // 
      resources.ApplyResources(this.prefix1NumericUpDown, "prefix1NumericUpDown");
      this.prefix1NumericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
      this.prefix1NumericUpDown.Name = "prefix1NumericUpDown";
      this.prefix1NumericUpDown.Value = new decimal(new int[] { 5, 0, 0, 0 });
      this.prefix1NumericUpDown.Leave += new System.EventHandler(this.ValueNumericUpDown_Leave);
      // 
      // prefix2CaptionLabel
      // 
      resources.ApplyResources(this.prefix2CaptionLabel, "prefix2CaptionLabel");
      this.prefix2CaptionLabel.Name = "prefix2CaptionLabel";
      // 
      // prefix1CaptionLabel
      // 
      resources.ApplyResources(this.prefix1CaptionLabel, "prefix1CaptionLabel");
      this.prefix1CaptionLabel.Name = "prefix1CaptionLabel";
      // 
      // parityCaptionLabel
      // 
      resources.ApplyResources(this.parityCaptionLabel, "parityCaptionLabel");
      this.parityCaptionLabel.Name = "parityCaptionLabel";
      // 
      // modeCaptionLabel
      // 
      resources.ApplyResources(this.modeCaptionLabel, "modeCaptionLabel");
      this.modeCaptionLabel.Name = "modeCaptionLabel";
      // 
      // parityComboBox
      // 
      resources.ApplyResources(this.parityComboBox, "parityComboBox");
      this.parityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.parityComboBox.FormattingEnabled = true;
      this.parityComboBox.Name = "parityComboBox";
      // 
      // baudrateLabel
      // 
      resources.ApplyResources(this.baudrateLabel, "baudrateLabel");
      this.baudrateLabel.Name = "baudrateLabel";
      // 
      // binaryTimeoutCaptionLabel
      // 
      resources.ApplyResources(this.binaryTimeoutCaptionLabel, "binaryTimeoutCaptionLabel");
      this.binaryTimeoutCaptionLabel.Name = "binaryTimeoutCaptionLabel";
      // 
      // llsSetupButton
      // 
      resources.ApplyResources(this.llsSetupButton, "llsSetupButton");
      this.llsSetupButton.Name = "llsSetupButton";
      this.llsSetupButton.UseVisualStyleBackColor = true;
      this.llsSetupButton.Click += new System.EventHandler(this.llsSetupButton_Click);
      // 
      // dualLLSModecomboBox
      // 
      resources.ApplyResources(this.dualLLSModecomboBox, "dualLLSModecomboBox");
      this.dualLLSModecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.dualLLSModecomboBox.FormattingEnabled = true;
      this.dualLLSModecomboBox.Name = "dualLLSModecomboBox";
      this.dualLLSModecomboBox.SelectedValueChanged += new System.EventHandler(this.dualLLSModecomboBox_SelectedValueChanged);
      // 
      // com2GroupBox
      // 
      this.com2GroupBox.Controls.Add(this.com2TableLayoutPanel);
      resources.ApplyResources(this.com2GroupBox, "com2GroupBox");
      this.com2GroupBox.Name = "com2GroupBox";
      this.com2GroupBox.TabStop = false;
      // 
      // com1SettingsGroupBox
      // 
      this.com1SettingsGroupBox.Controls.Add(this.com1TableLayoutPanel);
      resources.ApplyResources(this.com1SettingsGroupBox, "com1SettingsGroupBox");
      this.com1SettingsGroupBox.Name = "com1SettingsGroupBox";
      this.com1SettingsGroupBox.TabStop = false;
      // 
      // com1TableLayoutPanel
      // 
      resources.ApplyResources(this.com1TableLayoutPanel, "com1TableLayoutPanel");
      this.com1TableLayoutPanel.Controls.Add(this.com1BaudrateComboBox, 1, 0);
      this.com1TableLayoutPanel.Controls.Add(this.baudrateCaptionLabel, 0, 0);
      this.com1TableLayoutPanel.Controls.Add(this.com1ModeComboBox, 1, 1);
      this.com1TableLayoutPanel.Controls.Add(this.com1ModeLabel, 0, 1);
      this.com1TableLayoutPanel.Name = "com1TableLayoutPanel";
      // 
      // com1BaudrateComboBox
      // 
      resources.ApplyResources(this.com1BaudrateComboBox, "com1BaudrateComboBox");
      this.com1BaudrateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.com1BaudrateComboBox.FormattingEnabled = true;
      this.com1BaudrateComboBox.Name = "com1BaudrateComboBox";
      // 
      // baudrateCaptionLabel
      // 
      resources.ApplyResources(this.baudrateCaptionLabel, "baudrateCaptionLabel");
      this.baudrateCaptionLabel.Name = "baudrateCaptionLabel";
      // 
      // com1ModeComboBox
      // 
      resources.ApplyResources(this.com1ModeComboBox, "com1ModeComboBox");
      this.com1ModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.com1ModeComboBox.FormattingEnabled = true;
      this.com1ModeComboBox.Name = "com1ModeComboBox";
      this.com1ModeComboBox.SelectedIndexChanged += new System.EventHandler(this.com1ModeComboBox_SelectedIndexChanged);
      // 
      // com1ModeLabel
      // 
      resources.ApplyResources(this.com1ModeLabel, "com1ModeLabel");
      this.com1ModeLabel.Name = "com1ModeLabel";
      // 
      // odometerSettingsGroupBox
      // 
      this.odometerSettingsGroupBox.Controls.Add(this.odometerTableLayoutPanel);
      resources.ApplyResources(this.odometerSettingsGroupBox, "odometerSettingsGroupBox");
      this.odometerSettingsGroupBox.Name = "odometerSettingsGroupBox";
      this.odometerSettingsGroupBox.TabStop = false;
      // 
      // odometerTableLayoutPanel
      // 
      resources.ApplyResources(this.odometerTableLayoutPanel, "odometerTableLayoutPanel");
      this.odometerTableLayoutPanel.Controls.Add(this.startValueNumericUpDown, 1, 1);
      this.odometerTableLayoutPanel.Controls.Add(this.continuousOdometerCaptionLabel, 0, 0);
      this.odometerTableLayoutPanel.Controls.Add(this.startValueCaptionLabel, 0, 1);
      this.odometerTableLayoutPanel.Controls.Add(this.continuousOdometerComboBox, 1, 0);
      this.odometerTableLayoutPanel.Name = "odometerTableLayoutPanel";
      // 
      // startValueNumericUpDown
      // 
      resources.ApplyResources(this.startValueNumericUpDown, "startValueNumericUpDown");
      this.startValueNumericUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
      this.startValueNumericUpDown.Name = "startValueNumericUpDown";
      this.startValueNumericUpDown.Value = new decimal(new int[] { 5, 0, 0, 0 });
      this.startValueNumericUpDown.Leave += new System.EventHandler(this.ValueNumericUpDown_Leave);
      // 
      // continuousOdometerCaptionLabel
      // 
      resources.ApplyResources(this.continuousOdometerCaptionLabel, "continuousOdometerCaptionLabel");
      this.continuousOdometerCaptionLabel.Name = "continuousOdometerCaptionLabel";
      // 
      // startValueCaptionLabel
      // 
      resources.ApplyResources(this.startValueCaptionLabel, "startValueCaptionLabel");
      this.startValueCaptionLabel.Name = "startValueCaptionLabel";
      // 
      // continuousOdometerComboBox
      // 
      resources.ApplyResources(this.continuousOdometerComboBox, "continuousOdometerComboBox");
      this.continuousOdometerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.continuousOdometerComboBox.FormattingEnabled = true;
      this.continuousOdometerComboBox.Name = "continuousOdometerComboBox";
      // 
      // garminSettingsGroupBox
      // 
      this.garminSettingsGroupBox.Controls.Add(this.gaminTableLayoutPanel);
      resources.ApplyResources(this.garminSettingsGroupBox, "garminSettingsGroupBox");
      this.garminSettingsGroupBox.Name = "garminSettingsGroupBox";
      this.garminSettingsGroupBox.TabStop = false;
      // 
      // gaminTableLayoutPanel
      // 
      resources.ApplyResources(this.gaminTableLayoutPanel, "gaminTableLayoutPanel");
      this.gaminTableLayoutPanel.Controls.Add(this.multipacketCaptionLabel, 0, 2);
      this.gaminTableLayoutPanel.Controls.Add(this.multipacketComboBox, 1, 2);
      this.gaminTableLayoutPanel.Controls.Add(this.garminPingFilterCaptionLabel, 0, 0);
      this.gaminTableLayoutPanel.Controls.Add(this.garminUnicodeFilterCaptionLabel, 0, 1);
      this.gaminTableLayoutPanel.Controls.Add(this.garminPingFilterComboBox, 1, 0);
      this.gaminTableLayoutPanel.Controls.Add(this.garminUnicodeFilterComboBox, 1, 1);
      this.gaminTableLayoutPanel.Name = "gaminTableLayoutPanel";
      // 
      // multipacketCaptionLabel
      // 
      resources.ApplyResources(this.multipacketCaptionLabel, "multipacketCaptionLabel");
      this.multipacketCaptionLabel.Name = "multipacketCaptionLabel";
      // 
      // multipacketComboBox
      // 
      resources.ApplyResources(this.multipacketComboBox, "multipacketComboBox");
      this.multipacketComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.multipacketComboBox.FormattingEnabled = true;
      this.multipacketComboBox.Name = "multipacketComboBox";
      // 
      // garminPingFilterCaptionLabel
      // 
      resources.ApplyResources(this.garminPingFilterCaptionLabel, "garminPingFilterCaptionLabel");
      this.garminPingFilterCaptionLabel.Name = "garminPingFilterCaptionLabel";
      // 
      // garminUnicodeFilterCaptionLabel
      // 
      resources.ApplyResources(this.garminUnicodeFilterCaptionLabel, "garminUnicodeFilterCaptionLabel");
      this.garminUnicodeFilterCaptionLabel.Name = "garminUnicodeFilterCaptionLabel";
      // 
      // garminPingFilterComboBox
      // 
      resources.ApplyResources(this.garminPingFilterComboBox, "garminPingFilterComboBox");
      this.garminPingFilterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.garminPingFilterComboBox.FormattingEnabled = true;
      this.garminPingFilterComboBox.Name = "garminPingFilterComboBox";
      // 
      // garminUnicodeFilterComboBox
      // 
      resources.ApplyResources(this.garminUnicodeFilterComboBox, "garminUnicodeFilterComboBox");
      this.garminUnicodeFilterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.garminUnicodeFilterComboBox.FormattingEnabled = true;
      this.garminUnicodeFilterComboBox.Name = "garminUnicodeFilterComboBox";
      // 
      // GlobalParametersUserControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.garminSettingsGroupBox);
      this.Controls.Add(this.odometerSettingsGroupBox);
      this.Controls.Add(this.com1SettingsGroupBox);
      this.Controls.Add(this.com2GroupBox);
      this.Controls.Add(this.accelerometerGroupBox);
      this.Controls.Add(this.gnssGroupBox);
      this.Controls.Add(this.temperatureSettingsGroupBox);
      this.Controls.Add(this.staticNavigationGroupBox);
      this.Controls.Add(this.recordSettingsGroupBox);
      this.Controls.Add(this.analogInputSettingsGroupBox);
      this.Controls.Add(this.callSettingsGroupBox);
      this.Controls.Add(this.voiceSettingsGroupBox);
      this.Controls.Add(this.profileSettingsGroupBox);
      this.Name = "GlobalParametersUserControl";
      this.staticNavigationGroupBox.ResumeLayout(false);
      this.staticNavigationTableLayoutPanel.ResumeLayout(false);
      this.staticNavigationTableLayoutPanel.PerformLayout();
      this.temperatureSettingsGroupBox.ResumeLayout(false);
      this.temperatureTableLayoutPanel.ResumeLayout(false);
      this.temperatureTableLayoutPanel.PerformLayout();
      this.voiceTableLayoutPanel.ResumeLayout(false);
      this.voiceTableLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.speakerLevelTrackBar)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.microphoneLevelTrackBar)).EndInit();
      this.voiceSettingsGroupBox.ResumeLayout(false);
      this.callTableLayoutPanel.ResumeLayout(false);
      this.callTableLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.autoAnswerNumericUpDown)).EndInit();
      this.callSettingsGroupBox.ResumeLayout(false);
      this.analogInputSettingsGroupBox.ResumeLayout(false);
      this.analogInputTableLayoutPanel.ResumeLayout(false);
      this.analogInputTableLayoutPanel.PerformLayout();
      this.recordsTableLayoutPanel.ResumeLayout(false);
      this.recordsTableLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.activeDatalinkTimeoutNumericUpDown)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.networkPingTimeoutNumericUpDown)).EndInit();
      this.recordSettingsGroupBox.ResumeLayout(false);
      this.profileChangeOnEventTableLayoutPanel.ResumeLayout(false);
      this.profileChangeOnEventTableLayoutPanel.PerformLayout();
      this.profileSettingsGroupBox.ResumeLayout(false);
      this.gnssTableLayoutPanel.ResumeLayout(false);
      this.gnssTableLayoutPanel.PerformLayout();
      this.gnssGroupBox.ResumeLayout(false);
      this.accelerometerTableLayoutPanel.ResumeLayout(false);
      this.accelerometerTableLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.movementFilterStartNumericUpDown)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.movementFilterStopNumericUpDown)).EndInit();
      this.accelerometerGroupBox.ResumeLayout(false);
      this.com2TableLayoutPanel.ResumeLayout(false);
      this.com2TableLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.prefix3NumericUpDown)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.binaryTimeoutNumericUpDown)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.prefix2NumericUpDown)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.prefix1NumericUpDown)).EndInit();
      this.com2GroupBox.ResumeLayout(false);
      this.com1SettingsGroupBox.ResumeLayout(false);
      this.com1TableLayoutPanel.ResumeLayout(false);
      this.com1TableLayoutPanel.PerformLayout();
      this.odometerSettingsGroupBox.ResumeLayout(false);
      this.odometerTableLayoutPanel.ResumeLayout(false);
      this.odometerTableLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.startValueNumericUpDown)).EndInit();
      this.garminSettingsGroupBox.ResumeLayout(false);
      this.gaminTableLayoutPanel.ResumeLayout(false);
      this.gaminTableLayoutPanel.PerformLayout();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.GroupBox staticNavigationGroupBox;
    private System.Windows.Forms.TableLayoutPanel staticNavigationTableLayoutPanel;
    private System.Windows.Forms.ComboBox staticNavigationComboBox;
    private System.Windows.Forms.Label staticNavigationEnableCaptionLabel;
    private System.Windows.Forms.GroupBox temperatureSettingsGroupBox;
    private System.Windows.Forms.TableLayoutPanel temperatureTableLayoutPanel;
    private System.Windows.Forms.Label tSensor2IdCaptionLabel;
    private System.Windows.Forms.Label tSensor3IdCaptionLabel;
    private System.Windows.Forms.Label tSensor1IdCaptionLabel;
    /// <summary>
    /// The slot selectors for the three sensor text boxes, whose SelectedIndex decides which cell
    /// receives each box's id.
    /// </summary>
    private System.Windows.Forms.ComboBox tSensor1ComboBox;
    private System.Windows.Forms.ComboBox tSensor2ComboBox;
    private System.Windows.Forms.ComboBox tSensor3ComboBox;
    private System.Windows.Forms.TableLayoutPanel voiceTableLayoutPanel;
    private System.Windows.Forms.Label speakerLevelCaptionLabel;
    private System.Windows.Forms.TrackBar microphoneLevelTrackBar;
    private System.Windows.Forms.Label microphoneLevelCaptionLabel;
    private System.Windows.Forms.TrackBar speakerLevelTrackBar;
    private System.Windows.Forms.GroupBox voiceSettingsGroupBox;
    private System.Windows.Forms.TableLayoutPanel callTableLayoutPanel;
    private System.Windows.Forms.ComboBox callTriggerComboBox;
    private System.Windows.Forms.Label callTriggerCaptionLabel;
    private System.Windows.Forms.Label callNumberCaptionLabel;
    private System.Windows.Forms.TextBox callNumberTextBox;
    private System.Windows.Forms.Label ringtoneCaptionLabel;
    private System.Windows.Forms.ComboBox ringtoneComboBox;
    private System.Windows.Forms.GroupBox callSettingsGroupBox;
    private System.Windows.Forms.GroupBox analogInputSettingsGroupBox;
    private System.Windows.Forms.TableLayoutPanel analogInputTableLayoutPanel;
    private System.Windows.Forms.Label analogInput34RangeCaptionLabel;
    private System.Windows.Forms.ComboBox analogInput12ComboBox;
    private System.Windows.Forms.Label analogInput12RangeCaptionLabel;
    private System.Windows.Forms.ComboBox analogInput34ComboBox;
    private System.Windows.Forms.TableLayoutPanel recordsTableLayoutPanel;
    private System.Windows.Forms.ComboBox sortingComboBox;
    /// <summary>
    /// Bound through Text. Its range and Enabled state are changed at run time by
    /// SetActiveDataLinkTmo.
    /// </summary>
    private System.Windows.Forms.NumericUpDown activeDatalinkTimeoutNumericUpDown;
    private System.Windows.Forms.Label sortingCaptionLabel;
    private System.Windows.Forms.Label activeDatalinkTimeoutCaptionLabel;
    private System.Windows.Forms.GroupBox recordSettingsGroupBox;
    private System.Windows.Forms.TableLayoutPanel profileChangeOnEventTableLayoutPanel;
    private System.Windows.Forms.Label enableDisableOnEventCaptionLabel;
    private System.Windows.Forms.ComboBox enableDisableOnEventComboBox;
    private System.Windows.Forms.GroupBox profileSettingsGroupBox;
    private System.Windows.Forms.TableLayoutPanel gnssTableLayoutPanel;
    private System.Windows.Forms.GroupBox gnssGroupBox;
    private System.Windows.Forms.TableLayoutPanel accelerometerTableLayoutPanel;
    private System.Windows.Forms.GroupBox accelerometerGroupBox;
    private System.Windows.Forms.TableLayoutPanel com2TableLayoutPanel;
    private System.Windows.Forms.NumericUpDown binaryTimeoutNumericUpDown;
    /// <summary>
    /// Prefix boxes 1 to 3 are limited to 0 to 255 and are enabled only for the two modes listed in
    /// the COM2 handler.
    /// </summary>
    private System.Windows.Forms.NumericUpDown prefix1NumericUpDown;
    private System.Windows.Forms.Label prefix1CaptionLabel;
    private System.Windows.Forms.Label parityCaptionLabel;
    private System.Windows.Forms.Label modeCaptionLabel;
    private System.Windows.Forms.ComboBox parityComboBox;
    private System.Windows.Forms.Label baudrateLabel;
    private System.Windows.Forms.Label binaryTimeoutCaptionLabel;
    private System.Windows.Forms.GroupBox com2GroupBox;
    private System.Windows.Forms.Label movementFilterStartCaptionLabel;
    private System.Windows.Forms.NumericUpDown movementFilterStartNumericUpDown;
    private System.Windows.Forms.Label movementFilterStopCaptionLabel;
    private System.Windows.Forms.NumericUpDown movementFilterStopNumericUpDown;
    private System.Windows.Forms.GroupBox com1SettingsGroupBox;
    private System.Windows.Forms.TableLayoutPanel com1TableLayoutPanel;
    private System.Windows.Forms.Label baudrateCaptionLabel;
    private System.Windows.Forms.Label com1ModeLabel;
    private System.Windows.Forms.ComboBox com1ModeComboBox;
    /// <summary>
    /// The three sensor id boxes are read-only to the user and public. Their text is matched
    /// against the stored ids each time SetTSensorControls runs.
    /// </summary>
    public System.Windows.Forms.TextBox tSensor1TextBox;
    public System.Windows.Forms.TextBox tSensor2TextBox;
    public System.Windows.Forms.TextBox tSensor3TextBox;
    private System.Windows.Forms.Label autoAnswerCaptionLabel;
    private System.Windows.Forms.NumericUpDown autoAnswerNumericUpDown;
    private System.Windows.Forms.GroupBox odometerSettingsGroupBox;
    private System.Windows.Forms.TableLayoutPanel odometerTableLayoutPanel;
    /// <summary>
    /// The odometer start value, limited to 0 to 4294967295 and bound through Text.
    /// </summary>
    private System.Windows.Forms.NumericUpDown startValueNumericUpDown;
    private System.Windows.Forms.Label continuousOdometerCaptionLabel;
    private System.Windows.Forms.Label startValueCaptionLabel;
    private System.Windows.Forms.ComboBox continuousOdometerComboBox;
    /// <summary>
    /// The COM2 baud rate combo; ChangeBaudRate writes to it when the COM2 mode changes.
    /// </summary>
    private System.Windows.Forms.ComboBox baudrateComboBox;
    private System.Windows.Forms.ComboBox com1BaudrateComboBox;
    /// <summary>
    /// The COM2 mode combo. Its index changes go through com2ModeComboBox_SelectedIndexChanged.
    /// </summary>
    private System.Windows.Forms.ComboBox modeComboBox;
    private System.Windows.Forms.Label micofoneLevelLabel;
    private System.Windows.Forms.Label speakLevelLabel;
    private System.Windows.Forms.Label activeDatalinkTimeoutUnitsLabel;
    private System.Windows.Forms.Label movementFilterStopUnitsLabel;
    private System.Windows.Forms.Label movementFilterStartUnitsLabel;
    private System.Windows.Forms.GroupBox garminSettingsGroupBox;
    private System.Windows.Forms.TableLayoutPanel gaminTableLayoutPanel;
    private System.Windows.Forms.Label garminPingFilterCaptionLabel;
    private System.Windows.Forms.Label garminUnicodeFilterCaptionLabel;
    private System.Windows.Forms.ComboBox garminUnicodeFilterComboBox;
    private System.Windows.Forms.ComboBox garminPingFilterComboBox;
    private System.Windows.Forms.ComboBox multipacketComboBox;
    private System.Windows.Forms.Label multipacketCaptionLabel;
    /// <summary>
    /// Enabled only through CheckDualLLSMode, when both ports use Lls mode and dual mode code "1"
    /// is selected.
    /// </summary>
    private System.Windows.Forms.Button llsSetupButton;
    private System.Windows.Forms.Label networkPingTimeoutCaptionLabel;
    private System.Windows.Forms.NumericUpDown networkPingTimeoutNumericUpDown;
    private System.Windows.Forms.Label pingTimeoutUnitsLabel;
    private System.Windows.Forms.Button clearButton;
    /// <summary>
    /// The dual LLS selector, enabled only while both ports are in Lls mode. Its value changes
    /// re-evaluate the setup button.
    /// </summary>
    private System.Windows.Forms.ComboBox dualLLSModecomboBox;
    private System.Windows.Forms.Label dismissTsCaptionLabel;
    private System.Windows.Forms.ComboBox dismissTsComboBox;
    private System.Windows.Forms.NumericUpDown prefix3NumericUpDown;
    private System.Windows.Forms.Label prefix3CaptionLabel;
    private System.Windows.Forms.NumericUpDown prefix2NumericUpDown;
    private System.Windows.Forms.Label prefix2CaptionLabel;
    private System.Windows.Forms.Label satelliteSystemCaptionLabel;
    /// <summary>
    /// The satellite system combo, filled from SatteliteSystems and bound to the SatteliteSystem
    /// row.
    /// </summary>
    private System.Windows.Forms.ComboBox satteliteSystemComboBox;
  }
}
