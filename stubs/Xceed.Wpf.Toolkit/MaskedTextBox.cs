// Stands in for Xceed.Wpf.Toolkit.MaskedTextBox (Extended WPF Toolkit). The CAN page's manual CAN
// ID box uses it as a plain text box: it sets no mask and filters keys through PreviewTextInput.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]

namespace Xceed.Wpf.Toolkit
{
    public class MaskedTextBox : TextBox
    {
    }
}
