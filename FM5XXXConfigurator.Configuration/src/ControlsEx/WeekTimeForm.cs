/*
 * Shows a dialog that splits a comma-separated week time into seven day check boxes and 144
 * ten-minute slots, then joins them back. The constructor parses the text into _values and sets
 * the controls from it. WeekTimeString rebuilds the text from a copy of _values, so values no
 * control shows keep what was read. InitializeComponent must run before the constructor touches
 * the check boxes and list items.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace FM5XXXConfigurator.Configuration.ControlsEx
{
    /// <summary>
    /// Edits a week time: 20 comma-separated byte values. The first value is the day mask (bit 0
    /// Monday to bit 6 Sunday; the default 127 is every day). The next 18 values hold one bit per
    /// ten minutes of the day, least significant bit first (value 2 bit 0 is 00:00-00:10). The
    /// last value is kept as it was read.
    /// </summary>
    public class WeekTimeForm : Form
    {
        private const int ValueCount = 20;
        /// <summary>
        /// 24 hours of six ten-minute slots; at eight slots per byte they fill exactly 18 values,
        /// indices 1 to 18.
        /// </summary>
        private const int SlotCount = 144;
        private static readonly string[] DayNames = { "Mon", "Tue", "Wed", "Thu", "Fri", "Sat", "Sun" };

        private readonly byte[] _values = new byte[ValueCount];
        private CheckBox[] dayCheckBoxes;
        private CheckedListBox timeCheckedListBox;
        private Button okButton;
        private Button cancelButton;

        public WeekTimeForm(string weekTime, string caption)
        {
            InitializeComponent();
            Text = caption;

            // Missing or unreadable values count as 0.
            var parts = (weekTime ?? string.Empty).Split(',');
            // Parts beyond the twentieth are ignored, and a shorter list leaves the rest at 0.
            // NumberStyles.None rejects signs, and a failed parse such as "300" or "-1" leaves 0.
            for (var i = 0; i < ValueCount && i < parts.Length; i++)
            {
                byte.TryParse(parts[i].Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out _values[i]);
            }

            for (var day = 0; day < DayNames.Length; day++)
            {
                dayCheckBoxes[day].Checked = (_values[0] & (1 << day)) != 0;
            }
            for (var slot = 0; slot < SlotCount; slot++)
            {
                // Slot s is bit s % 8 of _values[1 + s / 8]. For example, slot 13 (02:10-02:20) is
                // bit 5 of _values[2].
                timeCheckedListBox.SetItemChecked(slot, (_values[1 + slot / 8] & (1 << (slot % 8))) != 0);
            }
        }

        /// <summary>
        /// The edited week time in the form it was given.
        /// </summary>
        public string WeekTimeString
        {
            get
            {
                // The copy keeps reading the property from changing _values. Index 19, which no
                // control edits, passes through unchanged.
                var values = (byte[])_values.Clone();
                values[0] = 0;
                for (var day = 0; day < DayNames.Length; day++)
                {
                    if (dayCheckBoxes[day].Checked)
                        values[0] |= (byte)(1 << day);
                }
                for (var slot = 0; slot < SlotCount; slot++)
                {
                    var mask = (byte)(1 << (slot % 8));
                    // Both branches are needed: the copy still holds the bits that were read, so
                    // an unchecked slot must be cleared, not just left alone.
                    if (timeCheckedListBox.GetItemChecked(slot))
                        values[1 + slot / 8] |= mask;
                    else
                        values[1 + slot / 8] &= (byte)~mask;
                }
                return string.Join(",", values.Select(x => x.ToString(CultureInfo.InvariantCulture)));
            }
        }

        private void InitializeComponent()
        {
            var daysPanel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
            dayCheckBoxes = DayNames.Select(x => new CheckBox { Text = x, AutoSize = true }).ToArray();
            daysPanel.Controls.AddRange(dayCheckBoxes);

            timeCheckedListBox = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, MultiColumn = true, ColumnWidth = 110 };
            for (var slot = 0; slot < SlotCount; slot++)
            {
                var start = TimeSpan.FromMinutes(slot * 10);
                var end = TimeSpan.FromMinutes(slot * 10 + 10);
                timeCheckedListBox.Items.Add(string.Format(CultureInfo.InvariantCulture, "{0:hh\\:mm}-{1:hh\\:mm}", start, end));
            }

            okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
            cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttonsPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 35, FlowDirection = FlowDirection.RightToLeft };
            buttonsPanel.Controls.Add(cancelButton);
            buttonsPanel.Controls.Add(okButton);

            SuspendLayout();
            Controls.Add(timeCheckedListBox);
            Controls.Add(daysPanel);
            Controls.Add(buttonsPanel);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(600, 420);
            Name = "WeekTimeForm";
            ResumeLayout(false);
        }
    }
}
