/*
 * Extension methods that bind a ComboBox to key/value pairs and widen its drop-down list to fit
 * the longest shown text. With a string key, the Key is shown and the numeric Value is stored;
 * with a numeric key, the roles swap. Every overload goes through the generic Initialize.
 * DisableIfNoBytesAvailable checks the remaining space through BytesAvailable and resets the
 * selection when it is exceeded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FM5XXXConfigurator.Configuration.Properties;
using Jalterex.Logging;

namespace FM5XXXConfigurator.Configuration.Extensions
{
    internal static class ComboBoxExtensions
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(ComboBoxExtensions));

        public static void Initialize(this ComboBox comboBox, IEnumerable<KeyValuePair<string, int>> dataSource)
        {
            comboBox.Initialize(dataSource, "Value", "Key");
        }

        public static void Initialize(this ComboBox comboBox, IEnumerable<KeyValuePair<int, string>> dataSource)
        {
            comboBox.Initialize(dataSource, "Key", "Value");
        }

        public static void Initialize(this ComboBox comboBox, IEnumerable<KeyValuePair<string, byte>> dataSource)
        {
            comboBox.Initialize(dataSource, "Value", "Key");
        }

        public static void Initialize(this ComboBox comboBox, IEnumerable<KeyValuePair<byte, string>> dataSource)
        {
            comboBox.Initialize(dataSource, "Key", "Value");
        }

        public static void Initialize<T>(this ComboBox comboBox, IEnumerable<T> dataSource, string valueMember, string displayMember)
        {
            // The display and value members are set before DataSource, so they are already in
            // place when binding happens.
            comboBox.DisplayMember = displayMember;
            comboBox.ValueMember = valueMember;
            comboBox.DataSource = dataSource;

            // A null source clears the binding and skips width measurement.
            if (dataSource == null)
                return;

            SetDynamicDropDown(comboBox, dataSource, displayMember);
        }

        /// <summary>
        /// Picks the longest display string by character count, measures it in the box's font, and
        /// only if it is wider than the box sets DropDownWidth to that width rounded up, capped at
        /// twice the box width. Example: box 100 px, text 250.3 px gives min(251, 200) = 200. Any
        /// exception leaves the width as it was and logs a warning.
        /// </summary>
        private static void SetDynamicDropDown<T>(ComboBox comboBox, IEnumerable<T> dataSource, string displayMember)
        {
            try
            {
                PropertyInfo nameProperty = typeof(T).GetProperty(displayMember);
                var list = dataSource.Select(x => (string) nameProperty.GetValue(x, null)).ToList();
                var largestItem = list.OrderByDescending(x => x.Length).FirstOrDefault();

                using (Graphics grDest = comboBox.CreateGraphics())
                {
                    var minMainSize = grDest.MeasureString(largestItem, comboBox.Font);
                    if (minMainSize.Width > comboBox.Width)
                    {
                        comboBox.DropDownWidth = Math.Min((int)Math.Ceiling(minMainSize.Width), (comboBox.Width) * 2);
                    }
                }
            }
            catch
            {
                Log.WarnFormat("Could not set dynamic dropdown width for {0}", comboBox.Name);
            }
        }

        /// <summary>
        /// A negative count means the settings exceed the available space, so a message is shown
        /// and the first item is selected; zero or more does nothing.
        /// </summary>
        public static void DisableIfNoBytesAvailable(this ComboBox comboBox)
        {
            var nBytesAvailable = BytesAvailable.Instance.Calculate();

            if (nBytesAvailable >= 0)
                return;

            MessageBox.Show(Resources.NotEnoughSpace);

            comboBox.SelectedIndex = 0;
        }
    }
}
