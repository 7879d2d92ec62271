/*
 * Presents the Output_Data_Mask column of a data row, stored as a hex string, as eight indexable
 * booleans, where index i is bit i of one byte. Reads parse the column again on each access. A
 * write rebuilds the whole byte from the cached bits and stores it back as hex. Any change
 * reported by the row is re-raised as a change with a null name, so every indexer binding
 * refreshes.
 */
using System.ComponentModel;
using System.Data;
using System.Globalization;
using FM5XXXConfigurator.Configuration.Annotations;

namespace FM5XXXConfigurator.Configuration.Fms
{
    public class OutputDataMask : INotifyPropertyChanged
    {
        private readonly DataRowView _dataRowView;

        public OutputDataMask(DataRowView dataRowView)
        {
            _dataRowView = dataRowView;
            // The row is dereferenced here, so a null row throws at construction.
            _dataRowView.PropertyChanged += _dataRowView_PropertyChanged;
        }

        /// <summary>
        /// Cache of the eight bits. Each getter call refreshes only its own entry from the row.
        /// </summary>
        private readonly bool[] _outputDataMask = new bool[8];

        public bool this[int index]
        {
            get
            {
                // An index outside 0 to 7 throws from the array access.
                _outputDataMask[index] = GetOutputDataMaskBit(index);
                return _outputDataMask[index];
            }
            set
            {
                if (Equals(value, _outputDataMask[index])) return;
                _outputDataMask[index] = value;
                SetOutputDataMaskBit(_outputDataMask);
                // A null property name tells WPF that every property changed, which includes the
                // indexer bindings.
                OnPropertyChanged(null);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void _dataRowView_PropertyChanged(
            object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(null);
        }

        private bool GetOutputDataMaskBit(int index)
        {
            if (_dataRowView == null) return false;
            byte outputDataMask;
            // On a parse failure outputDataMask stays 0, so every bit reads false. Failures
            // include an empty cell, non-hex text and values above FF. For example, "A5" parses to
            // 0xA5 (10100101), so index 0 is true and index 1 is false.
            byte.TryParse(_dataRowView["Output_Data_Mask"].ToString(),
                System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out outputDataMask);
            // Index 0 is the least significant bit, and index 7 gives 0x80.
            var mask = (byte) (1 << index);
            return (outputDataMask & mask) != 0;
        }

        private void SetOutputDataMaskBit(bool[] outputDataMask)
        {
            if (_dataRowView == null) return;
            // Example: with entries 0 and 2 true, rawValue is 1 + 4 = 5. Each bit is added at most
            // once, so the sum equals a bitwise OR and cannot overflow a byte.
            byte rawValue = 0;
            for (var i = 0; i < 8; i++)
            {
                if (outputDataMask[i])
                {
                    //INFO: convert bool to byte
                    // ReSharper disable once RedundantCast
                    rawValue += (byte)(1 << i);
                }
            }
            // {0:X} writes uppercase hex with no padding: 5 becomes "5" and 165 becomes "A5".
            _dataRowView["Output_Data_Mask"] = string.Format(CultureInfo.InvariantCulture, "{0:X}", rawValue);
        }

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local first, so a concurrent unsubscribe cannot null it
            // between the check and the call.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
