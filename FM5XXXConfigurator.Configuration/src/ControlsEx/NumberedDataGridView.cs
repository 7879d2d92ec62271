using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace FM5XXXConfigurator.Configuration.ControlsEx
{
    /// <summary>
    ///     Numbered data grid view to represent data in table with numbers.
    /// </summary>
    public class NumberedDataGridView : DataGridView
    {
        /// <summary>
        ///     Add row index (with 1 added) to data grid view row header.
        /// </summary>
        /// <param name="e">Row post paint event arguments.</param>
        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            string rowNumber;
            // This one grid numbers rows from 0. All others number from 1.
            if (this.Name == "operatorsNumberedDataGridView")
            {
                rowNumber = e.RowIndex.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                rowNumber = (e.RowIndex + 1).ToString(CultureInfo.InvariantCulture);
            }

            // Pads with zeros to the digit count of RowCount. With 120 rows, row index 4 shows
            // "005".
            while (rowNumber.Length < RowCount.ToString(CultureInfo.InvariantCulture).Length)
            {
                rowNumber = "0" + rowNumber;
            }

            var size = e.Graphics.MeasureString(rowNumber, this.Font);

            // The header only widens to fit the text plus 35 px and never shrinks back.
            if (RowHeadersWidth < (int)(size.Width + 35))
            {
                RowHeadersWidth = (int)(size.Width + 35);
            }

            var brush = SystemBrushes.ControlText;

            var point = new PointF(e.RowBounds.X + 15,
                e.RowBounds.Location.Y + ((e.RowBounds.Height - size.Height) / 2));

            e.Graphics.DrawString(rowNumber, this.Font, brush, point);

            base.OnRowPostPaint(e);
        }
    }
}
