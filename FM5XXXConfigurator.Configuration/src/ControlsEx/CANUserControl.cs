/*
 * Edits one CAN entry stored as rows of a DataTable, using an enable selector, an ID type
 * selector, a hex CAN ID box and eight output data mask check boxes, all bound through a single
 * BindingSource over that table. The caller assigns CANConfigExtended, calls SetDataBindings, then
 * picks rows with Position. Before assigning another table it calls ClearDataBindings, because
 * existing bindings keep pointing at the old source. Check box edits are written into the current
 * row at once and reported through DataMaskCheckBoxChecked, ID type changes through
 * OnPropertyChanged, and enable changes through OnEnableChanged, which also turns the other
 * editors on or off.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FM5XXXConfigurator.Configuration.Extensions;
using FM5XXXConfigurator.Configuration.Properties;

namespace FM5XXXConfigurator.Configuration.ControlsEx
{
    public delegate void DataMaskCheckBoxChecked(object sender, EventArgs e);

    public delegate void OnPropertyChanged(object sender, EventArgs e);

    /// <summary>
    ///     OnEnableComboBoxChanged.
    /// </summary>
    /// <param name="sender">Sender.</param>
    /// <param name="e">EventArgs.</param>
    public delegate void OnEnableComboBoxChanged(object sender, EventArgs e);

    public partial class CANUserControl : UserControl
    {
        /// <summary>
        /// Number of mask check boxes, outputDataMaskCheckBox1 to outputDataMaskCheckBox8, which
        /// the loops below look up by name.
        /// </summary>
        private const int BitCount = 8;
        private const int ByteCount = 4;

        /// <summary>
        ///     DataMaskCheckBoxChecked.
        /// </summary>
        public event DataMaskCheckBoxChecked DataMaskCheckBoxChecked;

        /// <summary>
        ///     OnPropertyChanged.
        /// </summary>
        public event OnPropertyChanged OnPropertyChanged;

        /// <summary>
        ///     Raised when the enable combo box selection changes.
        /// </summary>
        public event OnEnableComboBoxChanged OnEnableChanged;

        /// <summary>
        ///     Binding source.
        /// </summary>
        private BindingSource _canConfigBindingSource;

        /// <summary>
        ///     DataGrid Table.
        /// </summary>
        private DataTable _canConfigExtended = new DataTable();

        /// <summary>
        /// Array of CAN properties.
        /// </summary>
        private readonly KeyValuePair<string, byte>[] _canPropertyStatus =
        {
            new KeyValuePair<string, byte>(Resources.Disabled, 0),
            new KeyValuePair<string, byte>(Resources.Enabled, 1),
        };

        /// <summary>
        /// Pairs the byte codes 0 and 1 with the captions shown in idTypeComboBox.
        /// </summary>
        private readonly KeyValuePair<byte, string>[] _canTypeIdOptions =
        {
            new KeyValuePair<byte, string>(0, Resources.canTypeId_Standard),
            new KeyValuePair<byte, string>(1, Resources.canTypeId_Extended)
        };

        /// <summary>
        ///     Init parametrs.
        /// </summary>
        public CANUserControl()
        {
            // The designer-created combo boxes must exist before they are filled with their option
            // lists.
            this.InitializeComponent();

            this.idTypeComboBox.Initialize(this._canTypeIdOptions);
            this.enableComboBox.Initialize(this._canPropertyStatus);
        }

        /// <summary>
        /// Removes each character the negated class matches, so lowercase letters, G to Z, spaces
        /// and punctuation other than the bar are stripped; for example "1a2G" becomes "12".
        /// </summary>
        private static readonly Regex HexSymbolsRegex =
            new Regex("[^A|B|C|D|E|F|\\d]", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        /// <summary>
        ///     Property.
        /// </summary>
        public DataTable CANConfigExtended
        {
            // Commits any pending edit of the current row first, so a caller reading the table
            // sees values just typed into the bound controls.
            get
            {
                if (this._canConfigBindingSource != null)
                {
                    this._canConfigBindingSource.EndEdit();
                }

                return this._canConfigExtended;
            }

            set
            {
                // A null value is ignored, and the previous table and binding source stay in use.
                if (value != null)
                {
                    this._canConfigExtended = value;
                    // A fresh BindingSource replaces the old one, so bindings made earlier still
                    // follow the old table until ClearDataBindings and SetDataBindings are called
                    // again.
                    this._canConfigBindingSource = new BindingSource(this._canConfigExtended, string.Empty);
                    this._canConfigBindingSource.CurrentChanged += delegate { return; };
                }
            }
        }

        /// <summary>
        ///     Property.
        /// </summary>
        public DataTable CANConfigExtendedWithoutEndEdit
        {
            // Returns the table without committing the current row, so an edit still in progress
            // may not be visible in it.
            get { return this._canConfigExtended; }
        }

        /// <summary>
        ///     Getter.
        /// </summary>
        public int CANSize
        {
            // Counts the checked mask bits and rounds the count up to 0, 1, 2, 4 or 8; for example
            // 3 checked gives 4, and 5, 6 or 7 checked give 8.
            get
            {
                var cnt = 0;
                for (var i = 0; i < BitCount; ++i)
                {
                    var checkBox = this.outputDataMaskTableLayoutPanel.Controls.Find(
                            string.Format("outputDataMaskCheckBox{0}", i + 1), false)[0] as CheckBox;

                    if (checkBox != null && checkBox.Checked)
                    {
                        ++cnt;
                    }
                }

                if (cnt == 0)
                {
                    return 0;
                }
                else if (cnt == 1)
                {
                    return 1;
                }
                else if (cnt == 2)
                {
                    return 2;
                }
                else if (cnt == 3)
                {
                    return 4;
                }
                else if (cnt == 4)
                {
                    return 4;
                }

                return 8;
            }
        }

        /// <summary>
        ///     Getter / Setter.
        /// </summary>
        public int Position
        {
            // Index of the row the controls show, or -1 before any table has been assigned.
            get
            {
                if (this._canConfigBindingSource == null)
                {
                    return -1;
                }

                return this._canConfigBindingSource.Position;
            }

            // Ignored until a table has been assigned; moving the position makes every bound
            // control show the new row.
            set
            {
                if (this._canConfigBindingSource == null)
                {
                    return;
                }

                this._canConfigBindingSource.Position = value;
            }
        }

        /// <summary>
        ///     SetDataBindings.
        /// </summary>
        public void SetDataBindings()
        {
            // The table must contain the columns ID_type, Enabled, Output_Data_Mask_Bit_0 to
            // Output_Data_Mask_Bit_7 and CAN_ID_Hex. WinForms rejects a second binding to the same
            // control property, so a repeat call needs ClearDataBindings first.
            MethodInvoker action = () =>
            {
                this.idTypeComboBox.DataBindings.Add(
                    "SelectedValue",
                    this._canConfigBindingSource,
                    "ID_type",
                    false,
                    DataSourceUpdateMode.OnPropertyChanged);

                this.enableComboBox.DataBindings.Add(
                    "SelectedValue",
                    this._canConfigBindingSource,
                    "Enabled",
                    false,
                    DataSourceUpdateMode.OnPropertyChanged);

                // Check box N binds to bit N-1, so outputDataMaskCheckBox1, placed next to the LSB
                // label, holds bit 0 and outputDataMaskCheckBox8, next to the MSB label, holds bit
                // 7.
                for (var i = 0; i < BitCount; ++i)
                {
                    var checkBox = this.outputDataMaskTableLayoutPanel.Controls.Find(
                            string.Format("outputDataMaskCheckBox{0}", i + 1), false)[0] as CheckBox;

                    if (checkBox != null)
                    {
                        // Removing the handler before adding it keeps one subscription per box
                        // when bindings are set up more than once.
                        checkBox.CheckedChanged -= this.CANUserControl_CheckedChanged;

                        checkBox.DataBindings.Add(
                            "Checked",
                            this._canConfigBindingSource,
                            string.Format("Output_Data_Mask_Bit_{0}", i),
                            false);

                        checkBox.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                        checkBox.CheckedChanged += this.CANUserControl_CheckedChanged;
                    }
                }

                var binding = this.canIdTextBox.DataBindings.Add(
                    "Text",
                    this._canConfigBindingSource,
                    "CAN_ID_Hex");

                binding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            };

            // Invoke runs the binding setup on the thread that owns the control when called from
            // another thread.
            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Pushes the new Checked state into the current row before listeners run, so a handler
        /// reading the table already sees the changed bit.
        /// </summary>
        private void CANUserControl_CheckedChanged(object sender, EventArgs e)
        {
            var binding = ((CheckBox)sender).DataBindings["Checked"];
            if (binding != null)
            {
                binding.WriteValue();
            }

            if (this.DataMaskCheckBoxChecked != null)
            {
                this.DataMaskCheckBoxChecked(sender, e);
            }
        }

        /// <summary>
        ///     ClearDataBindings.
        /// </summary>
        public void ClearDataBindings()
        {
            MethodInvoker action = () =>
            {
                this.idTypeComboBox.DataBindings.Clear();
                this.enableComboBox.DataBindings.Clear();

                for (var i = 0; i < BitCount; ++i)
                {
                    var checkBox = this.outputDataMaskTableLayoutPanel.Controls.Find(
                            string.Format("outputDataMaskCheckBox{0}", i + 1), false)[0] as CheckBox;

                    if (checkBox != null)
                    {
                        checkBox.DataBindings.Clear();
                    }
                }

                for (var i = 0; i < 4; ++i)
                {
                    this.canIdTextBox.DataBindings.Clear();
                }
            };

            // Marshals the clearing to the control's own thread, as SetDataBindings does.
            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        ///     Validates canIdTextBox input from clipboard to contain correct hexadecimal characters.
        /// </summary>
        private void canIdTextBox_TextChanged(object sender, EventArgs e)
        {
            // Filters the whole text after every change, which also covers pasted input.
            var maskTextBox = (MaskedTextBox)sender;
            maskTextBox.Text = HexSymbolsRegex.Replace(maskTextBox.Text, string.Empty);
        }

        /// <summary>
        ///     On property changed handler.
        /// </summary>
        private void PropertyChanged(object sender, EventArgs e)
        {
            if (this.OnPropertyChanged != null)
            {
                this.OnPropertyChanged(sender, e);
            }
        }

        /// <summary>
        ///     Triggers propertyChanged event.
        /// </summary>
        private void idTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.PropertyChanged(sender, e);
        }

        /// <summary>
        ///     Set enable for idTypeComboBox, canIdTextBox, outputDataMaskCheckBox .
        /// </summary>
        private void enableComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only index 1 turns the editors on; index 0 or -1 (no selection) turns them off.
            var enable = this.enableComboBox.SelectedIndex == 1;
            this.idTypeComboBox.Enabled = enable;
            this.canIdTextBox.Enabled = enable;

            for (var i = 0; i < BitCount; ++i)
            {
                var checkBox = this.outputDataMaskTableLayoutPanel.Controls.Find(
                        string.Format("outputDataMaskCheckBox{0}", i + 1), false)[0] as CheckBox;
                checkBox.Enabled = enable;
            }

            // Raised after the editors' enabled state has been updated.
            if (this.OnEnableChanged != null)
            {
                this.OnEnableChanged(sender, e);
            }
        }
    }
}
