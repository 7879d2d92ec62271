/*
 * Builds a five-row grid where each row pairs a Min and Max number box with a phone-number text
 * box, and binds each row to one item of a BindingSource. The constructor creates all 35 controls
 * at fixed columns 0–6. The Source setter finds the editors again by cell position, so the two
 * must keep the same layout. Phone text boxes strip disallowed characters on every change. The
 * nested designer gives the panel seven columns and five rows when it is placed on a form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace FM5XXXConfigurator.Configuration.ControlsEx
{
    [Designer(typeof(_Designer))]
    public class SpecificNumbersUserControl : TableLayoutPanel
    {
        /// <summary>
        /// CleanupContent keeps only these characters, so letters, spaces, dashes and brackets are
        /// dropped from the phone box.
        /// </summary>
        private char[] PHONE_NUMBER_SYMBOLS = new char[] { '+', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };

        private BindingSource _source;

        public BindingSource Source
        {
            get { return _source; }
            set
            {
                _source = value;
                // Row i binds to item i of the source, so the source must hold at least five items
                // by the time it is assigned.
                for (int i = 0; i < 5; i++)
                {
                    // Bindings are removed first because adding a second binding for the same
                    // control property throws, so assigning Source again would fail without this.
                    this.GetControlFromPosition(2, i).DataBindings.Clear();
                    this.GetControlFromPosition(4, i).DataBindings.Clear();
                    this.GetControlFromPosition(6, i).DataBindings.Clear();

                    // Columns 2, 4 and 6 are where the constructor placed the Min box, the Max box
                    // and the phone box.
                    this.GetControlFromPosition(2, i).DataBindings.Add("Value", _source[i], "Min");
                    this.GetControlFromPosition(4, i).DataBindings.Add("Value", _source[i], "Max");
                    this.GetControlFromPosition(6, i).DataBindings.Add("Text", _source[i], "PhoneNumber");
                }
            }
        }

        public SpecificNumbersUserControl()
            : base()
        {
            this.SuspendLayout();
            // Each pass builds one row left to right: number label, Min label and box, Max label
            // and box, Number label and text box.
            for (int i = 0; i < 5; i++)
            {
                Label rowNumberLabel = new Label();
                rowNumberLabel.Text = String.Format("{0}.", i + 1);
                rowNumberLabel.AutoSize = true;

                Label minLabel = new Label();
                minLabel.Text = Properties.Resources.Min;
                minLabel.AutoSize = true;


                NumericUpDown minNumericUpDown = new NumericUpDown();
                minNumericUpDown.Minimum = 0;
                // Both boxes accept 0 to 65534, and NumericUpDown clamps typed values to that
                // range.
                minNumericUpDown.Maximum = 65534;
                minNumericUpDown.Width = 60;
                // If the user empties the box, leaving it resets it to 0, so the box never stays
                // blank.
                minNumericUpDown.Validated += (sender, e) =>
                {
                    if (String.IsNullOrEmpty(((NumericUpDown)sender).Text))
                    {
                        ((NumericUpDown)sender).Value = 0;
                        ((NumericUpDown)sender).Text = "0";
                    }
                };


                Label maxLabel = new Label();
                maxLabel.Text = Properties.Resources.Max;
                maxLabel.AutoSize = true;

                NumericUpDown maxNumericUpDown = new NumericUpDown();
                maxNumericUpDown.Minimum = 0;
                maxNumericUpDown.Maximum = 65534;
                maxNumericUpDown.Width = 60;
                maxNumericUpDown.Validated += (sender, e) =>
                {
                    if (String.IsNullOrEmpty(((NumericUpDown)sender).Text))
                    {
                        ((NumericUpDown)sender).Value = 0;
                        ((NumericUpDown)sender).Text = "0";
                    }
                };

                Label phoneLabel = new Label();
                phoneLabel.Text = Properties.Resources.Number;
                phoneLabel.AutoSize = true;

                TextBox phoneTextBox = new TextBox();
                // Filtering runs on every text change, including paste, so the value bound to
                // PhoneNumber holds only digits and '+'.
                phoneTextBox.TextChanged += (sender, e) => { CleanupContent((TextBox)sender); };

                // The column numbers here must match the ones the Source setter reads.
                this.Controls.Add(rowNumberLabel, 0, i);
                this.Controls.Add(minLabel, 1, i);
                this.Controls.Add(minNumericUpDown, 2, i);
                this.Controls.Add(maxLabel, 3, i);
                this.Controls.Add(maxNumericUpDown, 4, i);
                this.Controls.Add(phoneLabel, 5, i);
                this.Controls.Add(phoneTextBox, 6, i);
            }

            // Layout is suspended for the whole loop so the panel lays out once rather than after
            // each of the 35 additions.
            this.ResumeLayout(true);
        }

        private void CleanupContent(TextBox tbox)
        {
            String s = tbox.Text;
            StringBuilder sb = new StringBuilder();
            // Keeps allowed characters in their order, for example "+370 (612) 34" becomes
            // "+37061234".
            for (int i = 0; i < s.Length; i++)
            {
                if (Array.IndexOf(PHONE_NUMBER_SYMBOLS, s[i]) != -1)
                {
                    sb.Append(s[i]);
                }
            }

            tbox.Text = sb.ToString();
            
        }
    }

    /// <summary>
    /// Sets the panel to auto-size with seven columns and five rows, the grid the constructor
    /// fills.
    /// </summary>
    internal class _Designer : ControlDesigner
    {
        public override void InitializeNewComponent(System.Collections.IDictionary defaultValues)
        {
            // The base call runs first so these settings replace the defaults it applies.
            base.InitializeNewComponent(defaultValues);
            TableLayoutPanel c = (TableLayoutPanel)this.Control;
            c.AutoSize = true;
            c.ColumnCount = 7;
            c.RowCount = 5;
        }
    }
}
