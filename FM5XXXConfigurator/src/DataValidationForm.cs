/*
 * Displays the given text in a text box so the user can look it over.
 */
namespace FM5XXXConfigurator
{
    using System.Windows.Forms;

    public partial class DataValidationForm : Form
    {
        public DataValidationForm(string data)
        {
            InitializeComponent();
            dataTextBox.Text = data;
        }
    }
}
