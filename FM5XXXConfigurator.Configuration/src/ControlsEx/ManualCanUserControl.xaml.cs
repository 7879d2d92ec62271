/*
 * A WPF control for editing one manually defined CAN entry, acting as its own DataContext so
 * bindings resolve against its properties. SetDataBindings supplies the data row and wraps it in
 * an OutputDataMask, and each property setter raises PropertyChanged only on a real change. The
 * control has two input guards. The CAN id box accepts only hex characters. Checking the enable
 * box or any of the eight mask boxes asks BytesAvailable for the remaining space, and the check is
 * undone when that figure is negative.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Controls;
using System.Windows.Input;
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Configuration.Annotations;
using FM5XXXConfigurator.Configuration.Fms;
using FM5XXXConfigurator.Configuration.Properties;
using Xceed.Wpf.Toolkit;
using ComboBox = System.Windows.Controls.ComboBox;

namespace FM5XXXConfigurator.Configuration.ControlsEx
{
    public partial class ManualCanUserControl : INotifyPropertyChanged
    {
        /// <summary>
        /// Combo items pair the stored type id byte with its localized label: 0 is standard and 1
        /// is extended.
        /// </summary>
        private readonly System.Collections.Generic.KeyValuePair<byte, string>[] _canTypeIdOptions =
        {
            new System.Collections.Generic.KeyValuePair<byte, string>(0, Properties.Resources.canTypeId_Standard),
            new System.Collections.Generic.KeyValuePair<byte, string>(1, Properties.Resources.canTypeId_Extended)
        };

        private string _propertyInputName;
        private DataRowView _rowView;
        private OutputDataMask _outputDataMask;

        public ManualCanUserControl(string propertyInputName)
        {
            InitializeComponent();
            Localize();
            // The DataContext is set before PropertyInputName, so the PropertyChanged raised by
            // that setter reaches bindings that are already attached to this control.
            DataContext = this;
            PropertyInputName = propertyInputName;
            CanTypeIdComboBox.ItemsSource = _canTypeIdOptions;
            
            // PreviewTextInput fires before the typed text is inserted, so handling it drops the
            // character.
            CanIdMaskedTextBox.PreviewTextInput += CanIdMaskedTextBox_PreviewTextInput;
            EnableCheckBox.Checked += CheckBox_Checked;
            MaskCheckBox0.Checked += CheckBox_Checked;
            MaskCheckBox1.Checked += CheckBox_Checked;
            MaskCheckBox2.Checked += CheckBox_Checked;
            MaskCheckBox3.Checked += CheckBox_Checked;
            MaskCheckBox4.Checked += CheckBox_Checked;
            MaskCheckBox5.Checked += CheckBox_Checked;
            MaskCheckBox6.Checked += CheckBox_Checked;
            MaskCheckBox7.Checked += CheckBox_Checked;
        }

        /// <summary>
        /// Runs after a box becomes checked, so the space figure already includes the new
        /// selection. Setting IsChecked back to false raises Unchecked rather than Checked, so this
        /// handler does not re-enter. Only Checked is hooked, so unchecking is never blocked.
        /// </summary>
        private void CheckBox_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            var freeBytes = BytesAvailable.Instance.Calculate();
            if (freeBytes < 0)
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.NotEnoughSpace);
                var checkBox = (System.Windows.Controls.CheckBox)sender;
                checkBox.IsChecked = false;
                e.Handled = true;
            }
        }

        public string PropertyInputName
        {
            get { return _propertyInputName; }
            set
            {
                // Returning early on an equal value keeps bindings from refreshing when nothing
                // changed.
                if (Equals(value, _propertyInputName)) return;
                _propertyInputName = value;
                OnPropertyChanged("PropertyInputName");
            }
        }

        public OutputDataMask OutputDataMask
        {
            get { return _outputDataMask; }
            set
            {
                if (Equals(value, _outputDataMask)) return;
                _outputDataMask = value;
                OnPropertyChanged("OutputDataMask");
            }
        }

        public DataRowView RowView
        {
            get { return _rowView; }
            set
            {
                if (Equals(value, _rowView)) return;
                _rowView = value;
                OnPropertyChanged("RowView");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void CanIdMaskedTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // e.Text holds only the newly typed chunk, not the whole box content.
            if (!HexConverter.IsHex(e.Text)) e.Handled = true;
        }

        //INFO: set all binding to UI controls
        public void SetDataBindings(DataRowView rowView)
        {
            // A fresh wrapper is built for each row, so mask reads and writes go to this row's
            // Output_Data_Mask column.
            OutputDataMask = new OutputDataMask(rowView);
            RowView = rowView;
        }

        //INFO: localization
        private void Localize()
        {
            MostSignificantByteTextBlock.Text = Properties.Resources.MostSignificantByte_Short;
            LeastSignificantByteTextBlock.Text = Properties.Resources.LeastSignificantByte_Short;
        }

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot leave a null delegate to invoke.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
