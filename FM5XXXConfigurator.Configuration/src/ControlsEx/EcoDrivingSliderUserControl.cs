/*
 * Shows a decimal setting as a TrackBar whose integer position counts steps of a configurable
 * increment, with the label showing position times increment. SetTrackBar sets the range and step,
 * and SetDataBindings binds the raw position to a column. After each move the value is written to
 * the source and the row edit is committed immediately.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace FM5XXXConfigurator.Configuration.ControlsEx
{
    public partial class EcoDrivingSliderUserControl : UserControl
    {
        private BindingSource _bindingSource;
        private decimal _increment;

        public EcoDrivingSliderUserControl()
        {
            this.InitializeComponent();

            // Until SetTrackBar runs, the label shows the raw position.
            this._increment = 1;

            this.trackBar.ValueChanged += this.trackBar1_ValueChanged;
        }

        /// <summary>
        /// Raw step count, not scaled by the increment.
        /// </summary>
        public int Value
        {
            get
            {
                return this.trackBar.Value;
            }

            set
            {
                this.trackBar.Value = value;
            }
        }

        public void EndEdit()
        {
            if (this._bindingSource != null)
            {
                this._bindingSource.EndEdit();
            }
        }

        public void SetDataBindings(BindingSource bindingSource, string dataMember)
        {
            this._bindingSource = bindingSource;
            this.trackBar.DataBindings.Add(
                new Binding(
                    "Value",
                    this._bindingSource,
                    dataMember,
                    false,
                    DataSourceUpdateMode.OnPropertyChanged));
        }

        public void ClearDataBindings()
        {
            this.trackBar.DataBindings.Clear();
        }

        /// <summary>
        /// Both limits are divided by the increment and rounded to whole steps; for example, 0.5
        /// and 2.0 with increment 0.1 give a range of 5 to 20.
        /// </summary>
        public void SetTrackBar(decimal highSensitivity, decimal lowSensitivity, decimal increment)
        {
            this._increment = increment;
            this.trackBar.Minimum = Convert.ToInt32(highSensitivity / increment);
            this.trackBar.Maximum = Convert.ToInt32(lowSensitivity / increment);
        }

        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            // For example, position 12 with increment 0.1 shows "1.2", using invariant formatting
            // so the decimal point is always a dot.
            this.valueLabel.Text = (this.trackBar.Value * this._increment).ToString(CultureInfo.InvariantCulture);
            if (this._bindingSource != null)
            {
                // Writing the values and ending the edit keeps the bound row in step with the
                // slider without waiting for focus to leave it.
                foreach (Binding binding in this.trackBar.DataBindings)
                {
                    binding.WriteValue();
                }

                this._bindingSource.EndEdit();
            }
        }
    }
}
