using System;
using System.Globalization;
using System.Windows.Forms;

namespace talribex.T_controls
{
    /// <summary>
    /// Shows a <see cref="MetroMsgBox"/>, in the culture last chosen with
    /// <see cref="ChangeCulture"/>, and returns the button pressed.
    /// </summary>
    public static class TMetroMessageBox
    {
        private static CultureInfo culture;

        /// <summary>Culture of the boxes shown from now on (button captions).</summary>
        public static void ChangeCulture(CultureInfo newCulture)
        {
            culture = newCulture;
        }

        public static DialogResult Show(IWin32Window owner, string message, string title, bool nodialog)
        {
            return new MetroMsgBox(culture).Show(message, title, nodialog);
        }

        public static DialogResult Show(IWin32Window owner, string message, string title, MetroMsgBoxButtons buttons, MetroMsgBoxIcon icon, bool nodialog = false)
        {
            return new MetroMsgBox(culture).Show(message, title, buttons, icon, nodialog);
        }

        /// <summary>Five clicks on the icon call <paramref name="iconClickedFiveTimes"/>.</summary>
        public static DialogResult Show(IWin32Window owner, string message, string title, MetroMsgBoxButtons buttons, MetroMsgBoxIcon icon, EventHandler iconClickedFiveTimes, bool nodialog = false)
        {
            return new MetroMsgBox(culture).Show(message, title, buttons, icon, iconClickedFiveTimes, nodialog);
        }

        /// <summary>Asks a yes/no question with the warning icon; true only for Yes.</summary>
        public static bool MetroWarningMessageAccepted(IWin32Window owner, string question, string title)
        {
            return Show(owner, question, title, MetroMsgBoxButtons.YesNo, MetroMsgBoxIcon.Warning) == DialogResult.Yes;
        }
    }
}
