/*
 * Shows a new BigMessageBoxForm modally, passing message as body and title as heading.
 */
using System.Windows.Forms;
using SolvoBex;

namespace talribex.T_controls
{
    public class T_messageBox_big
    {
        public static DialogResult Show(string message, string title)
        {
            var f = new BigMessageBoxForm();
            return f.ShowDialog(message, title);
        }
    }
}
