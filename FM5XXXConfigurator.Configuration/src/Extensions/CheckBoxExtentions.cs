/*
 * Recomputes the free AVL record bytes through BytesAvailable. When the result is negative, it
 * shows the not-enough-space message and unchecks the given checkbox.
 */
using System.Windows.Forms;
using FM5XXXConfigurator.Configuration.Properties;

namespace FM5XXXConfigurator.Configuration.Extensions
{
    public static class CheckBoxExtentions
    {
        public static void DisableIfNoBytesAvailable(this CheckBox checkBox)
        {
            //calc big byte available number
            var availableBites = BytesAvailable.Instance.Calculate();
            // Zero free bytes still counts as fitting. Calculate also returns 0 when no profile is
            // set, so nothing is unchecked.
            if (availableBites >= 0) return;
            MessageBox.Show(Resources.NotEnoughSpace);
            // uncheck 
            checkBox.Checked = false;
        }
    }
}
