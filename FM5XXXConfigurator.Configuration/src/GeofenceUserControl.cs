/*
 * Provides a Windows Forms panel that edits a profile's geofencing settings: a list of twenty
 * zones, each with a shape, priority, event, coordinates and a frame border size, plus one
 * auto-geofencing block with activation, deactivation source, timeout, priority, event and radius.
 * The constructor fills every combo box from the static key/byte tables below, clamps the numeric
 * boxes, and hooks latitude and longitude checks to the coordinate text boxes. SetDataBindings
 * builds three BindingSources over _profile.Geofencing, _profile.Frame and
 * _profile.AutoGeofencing, filters each by profile number, and binds the controls to them.
 * ClearDataBindings detaches those bindings, and EndEdit commits pending edits. The zone combo
 * moves the frame source's current row, and the shape combo chooses which coordinate panel is
 * shown. Until SetDataBindings has run the three sources are null, so EndEdit and SelectProfile
 * skip them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using FM5XXXConfigurator.Configuration.Extensions;
using FM5XXXConfigurator.Configuration.Properties;

namespace FM5XXXConfigurator.Configuration
{
    /// <summary>
    /// Relies on members inherited from ConfigurationPanelUserControl: _profile,
    /// CurrentProfileNumber, SetBindingHandlers, mainGroupBox and the base SetDataBindings,
    /// ClearDataBindings and EndEdit it overrides.
    /// </summary>
    public class GeofenceUserControl : ConfigurationPanelUserControl, IConfigurationControl
    {
        /// <summary>
        /// Twenty zones; each Value equals the entry's position, 0 to 19. The zone combo's
        /// SelectedIndex is used directly as the frame row position, so the order of this table
        /// decides which row a zone edits.
        /// </summary>
        private static readonly KeyValuePair<string, byte>[] zones = 
            {
                  new KeyValuePair<string,byte>(Resources.Zone_1, 0),
                  new KeyValuePair<string,byte>(Resources.Zone_2, 1),
                  new KeyValuePair<string,byte>(Resources.Zone_3, 2),
                  new KeyValuePair<string,byte>(Resources.Zone_4, 3),
                  new KeyValuePair<string,byte>(Resources.Zone_5, 4),
                  new KeyValuePair<string,byte>(Resources.Zone_6, 5),
                  new KeyValuePair<string,byte>(Resources.Zone_7, 6),
                  new KeyValuePair<string,byte>(Resources.Zone_8, 7),
                  new KeyValuePair<string,byte>(Resources.Zone_9, 8),
                  new KeyValuePair<string,byte>(Resources.Zone_10, 9),
                  new KeyValuePair<string,byte>(Resources.Zone_11, 10),
                  new KeyValuePair<string,byte>(Resources.Zone_12, 11),
                  new KeyValuePair<string,byte>(Resources.Zone_13, 12),
                  new KeyValuePair<string,byte>(Resources.Zone_14, 13),
                  new KeyValuePair<string,byte>(Resources.Zone_15, 14),
                  new KeyValuePair<string,byte>(Resources.Zone_16, 15),
                  new KeyValuePair<string,byte>(Resources.Zone_17, 16),
                  new KeyValuePair<string,byte>(Resources.Zone_18, 17),
                  new KeyValuePair<string,byte>(Resources.Zone_19, 18),
                  new KeyValuePair<string,byte>(Resources.Zone_20, 19)
            };

        /// <summary>
        /// The bytes 0x00 and 0x01 are the cases that shapeTypeComboBox_SelectedValueChanged
        /// switches on; any other value hides both coordinate panels.
        /// </summary>
        private static readonly KeyValuePair<string, byte>[] shapeTypes = 
            {
                  new KeyValuePair<string,byte>(Resources.Circle, 0x00),
                  new KeyValuePair<string,byte>(Resources.Rectangle, 0x01)
            };
        /// <summary>
        /// The stored bytes run 0x00, 0x01, 0x02, then 0x04 to 0x07; there is no entry for 0x03.
        /// </summary>
        private static readonly KeyValuePair<string, byte>[] geofencingPriority = 
            {
                new KeyValuePair<string, byte>(Resources.Priority_Low, 0x00),
                new KeyValuePair<string, byte>(Resources.Priority_High, 0x01),
                new KeyValuePair<string, byte>(Resources.Priority_Panic, 0x02),
                new KeyValuePair<string, byte>(Resources.Priority_SW21, 0x04),
                new KeyValuePair<string, byte>(Resources.Priority_SW22, 0x05),
                new KeyValuePair<string, byte>(Resources.Priority_SW23, 0x06),
                new KeyValuePair<string, byte>(Resources.Priority_SW24, 0x07)
            };
        /// <summary>
        /// Event codes 0 to 3 for the per-zone frame.
        /// </summary>
        private static readonly KeyValuePair<string, byte>[] geofencingGenerateEvents = 
            {
                new KeyValuePair<string, byte>(Resources.NoEvent, 0x00),
                new KeyValuePair<string, byte>(Resources.OnEnter, 0x01),
                new KeyValuePair<string, byte>(Resources.OnExit, 0x02),
                new KeyValuePair<string, byte>(Resources.OnBoth, 0x03)
            };
        /// <summary>
        /// Holds the same pairs as geofencingGenerateEvents but is a separate array. Two combo
        /// boxes given the same list share one currency manager through the BindingContext, so
        /// selecting in one would move the other.
        /// </summary>
        private static readonly KeyValuePair<string, byte>[] autoGeofencingGenerateEvents = 
            {
                new KeyValuePair<string, byte>(Resources.NoEvent, 0x00),
                new KeyValuePair<string, byte>(Resources.OnEnter, 0x01),
                new KeyValuePair<string, byte>(Resources.OnExit, 0x02),
                new KeyValuePair<string, byte>(Resources.OnBoth, 0x03)
            };
        /// <summary>
        /// CheckEnable turns the selected byte into a bool, so 0x00 disables the auto-geofencing
        /// panels and 0x01 enables them. Index 1 is also the case
        /// autoGeofencingActivateComboBox_SelectedIndexChanged checks.
        /// </summary>
        private static readonly KeyValuePair<string, byte>[] autoGeofencingStatus = 
            {
                new KeyValuePair<string, byte>(Resources.Disable, 0x00),
                new KeyValuePair<string, byte>(Resources.Enable, 0x01)
            };
        /// <summary>
        /// Index 1 (IButton) is the selection that enables the iButton button in
        /// autoGeofencingDeactivateByComboBox_SelectedIndexChanged.
        /// </summary>
        private static readonly KeyValuePair<string, byte>[] autoGeofencingDeactivateBy = 
            {
                new KeyValuePair<string, byte>(Resources.Ignition, 0x00),
                new KeyValuePair<string, byte>(Resources.IButton, 0x01)
            };
        /// <summary>
        /// Same pairs as geofencingPriority, kept as its own array so the two priority combos do
        /// not share a selection.
        /// </summary>
        private static readonly KeyValuePair<string, byte>[] autoGeofencingPriority = 
            {
                new KeyValuePair<string, byte>(Resources.Priority_Low, 0x00),
                new KeyValuePair<string, byte>(Resources.Priority_High, 0x01),
                new KeyValuePair<string, byte>(Resources.Priority_Panic, 0x02),
                new KeyValuePair<string, byte>(Resources.Priority_SW21, 0x04),
                new KeyValuePair<string, byte>(Resources.Priority_SW22, 0x05),
                new KeyValuePair<string, byte>(Resources.Priority_SW23, 0x06),
                new KeyValuePair<string, byte>(Resources.Priority_SW24, 0x07)
            };

        /// <summary>
        /// Six decimal places for bound coordinate text; for example 25.1 is shown as "25.100000".
        /// </summary>
        private const string CoordFormat = "0.000000";

        #region Constructors

        /// <summary>
        /// Runs after InitializeComponent, so any value set here overrides the designer value for
        /// the same property.
        /// </summary>
        public GeofenceUserControl()
        {
            // Creates every control; all the wiring below depends on these fields being set.
            InitializeComponent();

            geofencingZoneComboBox.DisplayMember = "Key";
            geofencingZoneComboBox.ValueMember = "Value";
            // DisplayMember and ValueMember are set first so the list shows the Key text and
            // SelectedValue returns the byte Value as soon as the source is attached.
            geofencingZoneComboBox.DataSource = zones;

            shapeTypeComboBox.DisplayMember = "Key";
            shapeTypeComboBox.ValueMember = "Value";
            shapeTypeComboBox.DataSource = shapeTypes;

            priorityComboBox.DisplayMember = "Key";
            priorityComboBox.ValueMember = "Value";
            priorityComboBox.DataSource = geofencingPriority;

            generateEventComboBox.DisplayMember = "Key";
            generateEventComboBox.ValueMember = "Value";
            generateEventComboBox.DataSource = geofencingGenerateEvents;

            // Only the layout is set here; the image is set later by the shape handler.
            pictureGeofencing.BackgroundImageLayout = ImageLayout.Zoom;

            autoGeofencingActivateComboBox.DisplayMember = "Key";
            autoGeofencingActivateComboBox.ValueMember = "Value";
            autoGeofencingActivateComboBox.DataSource = autoGeofencingStatus;

            autoGeofencingDeactivateByComboBox.DisplayMember = "Key";
            autoGeofencingDeactivateByComboBox.ValueMember = "Value";
            autoGeofencingDeactivateByComboBox.DataSource = autoGeofencingDeactivateBy;

            autoGeofencingPriorityComboBox.DisplayMember = "Key";
            autoGeofencingPriorityComboBox.ValueMember = "Value";
            autoGeofencingPriorityComboBox.DataSource = autoGeofencingPriority;

            autoGeofencingEventComboBox.DisplayMember = "Key";
            autoGeofencingEventComboBox.ValueMember = "Value";
            autoGeofencingEventComboBox.DataSource = autoGeofencingGenerateEvents;

            pictureAutoGeofencing.BackgroundImageLayout = ImageLayout.Zoom;
            // The auto-geofencing picture is always the circle image, because auto-geofencing is
            // set by a radius only.
            pictureAutoGeofencing.BackgroundImage = Resources.circ;

            frameBorderSizeNumericUpDown.Minimum = 0;
            // Replaces the designer's Maximum of 2000000000 with 9999999;
            // numericUpDown_TextChanged clamps typed text to this bound.
            frameBorderSizeNumericUpDown.Maximum = 9999999;
            frameBorderSizeNumericUpDown.TextChanged += numericUpDown_TextChanged;

            autoGeofencingActivationTimoutNumericUpDown.Minimum = 0;
            // 65535 is the largest unsigned 16-bit value.
            autoGeofencingActivationTimoutNumericUpDown.Maximum = 65535;
            autoGeofencingActivationTimoutNumericUpDown.TextChanged += numericUpDown_TextChanged;

            autoGeofencingRadiusNumericUpDown.Minimum = 0;
            autoGeofencingRadiusNumericUpDown.Maximum = 9999999;
            autoGeofencingRadiusNumericUpDown.TextChanged += numericUpDown_TextChanged;

            // Each X box is checked as a longitude and each Y box as a latitude. A passing box
            // clears the error icons through BoxValidated.
            x1TextBox.Validating += LongitudeValidating;
            x1TextBox.Validated += BoxValidated;
            y1TextBox.Validating += LatitudeValidating;
            y1TextBox.Validated += BoxValidated;

            x2TextBox.Validating += LongitudeValidating;
            x2TextBox.Validated += BoxValidated;
            y2TextBox.Validating += LatitudeValidating;
            y2TextBox.Validated += BoxValidated;

            xTextBox.Validating += LongitudeValidating;
            xTextBox.Validated += BoxValidated;
            yTextBox.Validating += LatitudeValidating;
            yTextBox.Validated += BoxValidated;
        }

        #endregion

        /// <summary>
        /// Marshals to the UI thread when called from another thread. Invoke is synchronous and
        /// passes the same CancelEventArgs instance, so a Cancel set by the validator is still seen
        /// by the caller.
        /// </summary>
        private void LongitudeValidating(object sender, CancelEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new ValidationInvoker(LongitudeValidator), sender, e);
            }
            else LongitudeValidator(sender, e);
        }

        /// <summary>
        /// Signature shared by both validators so they can be passed to Invoke.
        /// </summary>
        private delegate void ValidationInvoker(object sender, CancelEventArgs e);

        /// <summary>
        /// Blank text is replaced with "0", which then parses and passes. Parsed values outside
        /// -180..180 are rejected, and text that does not parse and is not blank is also rejected.
        /// On rejection the error icon is set and e.Cancel keeps focus in the box.
        /// </summary>
        private void LongitudeValidator(object sender, CancelEventArgs e)
        {
            var box = sender as TextBox;
            if (box != null)
            {
                if (string.IsNullOrEmpty(box.Text))
                {
                    box.Text = "0";
                }

                double d;
                // Parses with the current culture, so the decimal separator is the user's; "12,5"
                // is accepted only where the comma is the decimal mark.
                if (double.TryParse(box.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out d))
                {
                    // Bounds are inclusive: 180 passes, 180.5 fails.
                    if (d < -180 || d > 180)
                    {
                        errorProvider1.SetError(box, Resources.LongRange);
                        e.Cancel = true;
                    }
                }
                else
                {
                    // Text made only of spaces fails to parse but is blank after Trim, so it
                    // raises no error and the box is not cancelled.
                    if (!string.IsNullOrEmpty(box.Text.Trim()))
                    {
                        errorProvider1.SetError(box, Resources.BadLong);
                        e.Cancel = true;
                    }
                }
            }
        }

        private void LatitudeValidating(object sender, CancelEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new ValidationInvoker(LatitudeValidator), sender, e);
            }
            else LatitudeValidator(sender, e);
        }

        /// <summary>
        /// Same flow as LongitudeValidator but with the latitude range -90..90 and the latitude
        /// messages; for example 91 fails and -90 passes.
        /// </summary>
        private void LatitudeValidator(object sender, CancelEventArgs e)
        {
            var box = sender as TextBox;
            if (box != null)
            {
                if (string.IsNullOrEmpty(box.Text))
                {
                    box.Text = "0";
                }

                double d;
                if (double.TryParse(box.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out d))
                {
                    if (d < -90 || d > 90)
                    {
                        errorProvider1.SetError(box, Resources.LatRange);
                        e.Cancel = true;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(box.Text.Trim()))
                    {
                        errorProvider1.SetError(box, Resources.BadLat);
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// errorProvider1.Clear removes the icons from every control, so one box passing validation
        /// also clears any error still shown on the other coordinate boxes.
        /// </summary>
        private void BoxValidated(object sender, EventArgs e)
        {
            MethodInvoker action = delegate
                {
                    errorProvider1.Clear();
                };
            if (InvokeRequired)
            {
                Invoke(action);
            }
            else action();
        }

        /// <summary>
        /// Convert.ToBoolean gives true for any non-zero byte and false for 0 or a null
        /// SelectedValue. With auto-geofencing off, the settings and radius panels are disabled,
        /// but the Activate combo itself stays usable.
        /// </summary>
        private void CheckEnable()
        {
            bool enableAutoGeofencing = Convert.ToBoolean(autoGeofencingActivateComboBox.SelectedValue);
            autoGeofencingTableLayoutPanel.Enabled = enableAutoGeofencing;
            autoGeofencingRadiusTableLayoutPanel.Enabled = enableAutoGeofencing;
        }

        #region Implementation of IConfigurationControl
        /// <summary>
        /// Commits the base edits first, then each source that exists. The sources are null until
        /// SetDataBindings has run.
        /// </summary>
        public override void EndEdit()
        {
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
        #endregion

        #region Implementation of ProfileControl

        /// <summary>
        /// The controls must have no bindings when this runs, as ClearDataBindings leaves them.
        /// Adding a second binding for the same property on a control throws.
        /// </summary>
        protected override void SetDataBindings(int profileNumber)
        {
            base.SetDataBindings(profileNumber);

            // A new source is created on each call, so edits still pending on a previous source
            // are dropped unless EndEdit ran before.
            _geofencingBindingSource = new BindingSource();
            _geofencingBindingSource.DataSource = _profile.Geofencing;
            // Filters on CurrentProfileNumber rather than the profileNumber argument; for example,
            // profile 2 gives the filter "ProfileNumber=2".
            _geofencingBindingSource.Filter = string.Format("ProfileNumber={0}", CurrentProfileNumber);

            // The border size is bound through Text with formatting off and writes back on every
            // change. SetBindingHandlers receives the Binding returned by Add.
            SetBindingHandlers(frameBorderSizeNumericUpDown.DataBindings.Add("Text", _geofencingBindingSource, "FrameBorderSize", false,
                                                           DataSourceUpdateMode.OnPropertyChanged));

            _frameBindingSource = new BindingSource();
            _frameBindingSource.DataSource = _profile.Frame;
            _frameBindingSource.Filter = string.Format("ProfileNumber={0}", CurrentProfileNumber);

            // DataBindings[0] is the binding just added, because the control has no other binding
            // at this point.
            shapeTypeComboBox.DataBindings.Add("SelectedValue", _frameBindingSource, "ShapeType");
            shapeTypeComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            priorityComboBox.DataBindings.Add("SelectedValue", _frameBindingSource, "Priority");
            priorityComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            generateEventComboBox.DataBindings.Add("SelectedValue", _frameBindingSource, "Event");
            generateEventComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // Shows X1 with CoordFormat and writes back on every text change. Each change also
            // runs the parse through the binding, so partial input is pushed as typed.
            x1TextBox.DataBindings.Add("Text", _frameBindingSource, "X1");
            x1TextBox.DataBindings["Text"].FormattingEnabled = true;
            x1TextBox.DataBindings["Text"].FormatString = CoordFormat;
            x1TextBox.DataBindings["Text"].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            y1TextBox.DataBindings.Add("Text", _frameBindingSource, "Y1");
            y1TextBox.DataBindings["Text"].FormattingEnabled = true;
            y1TextBox.DataBindings["Text"].FormatString = CoordFormat;
            y1TextBox.DataBindings["Text"].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            x2TextBox.DataBindings.Add("Text", _frameBindingSource, "X2");
            x2TextBox.DataBindings["Text"].FormattingEnabled = true;
            x2TextBox.DataBindings["Text"].FormatString = CoordFormat;
            x2TextBox.DataBindings["Text"].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            y2TextBox.DataBindings.Add("Text", _frameBindingSource, "Y2");
            y2TextBox.DataBindings["Text"].FormattingEnabled = true;
            y2TextBox.DataBindings["Text"].FormatString = CoordFormat;
            y2TextBox.DataBindings["Text"].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // The circle's centre uses the same X1 and Y1 columns as the rectangle's first corner,
            // so xTextBox and x1TextBox (and yTextBox and y1TextBox) edit one field.
            xTextBox.DataBindings.Add("Text", _frameBindingSource, "X1");
            xTextBox.DataBindings["Text"].FormattingEnabled = true;
            xTextBox.DataBindings["Text"].FormatString = CoordFormat;
            xTextBox.DataBindings["Text"].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            yTextBox.DataBindings.Add("Text", _frameBindingSource, "Y1");
            yTextBox.DataBindings["Text"].FormattingEnabled = true;
            yTextBox.DataBindings["Text"].FormatString = CoordFormat;
            yTextBox.DataBindings["Text"].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // The circle radius is stored in the X2 column, which the rectangle uses as its second
            // longitude. This binding has no format string, so the value is shown as plain text.
            rTextBox.DataBindings.Add("Text", _frameBindingSource, "X2");
            rTextBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // Filtered the same way as the other two sources, by CurrentProfileNumber.
            _autoGeofencingBindingSource = new BindingSource();
            _autoGeofencingBindingSource.DataSource = _profile.AutoGeofencing;
            _autoGeofencingBindingSource.Filter = string.Format("ProfileNumber={0}", CurrentProfileNumber);

            autoGeofencingDeactivateByComboBox.DataBindings.Add("SelectedValue", _autoGeofencingBindingSource, "DeactivateBy");
            autoGeofencingDeactivateByComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // Binding Active sets the combo's selection, which raises SelectedIndexChanged. That
            // event runs CheckEnable, so the panels' enabled state follows the stored value.
            autoGeofencingActivateComboBox.DataBindings.Add("SelectedValue", _autoGeofencingBindingSource, "Active");
            autoGeofencingActivateComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            SetBindingHandlers(autoGeofencingActivationTimoutNumericUpDown.DataBindings.Add("Text", _autoGeofencingBindingSource, "ActivationTimeout", false,
                                                                   DataSourceUpdateMode.OnPropertyChanged));

            autoGeofencingPriorityComboBox.DataBindings.Add("SelectedValue", _autoGeofencingBindingSource, "Priority");
            autoGeofencingPriorityComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            autoGeofencingEventComboBox.DataBindings.Add("SelectedValue", _autoGeofencingBindingSource, "Event");
            autoGeofencingEventComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            SetBindingHandlers(autoGeofencingRadiusNumericUpDown.DataBindings.Add("Text", _autoGeofencingBindingSource, "Radius", false,
                                                                  DataSourceUpdateMode.OnPropertyChanged));

            // Selects the first zone. The frame source is new and already at position 0, so the
            // result is the same whether or not the change event fires.
            geofencingZoneComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Detaches only the control bindings; the three BindingSource fields are kept, so EndEdit
        /// and SelectProfile still reach them afterwards.
        /// </summary>
        protected override void ClearDataBindings()
        {
            base.ClearDataBindings();

            frameBorderSizeNumericUpDown.DataBindings.Clear();

            shapeTypeComboBox.DataBindings.Clear();
            priorityComboBox.DataBindings.Clear();
            generateEventComboBox.DataBindings.Clear();
            x1TextBox.DataBindings.Clear();
            y1TextBox.DataBindings.Clear();
            x2TextBox.DataBindings.Clear();
            y2TextBox.DataBindings.Clear();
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

        #endregion

        /// <summary>
        /// Zone index becomes the row position in the filtered frame view. For example, choosing
        /// the fifth zone (index 4) shows the fifth Frame row of the current profile. This assumes
        /// those rows are ordered by zone, one per zone.
        /// </summary>
        private void zoneComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_frameBindingSource != null)
            {
                _frameBindingSource.Position = geofencingZoneComboBox.SelectedIndex;
            }
        }

        /// <summary>
        /// Index 1 is the IButton entry of autoGeofencingDeactivateBy.
        /// </summary>
        private void autoGeofencingDeactivateByComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            iButton.Enabled = autoGeofencingDeactivateByComboBox.SelectedIndex == 1;
        }

        /// <summary>
        /// SelectedValue is null while the combo has no source or selection, and the handler does
        /// nothing then.
        /// </summary>
        private void shapeTypeComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if(null != shapeTypeComboBox.SelectedValue)
            {
                // Unboxes the byte Value of the selected KeyValuePair.
                switch((byte)shapeTypeComboBox.SelectedValue)
                {
                    case 0x00:                        
                        if(rectTableLayoutPanel.Visible)
                        {
                            rectTableLayoutPanel.Visible = false;
                        }
                        // Both panels are placed at the same point and overlap, so exactly one of
                        // them is visible for a known shape.
                        circlTableLayoutPanel.Location = new Point(6,179);
                        circlTableLayoutPanel.Visible = true;
                        pictureGeofencing.BackgroundImage = Resources.circ;
                        pictureGeofencing.BackgroundImageLayout = ImageLayout.Zoom;
                        break;
                    case 0x01:
                        if (circlTableLayoutPanel.Visible)
                        {
                            circlTableLayoutPanel.Visible = false;
                        }
                        rectTableLayoutPanel.Location = new Point(6, 179);
                        rectTableLayoutPanel.Visible = true;
                        // The layout is not reset here; it keeps the Zoom set in the constructor.
                        pictureGeofencing.BackgroundImage = Resources.rect;
                        break;
                    // An unknown shape byte hides both coordinate panels and leaves the picture as
                    // it was.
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
        /// Clamps typed text to the box's own Minimum and Maximum. For example, with the timeout
        /// box (Maximum 65535), typing 70000 becomes "65535". Text that does not parse as a long,
        /// such as "12.5" or a value beyond the long range, is left unchanged.
        /// </summary>
        private void numericUpDown_TextChanged(object sender, EventArgs e)
        {
            var num = sender as NumericUpDown;
            if(num != null)
            {
                long res;
                if(long.TryParse(num.Text,out res))
                {
                    if(res < num.Minimum)
                    {
                        num.Text = num.Minimum.ToString();
                    }
                    else if(res > num.Maximum)
                    {
                        num.Text = num.Maximum.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// CheckEnable runs first for any change. Index 1 is the Enable entry, and for it the
        /// DisableIfNoBytesAvailable extension is called on this combo.
        /// </summary>
        private void autoGeofencingActivateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckEnable();
            var senderBox = (ComboBox)sender;
            
            if(senderBox.SelectedIndex == 1)
            {
                senderBox.DisableIfNoBytesAvailable();
            }
        }

        /// <summary>
        /// Requires the form to have a direct child control named mainProfileSelector of type
        /// ProfileSelector. Otherwise the as-cast yields null and the call throws.
        /// </summary>
        private void iButton_Click(object sender, EventArgs e)
        {
            var button = sender as Button;
            var parentForm = button.FindForm();
            (parentForm.Controls["mainProfileSelector"] as ProfileSelector).SwitchNavigationControlToIButton();
        }

        /// <summary>
        /// Wired in the designer to all three NumericUpDown boxes; a cleared box is given "0"
        /// before it loses focus.
        /// </summary>
        private void NumericUpDown_Validating(object sender, CancelEventArgs e)
        {
            var numericUpDown = (NumericUpDown)sender;

            if (numericUpDown.Text == string.Empty)
            {
                numericUpDown.Text = "0";
            }
        }

        /// <summary>
        /// Re-filters all three sources to the given profile, but only once all of them exist. The
        /// spaces around "=" give the same filter as the format used in SetDataBindings.
        /// </summary>
        public void SelectProfile(int profileNumber)
        {
            if (_geofencingBindingSource != null && _frameBindingSource != null && _autoGeofencingBindingSource != null)
            {
                _geofencingBindingSource.Filter = string.Format("ProfileNumber = {0}", profileNumber);
                _frameBindingSource.Filter = string.Format("ProfileNumber = {0}", profileNumber);
                _autoGeofencingBindingSource.Filter = string.Format("ProfileNumber = {0}", profileNumber);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds errorProvider1, which the designer created with it, so disposing
            // the container also releases the error provider.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            label1 = new System.Windows.Forms.Label();
            geofencingZoneComboBox = new System.Windows.Forms.ComboBox();
            frameTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            shapeLabel = new System.Windows.Forms.Label();
            shapeTypeComboBox = new System.Windows.Forms.ComboBox();
            priorityLabel = new System.Windows.Forms.Label();
            enterEventLabel = new System.Windows.Forms.Label();
            priorityComboBox = new System.Windows.Forms.ComboBox();
            generateEventComboBox = new System.Windows.Forms.ComboBox();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            label3 = new System.Windows.Forms.Label();
            frameBorderSizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            label11 = new System.Windows.Forms.Label();
            circlTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            label10 = new System.Windows.Forms.Label();
            rTextBox = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            xTextBox = new System.Windows.Forms.TextBox();
            yTextBox = new System.Windows.Forms.TextBox();
            errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
            pictureGeofencing = new System.Windows.Forms.TableLayoutPanel();
            geofenceGroupBox = new System.Windows.Forms.GroupBox();
            rectTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            x1TextBox = new System.Windows.Forms.TextBox();
            y1TextBox = new System.Windows.Forms.TextBox();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            x2TextBox = new System.Windows.Forms.TextBox();
            y2TextBox = new System.Windows.Forms.TextBox();
            autoGeofencingGroupBox = new System.Windows.Forms.GroupBox();
            autoGeofencingTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            label14 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            autoGeofencingActivationTimoutNumericUpDown = new System.Windows.Forms.NumericUpDown();
            autoGeofencingEventComboBox = new System.Windows.Forms.ComboBox();
            label13 = new System.Windows.Forms.Label();
            autoGeofencingDeactivateByComboBox = new System.Windows.Forms.ComboBox();
            autoGeofencingPriorityComboBox = new System.Windows.Forms.ComboBox();
            label15 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            iButton = new System.Windows.Forms.Button();
            pictureAutoGeofencing = new System.Windows.Forms.TableLayoutPanel();
            autoGeofencingRadiusTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            label19 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            autoGeofencingRadiusNumericUpDown = new System.Windows.Forms.NumericUpDown();
            autoGeofencingActivationTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            label12 = new System.Windows.Forms.Label();
            autoGeofencingActivateComboBox = new System.Windows.Forms.ComboBox();
            panel1 = new System.Windows.Forms.Panel();
            mainGroupBox.SuspendLayout();
            frameTableLayoutPanel.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(frameBorderSizeNumericUpDown)).BeginInit();
            circlTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(errorProvider1)).BeginInit();
            geofenceGroupBox.SuspendLayout();
            rectTableLayoutPanel.SuspendLayout();
            autoGeofencingGroupBox.SuspendLayout();
            autoGeofencingTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(autoGeofencingActivationTimoutNumericUpDown)).BeginInit();
            autoGeofencingRadiusTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(autoGeofencingRadiusNumericUpDown)).BeginInit();
            autoGeofencingActivationTableLayoutPanel.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            //            // mainGroupBox
            //            // 

            mainGroupBox.Controls.Add(panel1);
            mainGroupBox.Size = new System.Drawing.Size(554, 616);
            mainGroupBox.Text = "FEATURES: Geofencing";
            //            // label1
            //            // 

            label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(5, 37);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(83, 13);
            label1.TabIndex = 0;
            label1.Text = "Geofence zone:";
            //            // geofencingZoneComboBox
            //            // 

            geofencingZoneComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            geofencingZoneComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            geofencingZoneComboBox.FormattingEnabled = true;
            geofencingZoneComboBox.Location = new System.Drawing.Point(107, 33);
            geofencingZoneComboBox.MaxDropDownItems = 20;
            geofencingZoneComboBox.Name = "geofencingZoneComboBox";
            geofencingZoneComboBox.Size = new System.Drawing.Size(89, 21);
            geofencingZoneComboBox.TabIndex = 2;
            geofencingZoneComboBox.SelectedIndexChanged += zoneComboBox_SelectedIndexChanged;
            //            // frameTableLayoutPanel
            //            // 

            frameTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            frameTableLayoutPanel.ColumnCount = 2;
            frameTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            frameTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            frameTableLayoutPanel.Controls.Add(shapeLabel, 0, 0);
            frameTableLayoutPanel.Controls.Add(shapeTypeComboBox, 1, 0);
            frameTableLayoutPanel.Controls.Add(priorityLabel, 0, 1);
            frameTableLayoutPanel.Controls.Add(enterEventLabel, 0, 2);
            frameTableLayoutPanel.Controls.Add(priorityComboBox, 1, 1);
            frameTableLayoutPanel.Controls.Add(generateEventComboBox, 1, 2);
            frameTableLayoutPanel.Location = new System.Drawing.Point(6, 84);
            frameTableLayoutPanel.Name = "frameTableLayoutPanel";
            frameTableLayoutPanel.RowCount = 3;
            frameTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            frameTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            frameTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            frameTableLayoutPanel.Size = new System.Drawing.Size(228, 89);
            frameTableLayoutPanel.TabIndex = 3;
            //            // shapeLabel
            //            // 

            shapeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            shapeLabel.AutoSize = true;
            shapeLabel.Location = new System.Drawing.Point(5, 9);
            shapeLabel.Name = "shapeLabel";
            shapeLabel.Size = new System.Drawing.Size(41, 13);
            shapeLabel.TabIndex = 0;
            shapeLabel.Text = "Shape:";
            //            // shapeTypeComboBox
            //            // 

            shapeTypeComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            shapeTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            shapeTypeComboBox.FormattingEnabled = true;
            shapeTypeComboBox.Location = new System.Drawing.Point(107, 5);
            shapeTypeComboBox.Name = "shapeTypeComboBox";
            shapeTypeComboBox.Size = new System.Drawing.Size(89, 21);
            shapeTypeComboBox.TabIndex = 3;
            shapeTypeComboBox.SelectedValueChanged += shapeTypeComboBox_SelectedValueChanged;
            //            // priorityLabel
            //            // 

            priorityLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            priorityLabel.AutoSize = true;
            priorityLabel.Location = new System.Drawing.Point(5, 38);
            priorityLabel.Name = "priorityLabel";
            priorityLabel.Size = new System.Drawing.Size(41, 13);
            priorityLabel.TabIndex = 4;
            priorityLabel.Text = "Priority:";
            //            // enterEventLabel
            //            // 

            enterEventLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            enterEventLabel.AutoSize = true;
            enterEventLabel.Location = new System.Drawing.Point(5, 67);
            enterEventLabel.Name = "enterEventLabel";
            enterEventLabel.Size = new System.Drawing.Size(85, 13);
            enterEventLabel.TabIndex = 5;
            enterEventLabel.Text = "Generate Event:";
            //            // priorityComboBox
            //            // 

            priorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            priorityComboBox.FormattingEnabled = true;
            priorityComboBox.Location = new System.Drawing.Point(107, 34);
            priorityComboBox.Name = "priorityComboBox";
            priorityComboBox.Size = new System.Drawing.Size(89, 21);
            priorityComboBox.TabIndex = 4;
            //            // generateEventComboBox
            //            // 

            generateEventComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            generateEventComboBox.FormattingEnabled = true;
            generateEventComboBox.Location = new System.Drawing.Point(107, 63);
            generateEventComboBox.Name = "generateEventComboBox";
            generateEventComboBox.Size = new System.Drawing.Size(89, 21);
            generateEventComboBox.TabIndex = 5;
            //            // tableLayoutPanel1
            //            // 

            tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.Controls.Add(geofencingZoneComboBox, 1, 1);
            tableLayoutPanel1.Controls.Add(label1, 0, 1);
            tableLayoutPanel1.Controls.Add(label3, 0, 0);
            tableLayoutPanel1.Controls.Add(frameBorderSizeNumericUpDown, 1, 0);
            tableLayoutPanel1.Controls.Add(label11, 2, 0);
            tableLayoutPanel1.Location = new System.Drawing.Point(6, 19);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new System.Drawing.Size(228, 59);
            tableLayoutPanel1.TabIndex = 1;
            //            // label3
            //            // 

            label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(5, 8);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(72, 13);
            label3.TabIndex = 0;
            label3.Text = "Frame border:";
            //            // frameBorderSizeNumericUpDown
            //            // 
            frameBorderSizeNumericUpDown.Location = new System.Drawing.Point(107, 5);
            frameBorderSizeNumericUpDown.Maximum = new decimal(new int[] { 2000000000, 0, 0, 0 });
            frameBorderSizeNumericUpDown.Name = "frameBorderSizeNumericUpDown";
            frameBorderSizeNumericUpDown.Size = new System.Drawing.Size(89, 20);
            frameBorderSizeNumericUpDown.TabIndex = 1;
            frameBorderSizeNumericUpDown.Validating += NumericUpDown_Validating;
            //            // label11
            //            // 

            label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(204, 8);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(18, 13);
            label11.TabIndex = 2;
            label11.Text = "m.";
            //            // circlTableLayoutPanel
            //            // 

            circlTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            circlTableLayoutPanel.ColumnCount = 3;
            circlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            circlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            circlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            circlTableLayoutPanel.Controls.Add(label10, 0, 2);
            circlTableLayoutPanel.Controls.Add(rTextBox, 1, 2);
            circlTableLayoutPanel.Controls.Add(label2, 2, 2);
            circlTableLayoutPanel.Controls.Add(label8, 0, 1);
            circlTableLayoutPanel.Controls.Add(label9, 0, 0);
            circlTableLayoutPanel.Controls.Add(xTextBox, 1, 1);
            circlTableLayoutPanel.Controls.Add(yTextBox, 1, 0);
            circlTableLayoutPanel.Location = new System.Drawing.Point(6, 179);
            circlTableLayoutPanel.Name = "circlTableLayoutPanel";
            circlTableLayoutPanel.RowCount = 3;
            circlTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            circlTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            circlTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            circlTableLayoutPanel.Size = new System.Drawing.Size(228, 86);
            circlTableLayoutPanel.TabIndex = 4;
            circlTableLayoutPanel.Visible = false;
            //            // label10
            //            // 

            label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(5, 64);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(43, 13);
            label10.TabIndex = 2;
            label10.Text = "Radius:";
            //            // rTextBox
            //            // 

            rTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            rTextBox.Location = new System.Drawing.Point(107, 61);
            rTextBox.MaxLength = 7;
            rTextBox.Name = "rTextBox";
            rTextBox.Size = new System.Drawing.Size(89, 20);
            rTextBox.TabIndex = 5;
            //            // label2
            //            // 

            label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(204, 64);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(18, 13);
            label2.TabIndex = 6;
            label2.Text = "m.";
            //            // label8
            //            // 

            label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(5, 36);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(73, 13);
            label8.TabIndex = 0;
            label8.Text = "Longitude (X):";
            //            // label9
            //            // 

            label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(5, 8);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(64, 13);
            label9.TabIndex = 1;
            label9.Text = "Latitude (Y):";
            //            // xTextBox
            //            // 

            xTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            xTextBox.Location = new System.Drawing.Point(107, 33);
            xTextBox.MaxLength = 10;
            xTextBox.Name = "xTextBox";
            xTextBox.Size = new System.Drawing.Size(89, 20);
            xTextBox.TabIndex = 3;
            //            // yTextBox
            //            // 

            yTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            yTextBox.Location = new System.Drawing.Point(107, 5);
            yTextBox.MaxLength = 10;
            yTextBox.Name = "yTextBox";
            yTextBox.Size = new System.Drawing.Size(89, 20);
            yTextBox.TabIndex = 4;
            //            // errorProvider1
            //            // 
            errorProvider1.ContainerControl = this;
            //            // pictureGeofencing
            //            // 
            pictureGeofencing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            pictureGeofencing.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            pictureGeofencing.ColumnCount = 1;
            pictureGeofencing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            pictureGeofencing.Location = new System.Drawing.Point(263, 19);
            pictureGeofencing.Margin = new System.Windows.Forms.Padding(0);
            pictureGeofencing.Name = "pictureGeofencing";
            pictureGeofencing.RowCount = 1;
            pictureGeofencing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            pictureGeofencing.Size = new System.Drawing.Size(243, 246);
            pictureGeofencing.TabIndex = 7;
            //            // geofenceGroupBox
            //            // 

            geofenceGroupBox.Controls.Add(rectTableLayoutPanel);
            geofenceGroupBox.Controls.Add(circlTableLayoutPanel);
            geofenceGroupBox.Controls.Add(tableLayoutPanel1);
            geofenceGroupBox.Controls.Add(pictureGeofencing);
            geofenceGroupBox.Controls.Add(frameTableLayoutPanel);
            geofenceGroupBox.Location = new System.Drawing.Point(3, 3);
            geofenceGroupBox.Name = "geofenceGroupBox";
            geofenceGroupBox.Size = new System.Drawing.Size(524, 305);
            geofenceGroupBox.TabIndex = 8;
            geofenceGroupBox.TabStop = false;
            geofenceGroupBox.Text = "Geofencing";
            //            // rectTableLayoutPanel
            //            // 

            rectTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            rectTableLayoutPanel.ColumnCount = 3;
            rectTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            rectTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            rectTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            rectTableLayoutPanel.Controls.Add(label4, 0, 1);
            rectTableLayoutPanel.Controls.Add(label5, 0, 0);
            rectTableLayoutPanel.Controls.Add(x1TextBox, 1, 1);
            rectTableLayoutPanel.Controls.Add(y1TextBox, 1, 0);
            rectTableLayoutPanel.Controls.Add(label6, 0, 3);
            rectTableLayoutPanel.Controls.Add(label7, 0, 2);
            rectTableLayoutPanel.Controls.Add(x2TextBox, 1, 3);
            rectTableLayoutPanel.Controls.Add(y2TextBox, 1, 2);
            rectTableLayoutPanel.Location = new System.Drawing.Point(6, 179);
            rectTableLayoutPanel.Name = "rectTableLayoutPanel";
            rectTableLayoutPanel.RowCount = 4;
            rectTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            rectTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            rectTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            rectTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            rectTableLayoutPanel.Size = new System.Drawing.Size(228, 118);
            rectTableLayoutPanel.TabIndex = 8;
            //            // label4
            //            // 

            label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(5, 36);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(79, 13);
            label4.TabIndex = 0;
            label4.Text = "Longitude (X1):";
            //            // label5
            //            // 

            label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(5, 8);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(70, 13);
            label5.TabIndex = 1;
            label5.Text = "Latitude (Y1):";
            //            // x1TextBox
            //            // 

            x1TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            x1TextBox.Location = new System.Drawing.Point(107, 33);
            x1TextBox.MaxLength = 10;
            x1TextBox.Name = "x1TextBox";
            x1TextBox.Size = new System.Drawing.Size(89, 20);
            x1TextBox.TabIndex = 6;
            //            // y1TextBox
            //            // 

            y1TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            y1TextBox.Location = new System.Drawing.Point(107, 5);
            y1TextBox.MaxLength = 10;
            y1TextBox.Name = "y1TextBox";
            y1TextBox.Size = new System.Drawing.Size(89, 20);
            y1TextBox.TabIndex = 7;
            //            // label6
            //            // 

            label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(5, 94);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(79, 13);
            label6.TabIndex = 2;
            label6.Text = "Longitude (X2):";
            //            // label7
            //            // 

            label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(5, 64);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(70, 13);
            label7.TabIndex = 3;
            label7.Text = "Latitude (Y2):";
            //            // x2TextBox
            //            // 

            x2TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            x2TextBox.Location = new System.Drawing.Point(107, 91);
            x2TextBox.MaxLength = 10;
            x2TextBox.Name = "x2TextBox";
            x2TextBox.Size = new System.Drawing.Size(89, 20);
            x2TextBox.TabIndex = 8;
            //            // y2TextBox
            //            // 

            y2TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            y2TextBox.Location = new System.Drawing.Point(107, 61);
            y2TextBox.MaxLength = 10;
            y2TextBox.Name = "y2TextBox";
            y2TextBox.Size = new System.Drawing.Size(89, 20);
            y2TextBox.TabIndex = 9;
            //            // autoGeofencingGroupBox
            //            // 

            autoGeofencingGroupBox.Controls.Add(autoGeofencingTableLayoutPanel);
            autoGeofencingGroupBox.Controls.Add(pictureAutoGeofencing);
            autoGeofencingGroupBox.Controls.Add(autoGeofencingRadiusTableLayoutPanel);
            autoGeofencingGroupBox.Controls.Add(autoGeofencingActivationTableLayoutPanel);
            autoGeofencingGroupBox.Location = new System.Drawing.Point(3, 314);
            autoGeofencingGroupBox.Name = "autoGeofencingGroupBox";
            autoGeofencingGroupBox.Size = new System.Drawing.Size(524, 268);
            autoGeofencingGroupBox.TabIndex = 9;
            autoGeofencingGroupBox.TabStop = false;
            autoGeofencingGroupBox.Text = "AutoGeofencing";
            //            // autoGeofencingTableLayoutPanel
            //            // 

            autoGeofencingTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            autoGeofencingTableLayoutPanel.ColumnCount = 2;
            autoGeofencingTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            autoGeofencingTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            autoGeofencingTableLayoutPanel.Controls.Add(label14, 0, 0);
            autoGeofencingTableLayoutPanel.Controls.Add(label17, 0, 4);
            autoGeofencingTableLayoutPanel.Controls.Add(autoGeofencingActivationTimoutNumericUpDown, 1, 0);
            autoGeofencingTableLayoutPanel.Controls.Add(autoGeofencingEventComboBox, 1, 4);
            autoGeofencingTableLayoutPanel.Controls.Add(label13, 0, 1);
            autoGeofencingTableLayoutPanel.Controls.Add(autoGeofencingDeactivateByComboBox, 1, 1);
            autoGeofencingTableLayoutPanel.Controls.Add(autoGeofencingPriorityComboBox, 1, 3);
            autoGeofencingTableLayoutPanel.Controls.Add(label15, 0, 2);
            autoGeofencingTableLayoutPanel.Controls.Add(label16, 0, 3);
            autoGeofencingTableLayoutPanel.Controls.Add(iButton, 1, 2);
            autoGeofencingTableLayoutPanel.Location = new System.Drawing.Point(6, 56);
            autoGeofencingTableLayoutPanel.Name = "autoGeofencingTableLayoutPanel";
            autoGeofencingTableLayoutPanel.RowCount = 5;
            autoGeofencingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            autoGeofencingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            autoGeofencingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            autoGeofencingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            autoGeofencingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            autoGeofencingTableLayoutPanel.Size = new System.Drawing.Size(202, 148);
            autoGeofencingTableLayoutPanel.TabIndex = 1;
            //            // label14
            //            // 

            label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(5, 8);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(91, 13);
            label14.TabIndex = 2;
            label14.Text = "Activation timeout";
            //            // label17
            //            // 

            label17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(5, 126);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(82, 13);
            label17.TabIndex = 10;
            label17.Text = "Generate Event";
            //            // autoGeofencingActivationTimoutNumericUpDown
            //            // 

            autoGeofencingActivationTimoutNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            autoGeofencingActivationTimoutNumericUpDown.Location = new System.Drawing.Point(107, 5);
            autoGeofencingActivationTimoutNumericUpDown.Name = "autoGeofencingActivationTimoutNumericUpDown";
            autoGeofencingActivationTimoutNumericUpDown.Size = new System.Drawing.Size(89, 20);
            autoGeofencingActivationTimoutNumericUpDown.TabIndex = 11;
            autoGeofencingActivationTimoutNumericUpDown.Validating += NumericUpDown_Validating;
            //            // autoGeofencingEventComboBox
            //            // 

            autoGeofencingEventComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            autoGeofencingEventComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            autoGeofencingEventComboBox.FormattingEnabled = true;
            autoGeofencingEventComboBox.Location = new System.Drawing.Point(107, 122);
            autoGeofencingEventComboBox.Name = "autoGeofencingEventComboBox";
            autoGeofencingEventComboBox.Size = new System.Drawing.Size(89, 21);
            autoGeofencingEventComboBox.TabIndex = 15;
            //            // label13
            //            // 

            label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(5, 37);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(74, 13);
            label13.TabIndex = 1;
            label13.Text = "Deactivate By";
            //            // autoGeofencingDeactivateByComboBox
            //            // 

            autoGeofencingDeactivateByComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            autoGeofencingDeactivateByComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            autoGeofencingDeactivateByComboBox.FormattingEnabled = true;
            autoGeofencingDeactivateByComboBox.Location = new System.Drawing.Point(107, 33);
            autoGeofencingDeactivateByComboBox.Name = "autoGeofencingDeactivateByComboBox";
            autoGeofencingDeactivateByComboBox.Size = new System.Drawing.Size(89, 21);
            autoGeofencingDeactivateByComboBox.TabIndex = 12;
            autoGeofencingDeactivateByComboBox.SelectedIndexChanged += autoGeofencingDeactivateByComboBox_SelectedIndexChanged;
            //            // autoGeofencingPriorityComboBox
            //            // 

            autoGeofencingPriorityComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            autoGeofencingPriorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            autoGeofencingPriorityComboBox.FormattingEnabled = true;
            autoGeofencingPriorityComboBox.Location = new System.Drawing.Point(107, 93);
            autoGeofencingPriorityComboBox.Name = "autoGeofencingPriorityComboBox";
            autoGeofencingPriorityComboBox.Size = new System.Drawing.Size(89, 21);
            autoGeofencingPriorityComboBox.TabIndex = 14;
            //            // label15
            //            // 

            label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(5, 67);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(85, 13);
            label15.TabIndex = 3;
            label15.Text = "Edit iButtons List";
            //            // label16
            //            // 

            label16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(5, 97);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(38, 13);
            label16.TabIndex = 8;
            label16.Text = "Priority";
            //            // iButton
            //            // 

            iButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            iButton.Location = new System.Drawing.Point(107, 62);
            iButton.Name = "iButton";
            iButton.Size = new System.Drawing.Size(89, 23);
            iButton.TabIndex = 13;
            iButton.Text = "iButtons";
            iButton.UseVisualStyleBackColor = true;
            iButton.Click += iButton_Click;
            //            // pictureAutoGeofencing
            //            // 
            pictureAutoGeofencing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            pictureAutoGeofencing.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            pictureAutoGeofencing.ColumnCount = 1;
            pictureAutoGeofencing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            pictureAutoGeofencing.Location = new System.Drawing.Point(261, 13);
            pictureAutoGeofencing.Margin = new System.Windows.Forms.Padding(0);
            pictureAutoGeofencing.Name = "pictureAutoGeofencing";
            pictureAutoGeofencing.RowCount = 1;
            pictureAutoGeofencing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            pictureAutoGeofencing.Size = new System.Drawing.Size(245, 245);
            pictureAutoGeofencing.TabIndex = 8;
            //            // autoGeofencingRadiusTableLayoutPanel
            //            // 

            autoGeofencingRadiusTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            autoGeofencingRadiusTableLayoutPanel.ColumnCount = 3;
            autoGeofencingRadiusTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            autoGeofencingRadiusTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            autoGeofencingRadiusTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            autoGeofencingRadiusTableLayoutPanel.Controls.Add(label19, 2, 0);
            autoGeofencingRadiusTableLayoutPanel.Controls.Add(label18, 0, 0);
            autoGeofencingRadiusTableLayoutPanel.Controls.Add(autoGeofencingRadiusNumericUpDown, 1, 0);
            autoGeofencingRadiusTableLayoutPanel.Location = new System.Drawing.Point(6, 210);
            autoGeofencingRadiusTableLayoutPanel.Name = "autoGeofencingRadiusTableLayoutPanel";
            autoGeofencingRadiusTableLayoutPanel.RowCount = 1;
            autoGeofencingRadiusTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            autoGeofencingRadiusTableLayoutPanel.Size = new System.Drawing.Size(228, 30);
            autoGeofencingRadiusTableLayoutPanel.TabIndex = 2;
            //            // label19
            //            // 

            label19.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(204, 8);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(18, 13);
            label19.TabIndex = 3;
            label19.Text = "m.";
            //            // label18
            //            // 

            label18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(5, 8);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(40, 13);
            label18.TabIndex = 8;
            label18.Text = "Radius";
            //            // autoGeofencingRadiusNumericUpDown
            //            // 

            autoGeofencingRadiusNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            autoGeofencingRadiusNumericUpDown.Location = new System.Drawing.Point(107, 5);
            autoGeofencingRadiusNumericUpDown.Name = "autoGeofencingRadiusNumericUpDown";
            autoGeofencingRadiusNumericUpDown.Size = new System.Drawing.Size(89, 20);
            autoGeofencingRadiusNumericUpDown.TabIndex = 16;
            autoGeofencingRadiusNumericUpDown.Validating += NumericUpDown_Validating;
            //            // autoGeofencingActivationTableLayoutPanel
            //            // 

            autoGeofencingActivationTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            autoGeofencingActivationTableLayoutPanel.ColumnCount = 2;
            autoGeofencingActivationTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            autoGeofencingActivationTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            autoGeofencingActivationTableLayoutPanel.Controls.Add(label12, 0, 0);
            autoGeofencingActivationTableLayoutPanel.Controls.Add(autoGeofencingActivateComboBox, 1, 0);
            autoGeofencingActivationTableLayoutPanel.Location = new System.Drawing.Point(6, 19);
            autoGeofencingActivationTableLayoutPanel.Name = "autoGeofencingActivationTableLayoutPanel";
            autoGeofencingActivationTableLayoutPanel.RowCount = 1;
            autoGeofencingActivationTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            autoGeofencingActivationTableLayoutPanel.Size = new System.Drawing.Size(202, 31);
            autoGeofencingActivationTableLayoutPanel.TabIndex = 0;
            //            // label12
            //            // 

            label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(5, 9);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(46, 13);
            label12.TabIndex = 0;
            label12.Text = "Activate";
            //            // autoGeofencingActivateComboBox
            //            // 

            autoGeofencingActivateComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            autoGeofencingActivateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            autoGeofencingActivateComboBox.FormattingEnabled = true;
            autoGeofencingActivateComboBox.Location = new System.Drawing.Point(107, 5);
            autoGeofencingActivateComboBox.Name = "autoGeofencingActivateComboBox";
            autoGeofencingActivateComboBox.Size = new System.Drawing.Size(89, 21);
            autoGeofencingActivateComboBox.TabIndex = 10;
            autoGeofencingActivateComboBox.SelectedIndexChanged += autoGeofencingActivateComboBox_SelectedIndexChanged;
            //            // panel1
            //            // 

            panel1.AutoScroll = true;
            panel1.Controls.Add(geofenceGroupBox);
            panel1.Controls.Add(autoGeofencingGroupBox);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(3, 16);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(548, 597);
            panel1.TabIndex = 10;
            //            // GeofenceUserControl
            //            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Name = "GeofenceUserControl";
            Size = new System.Drawing.Size(554, 616);
            mainGroupBox.ResumeLayout(false);
            frameTableLayoutPanel.ResumeLayout(false);
            frameTableLayoutPanel.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(frameBorderSizeNumericUpDown)).EndInit();
            circlTableLayoutPanel.ResumeLayout(false);
            circlTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(errorProvider1)).EndInit();
            geofenceGroupBox.ResumeLayout(false);
            rectTableLayoutPanel.ResumeLayout(false);
            rectTableLayoutPanel.PerformLayout();
            autoGeofencingGroupBox.ResumeLayout(false);
            autoGeofencingTableLayoutPanel.ResumeLayout(false);
            autoGeofencingTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(autoGeofencingActivationTimoutNumericUpDown)).EndInit();
            autoGeofencingRadiusTableLayoutPanel.ResumeLayout(false);
            autoGeofencingRadiusTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(autoGeofencingRadiusNumericUpDown)).EndInit();
            autoGeofencingActivationTableLayoutPanel.ResumeLayout(false);
            autoGeofencingActivationTableLayoutPanel.PerformLayout();
            panel1.ResumeLayout(false);
            ResumeLayout(false);

        }

        /// <summary>
        /// Source over _profile.Geofencing, which holds the frame border size for the profile.
        /// </summary>
        private System.Windows.Forms.BindingSource _geofencingBindingSource;

        /// <summary>
        /// Source over _profile.Frame; its Position follows the selected zone.
        /// </summary>
        private System.Windows.Forms.BindingSource _frameBindingSource;

        /// <summary>
        /// Source over _profile.AutoGeofencing for the profile.
        /// </summary>
        private System.Windows.Forms.BindingSource _autoGeofencingBindingSource;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        /// <summary>
        /// MaxDropDownItems is 20, so the whole zones list shows without scrolling.
        /// </summary>
        private System.Windows.Forms.ComboBox geofencingZoneComboBox;
        private System.Windows.Forms.TableLayoutPanel frameTableLayoutPanel;
        private System.Windows.Forms.Label shapeLabel;
        private System.Windows.Forms.ComboBox shapeTypeComboBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown frameBorderSizeNumericUpDown;
        /// <summary>
        /// Hidden by the designer; shown only when the shape value is 0x00.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel circlTableLayoutPanel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Shared by all six coordinate boxes; BoxValidated clears every icon it shows.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        /// <summary>
        /// Bound to X1, the same column as x1TextBox.
        /// </summary>
        private System.Windows.Forms.TextBox xTextBox;
        private System.Windows.Forms.TextBox yTextBox;
        /// <summary>
        /// MaxLength is 7 in the designer; holds the radius stored in X2.
        /// </summary>
        private System.Windows.Forms.TextBox rTextBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label priorityLabel;
        private System.Windows.Forms.Label enterEventLabel;
        private System.Windows.Forms.ComboBox priorityComboBox;
        private System.Windows.Forms.ComboBox generateEventComboBox;
        /// <summary>
        /// A TableLayoutPanel used only for its BackgroundImage, which shows the current shape.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel pictureGeofencing;
        private System.Windows.Forms.GroupBox geofenceGroupBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox autoGeofencingGroupBox;
        /// <summary>
        /// Placed at the same point as circlTableLayoutPanel; shown when the shape value is 0x01.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel rectTableLayoutPanel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox x1TextBox;
        private System.Windows.Forms.TextBox y1TextBox;
        private System.Windows.Forms.TextBox x2TextBox;
        private System.Windows.Forms.TextBox y2TextBox;
        private System.Windows.Forms.TableLayoutPanel autoGeofencingRadiusTableLayoutPanel;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown autoGeofencingRadiusNumericUpDown;
        private System.Windows.Forms.TableLayoutPanel autoGeofencingTableLayoutPanel;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox autoGeofencingPriorityComboBox;
        private System.Windows.Forms.ComboBox autoGeofencingEventComboBox;
        private System.Windows.Forms.TableLayoutPanel autoGeofencingActivationTableLayoutPanel;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox autoGeofencingDeactivateByComboBox;
        private System.Windows.Forms.NumericUpDown autoGeofencingActivationTimoutNumericUpDown;
        /// <summary>
        /// Enabled only while Deactivate By is set to IButton; a click asks the ProfileSelector to
        /// switch to the iButton view.
        /// </summary>
        private System.Windows.Forms.Button iButton;
        /// <summary>
        /// Always shows the circle image set in the constructor.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel pictureAutoGeofencing;
        /// <summary>
        /// Its selection drives CheckEnable and is bound to the Active column.
        /// </summary>
        private System.Windows.Forms.ComboBox autoGeofencingActivateComboBox;
        private System.Windows.Forms.Panel panel1;

        #endregion
    }
}
