/*
 * Lays out five numeric boxes in a three-column table of caption, box and unit. The boxes are
 * public fields, so the pages that host this control can bind them.
 */
using System.Windows.Forms;

namespace FM5XXXConfigurator.Configuration.ControlsEx
{
    /// <summary>
    /// The five data acquisition values of a profile. The data acquisition pages bind the
    /// numeric boxes to the sModes columns themselves.
    /// </summary>
    public class VechicleMovUserControl : UserControl
    {
        public NumericUpDown minPeriodNumericUpDown;
        public NumericUpDown minDistanceNumericUpDown;
        public NumericUpDown minAngleNumericUpDown;
        public NumericUpDown minSavedRecordsNumericUpDown;
        public NumericUpDown sendPeriodNumericUpDown;
        private TableLayoutPanel mainTableLayoutPanel;

        public VechicleMovUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates a box with the given maximum and the control's default minimum of 0 and no
        /// decimal places. It places the caption in column 0, the box in column 1 and the unit in
        /// column 2 of the given row.
        /// </summary>
        private static NumericUpDown AddRow(TableLayoutPanel table, string name, int row, string caption, string units,
            decimal maximum)
        {
            var numericUpDown = new NumericUpDown { Name = name, Maximum = maximum, Width = 100, Anchor = AnchorStyles.Left };
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            table.Controls.Add(numericUpDown, 1, row);
            table.Controls.Add(new Label { Text = units, AutoSize = true, Anchor = AnchorStyles.Left }, 2, row);
            return numericUpDown;
        }

        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new TableLayoutPanel();
            this.SuspendLayout();
            //
            // mainTableLayoutPanel
            //
            this.mainTableLayoutPanel.ColumnCount = 3;
            this.mainTableLayoutPanel.RowCount = 5;
            this.mainTableLayoutPanel.AutoSize = true;
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            // The maxima are those of the sModes column types.
            this.minPeriodNumericUpDown = AddRow(this.mainTableLayoutPanel, "minPeriodNumericUpDown", 0, "Min period", "s", uint.MaxValue);
            this.minDistanceNumericUpDown = AddRow(this.mainTableLayoutPanel, "minDistanceNumericUpDown", 1, "Min distance", "m", uint.MaxValue);
            this.minAngleNumericUpDown = AddRow(this.mainTableLayoutPanel, "minAngleNumericUpDown", 2, "Min angle", "°", ushort.MaxValue);
            this.minSavedRecordsNumericUpDown = AddRow(this.mainTableLayoutPanel, "minSavedRecordsNumericUpDown", 3, "Min saved records", "", byte.MaxValue);
            this.sendPeriodNumericUpDown = AddRow(this.mainTableLayoutPanel, "sendPeriodNumericUpDown", 4, "Send period", "s", uint.MaxValue);
            //
            // VechicleMovUserControl
            //
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "VechicleMovUserControl";
            this.Size = new System.Drawing.Size(310, 174);
            this.ResumeLayout(false);
        }
    }
}
