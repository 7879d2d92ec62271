/*
 * Edits one profile's data-acquisition settings by binding five number boxes of the embedded
 * VechicleMovUserControl to the sModes table. SetDataBindings creates a BindingSource filtered to
 * the current profile's row and binds each box so changes reach the row as they are typed.
 * ClearDataBindings removes those bindings, and EndEdit commits the pending row edit. The button
 * opens a week-time dialog and writes its result into that profile's SmsWeekTime cell.
 */
using System.ComponentModel;
using System.Windows.Forms;
using FM5XXXConfigurator.Configuration.ControlsEx;
using FM5XXXConfigurator.Configuration.Properties;

namespace FM5XXXConfigurator.Configuration
{
    public class DamUserControl : ConfigurationPanelUserControl, IConfigurationControl
    {
        /// <summary>
        /// Created in SetDataBindings, so it stays null until the first bind, which is why EndEdit
        /// checks it.
        /// </summary>
        private BindingSource _bindingSource;
        private IContainer components;
        private Button onMovingSWTButton;
        private VechicleMovUserControl damsModesUserControl;

        public DamUserControl()
        {
            InitializeComponent();
        }

        public override void EndEdit()
        {
            base.EndEdit();
            if (_bindingSource != null)
            {
                _bindingSource.EndEdit();
            }
        }

        protected override void SetDataBindings(int profileNumber)
        {
            base.SetDataBindings(profileNumber);

            // The filter narrows the view to one profile, for example profile 2 gives
            // "ProfileNumber=2", so the bound boxes show that profile's row.
            _bindingSource = new BindingSource(_profile.sModes, string.Empty);
            _bindingSource.DataSource = _profile.sModes;
            _bindingSource.Filter = string.Format("ProfileNumber={0}", CurrentProfileNumber);

            // OnPropertyChanged pushes each Text change into the row at once instead of waiting
            // for the box to lose focus.
            SetBindingHandlers(damsModesUserControl.minPeriodNumericUpDown.DataBindings.Add("Text", _bindingSource,
                "MinPeriod", false, DataSourceUpdateMode.OnPropertyChanged));
            SetBindingHandlers(damsModesUserControl.minDistanceNumericUpDown.DataBindings.Add("Text", _bindingSource,
                "MinDistance", false, DataSourceUpdateMode.OnPropertyChanged));
            SetBindingHandlers(damsModesUserControl.minAngleNumericUpDown.DataBindings.Add("Text", _bindingSource,
                "MinAngle", false, DataSourceUpdateMode.OnPropertyChanged));
            SetBindingHandlers(damsModesUserControl.minSavedRecordsNumericUpDown.DataBindings.Add("Text", _bindingSource,
                "MinSavedRecords", false, DataSourceUpdateMode.OnPropertyChanged));
            SetBindingHandlers(damsModesUserControl.sendPeriodNumericUpDown.DataBindings.Add("Text", _bindingSource,
                "SendPeriod", false, DataSourceUpdateMode.OnPropertyChanged));
        }

        /// <summary>
        /// The five boxes are cleared so the next SetDataBindings can add their bindings again
        /// without duplicates.
        /// </summary>
        protected override void ClearDataBindings()
        {
            base.ClearDataBindings();
            damsModesUserControl.minPeriodNumericUpDown.DataBindings.Clear();
            damsModesUserControl.minDistanceNumericUpDown.DataBindings.Clear();
            damsModesUserControl.minAngleNumericUpDown.DataBindings.Clear();
            damsModesUserControl.minSavedRecordsNumericUpDown.DataBindings.Clear();
            damsModesUserControl.sendPeriodNumericUpDown.DataBindings.Clear();
        }

        private void onMovingSWTButton_Click(object sender, System.EventArgs e)
        {
            // The profile number comes from the ProfileSelector two parents up, so the cast throws
            // unless the control sits in that hierarchy.
            ProfileSelector ps = (ProfileSelector) Parent.Parent;
            // Profile numbers start at 1, so profile 1 maps to row 0; this relies on rows being
            // stored in profile order.
            int ind = ps.CurrentProfileNumber - 1;

            string value = (string) _profile.sModes.Rows[ind]["SmsWeekTime"];

            using (WeekTimeForm form = new WeekTimeForm(value, Resources.GprsWeekTimeSettings))
            {
                form.ShowDialog();
                // Only OK writes the edited string back; Cancel or any other result leaves the row
                // unchanged.
                switch (form.DialogResult)
                {
                    case DialogResult.OK:
                        _profile.sModes.Rows[ind]["SmsWeekTime"] = form.WeekTimeString;
                        break;
                    case DialogResult.Cancel:
                        break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose call, not from the finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.onMovingSWTButton = new Button();
            this.damsModesUserControl = new VechicleMovUserControl();
            this.mainGroupBox.SuspendLayout();
            this.SuspendLayout();
            //
            // mainGroupBox
            //
            this.mainGroupBox.Controls.Add(this.damsModesUserControl);
            this.mainGroupBox.Controls.Add(this.onMovingSWTButton);
            this.mainGroupBox.Size = new System.Drawing.Size(324, 236);
            this.mainGroupBox.Text = "Data Acquisition Modes";
            //
            // onMovingSWTButton
            //
            this.onMovingSWTButton.Location = new System.Drawing.Point(108, 195);
            this.onMovingSWTButton.Margin = new Padding(3, 15, 3, 3);
            this.onMovingSWTButton.Name = "onMovingSWTButton";
            this.onMovingSWTButton.Size = new System.Drawing.Size(110, 30);
            this.onMovingSWTButton.TabIndex = 13;
            this.onMovingSWTButton.Text = "GPRS Week Time";
            this.onMovingSWTButton.UseVisualStyleBackColor = true;
            this.onMovingSWTButton.Click += new System.EventHandler(this.onMovingSWTButton_Click);
            //
            // damsModesUserControl
            //
            this.damsModesUserControl.Location = new System.Drawing.Point(6, 19);
            this.damsModesUserControl.Name = "damsModesUserControl";
            this.damsModesUserControl.Size = new System.Drawing.Size(310, 174);
            this.damsModesUserControl.TabIndex = 14;
            //
            // DamUserControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "DamUserControl";
            this.Size = new System.Drawing.Size(324, 236);
            this.mainGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
