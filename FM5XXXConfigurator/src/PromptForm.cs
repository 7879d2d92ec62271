namespace FM5XXXConfigurator
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Asks for one value (the keyword, the unlock key, the SIM PIN) under a line of text. Written
    /// by hand, so it needs no resx.
    /// </summary>
    public class PromptForm : Form
    {
        private readonly TextBox valueTextBox;

        public PromptForm(string text, bool hidden)
        {
            var textLabel = new Label { AutoSize = true, MaximumSize = new Size(330, 0), Text = text };
            valueTextBox = new TextBox { Width = 330, UseSystemPasswordChar = hidden };
            var okButton = new Button { DialogResult = DialogResult.OK, Text = "OK" };
            var cancelButton = new Button { DialogResult = DialogResult.Cancel, Text = "Cancel" };
            var buttonsPanel = new FlowLayoutPanel { AutoSize = true, Anchor = AnchorStyles.Right, FlowDirection = FlowDirection.RightToLeft };
            buttonsPanel.Controls.AddRange(new Control[] { cancelButton, okButton });
            var layoutPanel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            layoutPanel.Controls.AddRange(new Control[] { textLabel, valueTextBox, buttonsPanel });

            AcceptButton = okButton;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            CancelButton = cancelButton;
            Controls.Add(layoutPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Application.ProductName;
        }

        /// <summary>
        /// The value entered, or null when the dialog was cancelled.
        /// </summary>
        public static string Ask(IWin32Window owner, string text, bool hidden)
        {
            using (var form = new PromptForm(text, hidden))
            {
                return form.ShowDialog(owner) == DialogResult.OK ? form.valueTextBox.Text : null;
            }
        }
    }
}
