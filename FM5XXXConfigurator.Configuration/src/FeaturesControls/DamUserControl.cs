/*
 * Configuration panel that binds five numeric fields of the embedded modes control to the sModes
 * rows of the current profile. It also edits that profile's SmsWeekTime through a week time
 * dialog. SetDataBindings builds a BindingSource filtered by ProfileNumber and registers each
 * binding through SetBindingHandlers, and ClearDataBindings removes those bindings. EndEdit
 * commits pending edits on the base panel and then on the local source.
 */
using System.Windows.Forms;
using FM5XXXConfigurator.Configuration.ControlsEx;
using FM5XXXConfigurator.Configuration.Extensions;
using System;
using FM5XXXConfigurator.Configuration.Properties;
namespace FM5XXXConfigurator.Configuration.FeaturesControls
{
    public partial class DamUserControl : ConfigurationPanelUserControl, IConfigurationControl
    {
        public DamUserControl()
                    : base()
        {
            InitializeComponent();
        }
        public override void EndEdit()
        {
            base.EndEdit();

            // The source exists only after SetDataBindings has run, hence the null check.
            if (_bindingSource != null)
                _bindingSource.EndEdit();
        }

        protected override void SetDataBindings(int profileNumber)
        {
            base.SetDataBindings(profileNumber);
            // Each call makes a new source filtered to the current profile, e.g. profile 2 gives
            // the filter "ProfileNumber=2".
            _bindingSource = new BindingSource(_profile.sModes,string.Empty) { DataSource = _profile.sModes, Filter = string.Format("ProfileNumber={0}", CurrentProfileNumber) };
            // Each NumericUpDown's Text binds to its column without formatting, and the source is
            // written on every property change.
            SetBindingHandlers(damsModesUserControl.minPeriodNumericUpDown.DataBindings.Add("Text", _bindingSource, "MinPeriod", false, DataSourceUpdateMode.OnPropertyChanged));
            SetBindingHandlers(damsModesUserControl.minDistanceNumericUpDown.DataBindings.Add("Text", _bindingSource, "MinDistance", false, DataSourceUpdateMode.OnPropertyChanged));
            SetBindingHandlers(damsModesUserControl.minAngleNumericUpDown.DataBindings.Add("Text", _bindingSource, "MinAngle", false, DataSourceUpdateMode.OnPropertyChanged));
            SetBindingHandlers(damsModesUserControl.minSavedRecordsNumericUpDown.DataBindings.Add("Text", _bindingSource, "MinSavedRecords", false, DataSourceUpdateMode.OnPropertyChanged));
            SetBindingHandlers(damsModesUserControl.sendPeriodNumericUpDown.DataBindings.Add("Text", _bindingSource, "SendPeriod", false, DataSourceUpdateMode.OnPropertyChanged));
           
        }

        protected override void ClearDataBindings()
        {
            base.ClearDataBindings();

            // Only the five bindings are removed; _bindingSource stays, so EndEdit can still
            // commit it.
            damsModesUserControl.minPeriodNumericUpDown.DataBindings.Clear();
            damsModesUserControl.minDistanceNumericUpDown.DataBindings.Clear();
            damsModesUserControl.minAngleNumericUpDown.DataBindings.Clear();
            damsModesUserControl.minSavedRecordsNumericUpDown.DataBindings.Clear();
            damsModesUserControl.sendPeriodNumericUpDown.DataBindings.Clear();

        }
        private void onMovingSWTButton_Click(object sender, EventArgs e)
        {
            // The parent two levels up must be a ProfileSelector; its 1-based profile number
            // becomes a 0-based row index into the unfiltered table, e.g. profile 3 uses row 2.
            int selectedProfileNumber = ((ProfileSelector)(Parent.Parent)).CurrentProfileNumber - 1;

            string weekTime = (string)_profile.sModes.Rows[selectedProfileNumber]["SmsWeekTime"];
            using (WeekTimeForm weekTimeForm = 
                new WeekTimeForm(weekTime, Resources.GprsWeekTimeSettings))
            {
                weekTimeForm.ShowDialog();
                // Only OK writes the edited string back to SmsWeekTime; Cancel or any other result
                // leaves the cell unchanged.
                switch (weekTimeForm.DialogResult)
                {
                    case DialogResult.OK:
                        _profile.sModes.Rows[selectedProfileNumber]["SmsWeekTime"] = weekTimeForm.WeekTimeString;
                        break;

                    case DialogResult.Cancel:
                        break;
                }
            }
        }
    }
}
