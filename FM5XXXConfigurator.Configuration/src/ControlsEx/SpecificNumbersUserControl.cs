using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace FM5XXXConfigurator.Configuration.ControlsEx
{
    /// <summary>
    /// Lays itself out as five rows of seven cells: number label, Min label, Min box, Max label,
    /// Max box, Number label, phone text box.
    /// </summary>
    [Designer(typeof(_Designer))]
    public class SpecificNumbersUserControl : TableLayoutPanel
    {
        /// <summary>
        /// Only these characters survive in a phone number box; spaces, dashes and brackets are
        /// dropped.
        /// </summary>
        private char[] PHONE_NUMBER_SYMBOLS = new char[] { '+', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };

        private BindingSource _source;

        public BindingSource Source
        {
            get { return _source; }
            set
            {
                _source = value;
                for (int i = 0; i < 5; i++)
                {
                    // Bindings from an earlier source are removed first, so each box stays bound
                    // to one source only.
                    this.GetControlFromPosition(2, i).DataBindings.Clear();
                    this.GetControlFromPosition(4, i).DataBindings.Clear();
                    this.GetControlFromPosition(6, i).DataBindings.Clear();

                    // Row i binds to item i, so the source must hold at least five items.
                    this.GetControlFromPosition(2, i).DataBindings.Add("Value", _source[i], "Min");
                    this.GetControlFromPosition(4, i).DataBindings.Add("Value", _source[i], "Max");
                    this.GetControlFromPosition(6, i).DataBindings.Add("Text", _source[i], "PhoneNumber");
                }
            }
        }

        public SpecificNumbersUserControl()
            : base()
        {
            // Layout is held until all 35 controls are placed, then performed once.
            this.SuspendLayout();
            for (int i = 0; i < 5; i++)
            {
                Label l1 = new Label();
                l1.Text = String.Format("{0}.", i + 1);
                l1.AutoSize = true;

                Label l2 = new Label();
                l2.Text = Properties.Resources.Min;
                l2.AutoSize = true;


                NumericUpDown n1 = new NumericUpDown();
                n1.Minimum = 0;
                // Min and Max share the range 0 to 65534; nothing here keeps Min at or below Max.
                n1.Maximum = 65534;
                n1.Width = 60;
                n1.Validated += (sender, e) =>
                {
                    // An emptied box is reset to 0 so it never leaves blank text behind.
                    if (String.IsNullOrEmpty(((NumericUpDown)sender).Text))
                    {
                        ((NumericUpDown)sender).Value = 0;
                        ((NumericUpDown)sender).Text = "0";
                    }
                };


                Label l3 = new Label();
                l3.Text = Properties.Resources.Max;
                l3.AutoSize = true;

                NumericUpDown n2 = new NumericUpDown();
                n2.Minimum = 0;
                n2.Maximum = 65534;
                n2.Width = 60;
                n2.Validated += (sender, e) =>
                {
                    if (String.IsNullOrEmpty(((NumericUpDown)sender).Text))
                    {
                        ((NumericUpDown)sender).Value = 0;
                        ((NumericUpDown)sender).Text = "0";
                    }
                };

                Label l4 = new Label();
                l4.Text = Properties.Resources.Number;
                l4.AutoSize = true;

                TextBox t1 = new TextBox();
                // Filters on every change; the filter sets Text again, which raises TextChanged
                // once more, but the second pass finds nothing to drop and assigns the same text.
                t1.TextChanged += (sender, e) => { CleanupContent((TextBox)sender); };

                // Column indexes must match the ones the Source setter reads: 2 for Min, 4 for
                // Max, 6 for the phone number.
                this.Controls.Add(l1, 0, i);
                this.Controls.Add(l2, 1, i);
                this.Controls.Add(n1, 2, i);
                this.Controls.Add(l3, 3, i);
                this.Controls.Add(n2, 4, i);
                this.Controls.Add(l4, 5, i);
                this.Controls.Add(t1, 6, i);
            }

            this.ResumeLayout(true);
        }

        /// <summary>
        /// Keeps only plus and digits in their order, so "+1 (23) 4-5" becomes "+12345".
        /// </summary>
        private void CleanupContent(TextBox tbox)
        {
            String s = tbox.Text;
            StringBuilder sb = new StringBuilder();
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
    /// Sets the panel to seven columns and five rows when it is dropped onto a form in the
    /// designer.
    /// </summary>
    internal class _Designer : ControlDesigner
    {
        public override void InitializeNewComponent(System.Collections.IDictionary defaultValues)
        {
            base.InitializeNewComponent(defaultValues);
            TableLayoutPanel c = (TableLayoutPanel)this.Control;
            c.AutoSize = true;
            c.ColumnCount = 7;
            c.RowCount = 5;
        }
    }
}
