/*
 * Edits a profile's geofence frames, its frame border size and its auto-geofence settings by
 * binding WinForms controls to three BindingSources over the profile's Geofencing, Frame and
 * AutoGeofencing tables, each filtered by profile number. The constructor fills the combo boxes
 * from static label/byte tables, sets numeric ranges and hooks the coordinate validators.
 * SetDataBindings then creates the sources and binds every control, and ClearDataBindings removes
 * those control bindings again. The zone combo chooses which frame row is current, and the shape
 * combo switches between circle and rectangle panels that edit the same frame columns. EndEdit
 * commits pending edits and SelectProfile re-filters the sources, skipping any source that is
 * still null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using FM5XXXConfigurator.Configuration.Extensions;
using FM5XXXConfigurator.Configuration.Properties;

namespace FM5XXXConfigurator.Configuration.FeaturesControls
{
    /// <summary>
    /// Код страницы Geofence
    /// </summary>
    public partial class GeofenceUserControl : ConfigurationPanelUserControl, IConfigurationControl
    {
        /// <summary>
        /// Format string for the coordinate text boxes, giving six decimal places; for example
        /// 12.3456789 is shown as "12.345679" and 5 as "5.000000".
        /// </summary>
        private const string CoordFormat = "0.000000";

        /// <summary>
        /// Each source stays null until SetDataBindings runs, which is why EndEdit and
        /// SelectProfile test for null first.
        /// </summary>
        private BindingSource _geofencingBindingSource;
        private BindingSource _frameBindingSource;
        private BindingSource _autoGeofencingBindingSource;

        /// <summary>
        /// Twenty zones with bytes 0x00 to 0x13. The zone combo's index is used as the frame source
        /// Position, so the nth entry selects the nth frame row left by the profile filter.
        /// </summary>
        private static readonly KeyValuePair<string, byte>[] Zones = new KeyValuePair<string, byte>[]
                                                                      {
                                                                          new KeyValuePair<string, byte>(Resources.Zone_1, 0x00),
                                                                          new KeyValuePair<string, byte>(Resources.Zone_2, 0x01),
                                                                          new KeyValuePair<string, byte>(Resources.Zone_3, 0x02),
                                                                          new KeyValuePair<string, byte>(Resources.Zone_4, 0x03),
                                                                          new KeyValuePair<string, byte>(Resources.Zone_5, 0x04),
                                                                          new KeyValuePair<string, byte>(Resources.Zone_6, 0x05),
                                                                          new KeyValuePair<string, byte>(Resources.Zone_7, 0x06),
                                                                          new KeyValuePair<string, byte>(Resources.Zone_8, 0x07),
                                                                          new KeyValuePair<string, byte>(Resources.Zone_9, 0x08),
                                                                          new KeyValuePair<string, byte>(Resources.Zone_10, 0x09),
                                                                          new KeyValuePair<string, byte>(Resources.Zone_11, 0x0A),
                                                                          new KeyValuePair<string, byte>(Resources.Zone_12, 0x0B),
                                                                          new KeyValuePair<string, byte>(Resources.Zone_13, 0x0C),
                                                                          new KeyValuePair<string, byte>(Resources.Zone_14, 0x0D),
                                                                          new KeyValuePair<string, byte>(Resources.Zone_15, 0x0E),
                                                                          new KeyValuePair<string, byte>(Resources.Zone_16, 0x0F),
                                                                          new KeyValuePair<string, byte>(Resources.Zone_17, 0x10),
                                                                          new KeyValuePair<string, byte>(Resources.Zone_18, 0x11),
                                                                          new KeyValuePair<string, byte>(Resources.Zone_19, 0x12),
                                                                          new KeyValuePair<string, byte>(Resources.Zone_20, 0x13),
                                                                      };
        /// <summary>
        /// The shape handler casts SelectedValue to byte and switches on these two values, so the
        /// combo boxes expose these byte values as SelectedValue.
        /// </summary>
        private static readonly KeyValuePair<string, byte>[] ShapeTypes = new KeyValuePair<string, byte>[]
                                                                      {
                                                                          new KeyValuePair<string, byte>(Resources.Circle, 0x00),
                                                                          new KeyValuePair<string, byte>(Resources.Rectangle, 0x01),
                                                                      };
        /// <summary>
        /// The byte values skip 0x03, so from the fourth entry onward the list index no longer
        /// equals the value; for example index 3 carries 0x04.
        /// </summary>
        private static readonly KeyValuePair<string, byte>[] GeofencingPriority = new KeyValuePair<string, byte>[]
                                                                      {
                                                                          new KeyValuePair<string, byte>(Resources.Priority_Low, 0x00),
                                                                          new KeyValuePair<string, byte>(Resources.Priority_High, 0x01),
                                                                          new KeyValuePair<string, byte>(Resources.Priority_Panic, 0x02),
                                                                          new KeyValuePair<string, byte>(Resources.Priority_SW21, 0x04),
                                                                          new KeyValuePair<string, byte>(Resources.Priority_SW22, 0x05),
                                                                          new KeyValuePair<string, byte>(Resources.Priority_SW23, 0x06),
                                                                          new KeyValuePair<string, byte>(Resources.Priority_SW24, 0x07),
                                                                      };
        /// <summary>
        /// Frame events and auto-geofence events use the same four labels and the same bytes, 0x00
        /// to 0x03.
        /// </summary>
        private static readonly KeyValuePair<string, byte>[] GeofencingGenerateEvents = new KeyValuePair<string, byte>[]
                                                                      {
                                                                          new KeyValuePair<string, byte>(Resources.NoEvent, 0x00),
                                                                          new KeyValuePair<string, byte>(Resources.OnEnter, 0x01),
                                                                          new KeyValuePair<string, byte>(Resources.OnExit, 0x02),
                                                                          new KeyValuePair<string, byte>(Resources.OnBoth, 0x03),
                                                                      };
        private static readonly KeyValuePair<string, byte>[] AutoGeofencingGenerateEvents = new KeyValuePair<string, byte>[]
                                                                      {
                                                                          new KeyValuePair<string, byte>(Resources.NoEvent, 0x00),
                                                                          new KeyValuePair<string, byte>(Resources.OnEnter, 0x01),
                                                                          new KeyValuePair<string, byte>(Resources.OnExit, 0x02),
                                                                          new KeyValuePair<string, byte>(Resources.OnBoth, 0x03),
                                                                      };
        /// <summary>
        /// CheckEnable passes the selected byte to Convert.ToBoolean, so 0x00 disables the
        /// auto-geofence panels and 0x01 enables them.
        /// </summary>
        private static readonly KeyValuePair<string, byte>[] AutoGeofencingStatus = new KeyValuePair<string, byte>[]
                                                                      {
                                                                          new KeyValuePair<string, byte>(Resources.Disable, 0x00),
                                                                          new KeyValuePair<string, byte>(Resources.Enable, 0x01),
                                                                      };
        /// <summary>
        /// Index 1, the IButton entry, is the only selection that enables iButton, in
        /// autoGeofencingDeactivateByComboBox_SelectedIndexChanged.
        /// </summary>
        private static readonly KeyValuePair<string, byte>[] AutoGeofencingDeactivateBy = new KeyValuePair<string, byte>[]
                                                                      {
                                                                          new KeyValuePair<string, byte>(Resources.Ignition, 0x00),
                                                                          new KeyValuePair<string, byte>(Resources.IButton, 0x01),
                                                                      };
        private static readonly KeyValuePair<string, byte>[] AutoGeofencingPriority = new KeyValuePair<string, byte>[]
                                                                      {
                                                                          new KeyValuePair<string, byte>(Resources.Priority_Low, 0x00),
                                                                          new KeyValuePair<string, byte>(Resources.Priority_High, 0x01),
                                                                          new KeyValuePair<string, byte>(Resources.Priority_Panic, 0x02),
                                                                          new KeyValuePair<string, byte>(Resources.Priority_SW21, 0x04),
                                                                          new KeyValuePair<string, byte>(Resources.Priority_SW22, 0x05),
                                                                          new KeyValuePair<string, byte>(Resources.Priority_SW23, 0x06),
                                                                          new KeyValuePair<string, byte>(Resources.Priority_SW24, 0x07),
                                                                      };

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="GeofenceUserControl"/>
        /// </summary>
        public GeofenceUserControl()
        {
            // Must run first, because it creates every control field that the following lines use.
            InitializeComponent();

            // Each combo box gets its static label/byte table through the Initialize extension
            // before any data binding is added in SetDataBindings.
            geofencingZoneComboBox.Initialize(Zones);
            shapeTypeComboBox.Initialize(ShapeTypes);
            priorityComboBox.Initialize(GeofencingPriority);
            generateEventComboBox.Initialize(GeofencingGenerateEvents);
            pictureGeofencing.BackgroundImageLayout = ImageLayout.Zoom;

            autoGeofencingActivateComboBox.Initialize(AutoGeofencingStatus);
            autoGeofencingDeactivateByComboBox.Initialize(AutoGeofencingDeactivateBy);
            autoGeofencingPriorityComboBox.Initialize(AutoGeofencingPriority);
            autoGeofencingEventComboBox.Initialize(AutoGeofencingGenerateEvents);

            // The auto-geofence picture always shows the circle image; only the frame picture
            // changes with the shape type.
            pictureAutoGeofencing.BackgroundImageLayout = ImageLayout.Zoom;
            pictureAutoGeofencing.BackgroundImage = Resources.circ;

            // These limits replace the Maximum of 2000000000 set in InitializeComponent, and
            // numericUpDown_TextChanged clamps typed text to them.
            frameBorderSizeNumericUpDown.Minimum = 0;
            frameBorderSizeNumericUpDown.Maximum = 9999999;
            frameBorderSizeNumericUpDown.TextChanged += numericUpDown_TextChanged;

            autoGeofencingActivationTimoutNumericUpDown.Minimum = 0;
            // 65535 is the largest value of an unsigned 16-bit number.
            autoGeofencingActivationTimoutNumericUpDown.Maximum = 65535;
            autoGeofencingActivationTimoutNumericUpDown.TextChanged += numericUpDown_TextChanged;

            autoGeofencingRadiusNumericUpDown.Minimum = 0;
            autoGeofencingRadiusNumericUpDown.Maximum = 9999999;
            autoGeofencingRadiusNumericUpDown.TextChanged += numericUpDown_TextChanged;

            // Validated fires only when Validating was not cancelled, so BoxValidated clears
            // errors only after a box holds acceptable text.
            longitude1TextBox.Validating += LongitudeValidating;
            longitude1TextBox.Validated += BoxValidated;
            latitude1TextBox.Validating += LatitudeValidating;
            latitude1TextBox.Validated += BoxValidated;
            longitude2TextBox.Validating += LongitudeValidating;
            longitude2TextBox.Validated += BoxValidated;
            latitude2TextBox.Validating += LatitudeValidating;
            latitude2TextBox.Validated += BoxValidated;
            // The circle centre boxes reuse the longitude and latitude checks, since they are
            // bound to the same X1 and Y1 columns as the first rectangle corner.
            xTextBox.Validating += LongitudeValidating;
            xTextBox.Validated += BoxValidated;
            yTextBox.Validating += LatitudeValidating;
            yTextBox.Validated += BoxValidated;
        }

        /// <summary>
        /// Has the same signature as CancelEventHandler, so the validator methods can be passed to
        /// Control.Invoke.
        /// </summary>
        private delegate void ValidationInvoker(object sender, CancelEventArgs e);

        private void LongitudeValidating(object sender, CancelEventArgs e)
        {
            // Invoke is synchronous, so an e.Cancel set by the validator on the UI thread is seen
            // by the caller when Invoke returns.
            if (InvokeRequired)
            {
                Invoke(new ValidationInvoker(LongitudeValidator), sender, e);
            }
            else
            {
                LongitudeValidator(sender, e);
            }
        }

        /// <summary>
        /// Accepts text that parses as a number in the current culture within −180 to 180
        /// inclusive; "200" gets LongRange, "abc" gets BadLong, and both cancel validation.
        /// </summary>
        private void LongitudeValidator(object sender, CancelEventArgs e)
        {
            TextBox textbox = sender as TextBox;
            if (textbox != null)
            {
                // Empty text is replaced by "0", which then parses and passes the range check.
                if (string.IsNullOrEmpty(textbox.Text))
                {
                    textbox.Text = @"0";
                }

                double result;
                // NumberStyles.Float allows a sign, a decimal point, an exponent and surrounding
                // white space, but no group separators.
                if (double.TryParse(textbox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out result))
                {
                    // The bounds are inclusive, so exactly 180 or −180 is accepted.
                    if (result < -180 || result > 180)
                    {
                        errorProvider.SetError(textbox, Resources.LongRange);
                        e.Cancel = true;
                    }
                }
                else
                {
                    // Text made only of white space fails to parse but is not empty, yet Trim
                    // makes it empty, so it passes without an error and without cancelling.
                    if (!string.IsNullOrEmpty(textbox.Text.Trim()))
                    {
                        errorProvider.SetError(textbox, Resources.BadLong);
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Marshals to the UI thread in the same way as LongitudeValidating.
        /// </summary>
        private void LatitudeValidating(object sender, CancelEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new ValidationInvoker(LatitudeValidator), sender, e);
            }
            else
            {
                LatitudeValidator(sender, e);
            }
        }

        /// <summary>
        /// Same flow as LongitudeValidator but with −90 to 90 as the range and LatRange and BadLat
        /// as the messages; for example "-91" is rejected and "90" is accepted.
        /// </summary>
        private void LatitudeValidator(object sender, CancelEventArgs e)
        {
            TextBox textbox = sender as TextBox;
            if (textbox != null)
            {
                if (string.IsNullOrEmpty(textbox.Text))
                {
                    textbox.Text = "0";
                }

                double result;
                if (double.TryParse(textbox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out result))
                {
                    if (result < -90 || result > 90)
                    {
                        errorProvider.SetError(textbox, Resources.LatRange);
                        e.Cancel = true;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(textbox.Text.Trim()))
                    {
                        errorProvider.SetError(textbox, Resources.BadLat);
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Clear removes the error marks from every control the provider tracks, not only from the
        /// sender, so one valid box also clears marks set on other boxes.
        /// </summary>
        private void BoxValidated(object sender, EventArgs e)
        {
            MethodInvoker del = () => { errorProvider.Clear(); };
            if (InvokeRequired)
            {
                Invoke(del);
            }
            else
            {
                del();
            }
        }

        /// <summary>
        /// Only the options panel and the radius panel follow the setting; the activation panel
        /// that holds the activate combo stays enabled, so the user can always switch the feature
        /// back on.
        /// </summary>
        private void CheckEnable()
        {
            // A null SelectedValue, as before any item is chosen, converts to false and disables
            // both panels.
            bool enable = Convert.ToBoolean(autoGeofencingActivateComboBox.SelectedValue);

            autoGeofencingTableLayoutPanel.Enabled = enable;
            autoGeofencingRadiusTableLayoutPanel.Enabled = enable;
        }

        /// <summary>
        /// Выполняет запись изменений в конфигурацию
        /// </summary>
        public override void EndEdit()
        {
            // The base commit runs before the three sources push their pending edits to the
            // profile tables.
            base.EndEdit();

            if (_geofencingBindingSource != null)
            {
                _geofencingBindingSource.EndEdit();
            }

            if (_frameBindingSource != null)
            {
                _frameBindingSource.EndEdit();
            }

            if (_autoGeofencingBindingSource != null)
            {
                _autoGeofencingBindingSource.EndEdit();
            }
        }

        /// <summary>
        /// Устанавливает связывания с данными
        /// </summary>
        /// <param name="profileNumber">
        /// Номер профиля
        /// </param>
        protected override void SetDataBindings(int profileNumber)
        {
            // _profile and CurrentProfileNumber are read only after the base call.
            base.SetDataBindings(profileNumber);

            // Geofencing
            _geofencingBindingSource = new BindingSource
                                           {
                                               DataSource = _profile.Geofencing,
                                               Filter = string.Format("ProfileNumber={0}", CurrentProfileNumber)
                                           };
            // Numeric boxes bind Text with formatting off and OnPropertyChanged, so each accepted
            // text change reaches the data row immediately; SetBindingHandlers receives each such
            // binding.
            Binding binding;
            binding = frameBorderSizeNumericUpDown.DataBindings.Add(
                "Text",
                _geofencingBindingSource,
                "FrameBorderSize",
                false,
                DataSourceUpdateMode.OnPropertyChanged);
            SetBindingHandlers(binding);

            // Frame
            _frameBindingSource = new BindingSource
            {
                DataSource = _profile.Frame,
                Filter = string.Format("ProfileNumber={0}", CurrentProfileNumber)
            };
            // The combo boxes bind SelectedValue, so the byte from the lookup table is written to
            // the column.
            shapeTypeComboBox.DataBindings.Add("SelectedValue", _frameBindingSource, "ShapeType");
            // Index 0 is the binding added on the line before, as long as it is the control's only
            // binding.
            shapeTypeComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            priorityComboBox.DataBindings.Add("SelectedValue", _frameBindingSource, "Priority");
            priorityComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            generateEventComboBox.DataBindings.Add("SelectedValue", _frameBindingSource, "Event");
            generateEventComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // Coordinates are shown with CoordFormat and written back on every property change, so
            // the row follows the text as it is typed.
            longitude1TextBox.DataBindings.Add("Text", _frameBindingSource, "X1");
            longitude1TextBox.DataBindings["Text"].FormattingEnabled = true;
            longitude1TextBox.DataBindings["Text"].FormatString = CoordFormat;
            longitude1TextBox.DataBindings["Text"].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            latitude1TextBox.DataBindings.Add("Text", _frameBindingSource, "Y1");
            latitude1TextBox.DataBindings["Text"].FormattingEnabled = true;
            latitude1TextBox.DataBindings["Text"].FormatString = CoordFormat;
            latitude1TextBox.DataBindings["Text"].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            longitude2TextBox.DataBindings.Add("Text", _frameBindingSource, "X2");
            longitude2TextBox.DataBindings["Text"].FormattingEnabled = true;
            longitude2TextBox.DataBindings["Text"].FormatString = CoordFormat;
            longitude2TextBox.DataBindings["Text"].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            latitude2TextBox.DataBindings.Add("Text", _frameBindingSource, "Y2");
            latitude2TextBox.DataBindings["Text"].FormattingEnabled = true;
            latitude2TextBox.DataBindings["Text"].FormatString = CoordFormat;
            latitude2TextBox.DataBindings["Text"].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // xTextBox and yTextBox edit the same X1 and Y1 columns as longitude1TextBox and
            // latitude1TextBox, so an edit in one box appears in its pair.
            xTextBox.DataBindings.Add("Text", _frameBindingSource, "X1");
            xTextBox.DataBindings["Text"].FormattingEnabled = true;
            xTextBox.DataBindings["Text"].FormatString = CoordFormat;
            xTextBox.DataBindings["Text"].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            yTextBox.DataBindings.Add("Text", _frameBindingSource, "Y1");
            yTextBox.DataBindings["Text"].FormattingEnabled = true;
            yTextBox.DataBindings["Text"].FormatString = CoordFormat;
            yTextBox.DataBindings["Text"].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // The radius edits the X2 column shared with longitude2TextBox, and it has no format
            // string and no validator.
            rTextBox.DataBindings.Add("Text", _frameBindingSource, "X2");
            rTextBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // AutoGeofencing
            _autoGeofencingBindingSource = new BindingSource
                                               {
                                                   DataSource = _profile.AutoGeofencing,
                                                   Filter = string.Format("ProfileNumber={0}", CurrentProfileNumber)
                                               };

            // The deactivate source is set up on the same auto-geofence source as the rest of this
            // block.
            autoGeofencingDeactivateByComboBox.DataBindings.Add("SelectedValue", _autoGeofencingBindingSource, "DeactivateBy");
            autoGeofencingDeactivateByComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // Binding Active fires SelectedIndexChanged when the value loads, which runs
            // CheckEnable against the stored state.
            autoGeofencingActivateComboBox.DataBindings.Add("SelectedValue", _autoGeofencingBindingSource, "Active");
            autoGeofencingActivateComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            binding = autoGeofencingActivationTimoutNumericUpDown.DataBindings.Add(
                "Text",
                _autoGeofencingBindingSource,
                "ActivationTimeout",
                false,
                DataSourceUpdateMode.OnPropertyChanged);
            SetBindingHandlers(binding);

            autoGeofencingPriorityComboBox.DataBindings.Add("SelectedValue", _autoGeofencingBindingSource, "Priority");
            autoGeofencingPriorityComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            autoGeofencingEventComboBox.DataBindings.Add("SelectedValue", _autoGeofencingBindingSource, "Event");
            autoGeofencingEventComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            binding = autoGeofencingRadiusNumericUpDown.DataBindings.Add(
                "Text",
                _autoGeofencingBindingSource,
                "Radius",
                false,
                DataSourceUpdateMode.OnPropertyChanged);
            SetBindingHandlers(binding);

            // Set last so that _frameBindingSource exists when zoneComboBox_SelectedIndexChanged
            // moves its Position to the first zone row.
            geofencingZoneComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Очищает связывания с данными
        /// </summary>
        protected override void ClearDataBindings()
        {
            // Only the control bindings are removed; the three sources stay assigned, so EndEdit
            // and SelectProfile still act on them afterwards.
            base.ClearDataBindings();

            frameBorderSizeNumericUpDown.DataBindings.Clear();
            shapeTypeComboBox.DataBindings.Clear();
            priorityComboBox.DataBindings.Clear();
            generateEventComboBox.DataBindings.Clear();
            longitude1TextBox.DataBindings.Clear();
            latitude1TextBox.DataBindings.Clear();
            longitude2TextBox.DataBindings.Clear();
            latitude2TextBox.DataBindings.Clear();
            xTextBox.DataBindings.Clear();
            yTextBox.DataBindings.Clear();
            rTextBox.DataBindings.Clear();
            autoGeofencingActivateComboBox.DataBindings.Clear();
            autoGeofencingActivationTimoutNumericUpDown.DataBindings.Clear();
            autoGeofencingDeactivateByComboBox.DataBindings.Clear();
            autoGeofencingPriorityComboBox.DataBindings.Clear();
            autoGeofencingEventComboBox.DataBindings.Clear();
            autoGeofencingRadiusNumericUpDown.DataBindings.Clear();
        }

        /// <summary>
        /// Keeps the frame controls on the row of the chosen zone.
        /// </summary>
        private void zoneComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_frameBindingSource != null)
            {
                // Position counts rows left by the profile filter, so zone index 2 shows the third
                // frame row of the current profile.
                _frameBindingSource.Position = geofencingZoneComboBox.SelectedIndex;
            }
        }

        private void autoGeofencingDeactivateByComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is the IButton entry of AutoGeofencingDeactivateBy; any other selection
            // disables the button.
            iButton.Enabled = autoGeofencingDeactivateByComboBox.SelectedIndex == 1;
        }

        private void shapeTypeComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedValue can be null before binding or while no item is selected, and the byte
            // cast below needs a value.
            if (shapeTypeComboBox.SelectedValue != null)
            {
                // The unboxing cast works only when the boxed value is exactly a byte, which holds
                // for the values in ShapeTypes.
                switch ((byte)shapeTypeComboBox.SelectedValue)
                {
                    case 0x00:
                        // Both panels are moved to the same point, so whichever one is visible
                        // fills the same slot under the frame settings.
                        circlTableLayoutPanel.Location = new Point(6, 179);
                        rectTableLayoutPanel.Visible = false;
                        circlTableLayoutPanel.Visible = true;
                        pictureGeofencing.BackgroundImage = Resources.circ;
                        pictureGeofencing.BackgroundImageLayout = ImageLayout.Zoom;
                        break;
                    case 0x01:
                        rectTableLayoutPanel.Location = new Point(6, 179);
                        circlTableLayoutPanel.Visible = false;
                        rectTableLayoutPanel.Visible = true;
                        pictureGeofencing.BackgroundImage = Resources.rect;
                        break;
                    // Any other byte, such as one stored in a row that no table entry matches,
                    // hides both coordinate panels.
                    default:
                        if (rectTableLayoutPanel.Visible)
                        {
                            rectTableLayoutPanel.Visible = false;
                        }

                        if (circlTableLayoutPanel.Visible)
                        {
                            circlTableLayoutPanel.Visible = false;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Clamps typed integers into the control's range; typing 70000 in the timeout box turns
        /// the text into "65535", and "-5" becomes "0".
        /// </summary>
        private void numericUpDown_TextChanged(object sender, EventArgs e)
        {
            var numericUpDown = sender as NumericUpDown;
            long value;
            // Text that is not a whole number, such as "1.5" or a value too large for long, fails
            // TryParse and is left as typed.
            if (numericUpDown != null && long.TryParse(numericUpDown.Text, out value))
            {
                if (value < numericUpDown.Minimum)
                {
                    // Setting Text raises TextChanged again, but the new value is within range, so
                    // the second pass changes nothing.
                    numericUpDown.Text = numericUpDown.Minimum.ToString(CultureInfo.InvariantCulture);
                }
                else if (value > numericUpDown.Maximum)
                {
                    numericUpDown.Text = numericUpDown.Maximum.ToString(CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// CheckEnable runs first so the panels follow the new choice before the extra check for
        /// the Enable entry.
        /// </summary>
        private void autoGeofencingActivateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckEnable();

            var comboBox = sender as ComboBox;
            if (comboBox != null)
            {
                // Index 1 is the Enable entry of AutoGeofencingStatus; DisableIfNoBytesAvailable
                // is applied only when enabling.
                if (comboBox.SelectedIndex == 1)
                {
                    comboBox.DisableIfNoBytesAvailable();
                }
            }
        }

        /// <summary>
        /// Moves navigation to the iButton page by going through the form's profile selector.
        /// </summary>
        private void iButton_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            Form form = button.FindForm();
            if (form != null)
            {
                // Depends on the form having a direct child control keyed "mainProfileSelector"
                // that is a ProfileSelector.
                ProfileSelector profileSelector = (ProfileSelector)form.Controls["mainProfileSelector"];
                profileSelector.SwitchNavigationControlToIButton();
            }
        }

        /// <summary>
        /// Shared Validating handler of the three numeric boxes.
        /// </summary>
        private void NumericUpDown_Validating(object sender, CancelEventArgs e)
        {
            var control = (NumericUpDown)sender;
            // Empty text becomes "0" before leaving the box, so the bound column receives a number
            // instead of an empty string.
            if (control.Text == string.Empty)
            {
                control.Text = @"0";
            }
        }

        #region IConfigurationControl Members

        /// <summary>
        /// Выбирает номер профиля
        /// </summary>
        /// <param name="profileNumber">
        /// Номер профиля
        /// </param>
        public void SelectProfile(int profileNumber)
        {
            // Before SetDataBindings has run, all three sources are null and the call does
            // nothing.
            if (_geofencingBindingSource != null && _frameBindingSource != null && _autoGeofencingBindingSource != null)
            {
                // "ProfileNumber = 3" selects the same rows as the "ProfileNumber=3" filter
                // written by SetDataBindings; the spaces do not change the expression.
                _geofencingBindingSource.Filter = string.Format("ProfileNumber = {0}", profileNumber);
                _frameBindingSource.Filter = string.Format("ProfileNumber = {0}", profileNumber);
                _autoGeofencingBindingSource.Filter = string.Format("ProfileNumber = {0}", profileNumber);
            }
        }

        #endregion

        /// <summary>
        /// Освобождает ресурсы объекта <see cref="GeofenceUserControl"/>
        /// </summary>
        /// <param name="disposing">
        /// True, если необходимо освободить управляемые ресурсы; в противном случае - false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // components holds the ErrorProvider, which was created with it, so disposing
            // components disposes the provider before the base control is disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
