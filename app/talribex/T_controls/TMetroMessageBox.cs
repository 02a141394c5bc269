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

        /// <summary>
        /// A box owned by the form of <paramref name="owner"/> (a form, or a control on one), so
        /// that it opens centred over that form.
        /// </summary>
        private static MetroMsgBox Box(IWin32Window owner)
        {
            return new MetroMsgBox(culture) { Owner = (owner as Control)?.FindForm() };
        }

        public static DialogResult Show(IWin32Window owner, string message, string title, bool nodialog)
        {
            return Box(owner).Show(message, title, nodialog);
        }

        public static DialogResult Show(IWin32Window owner, string message, string title, MetroMsgBoxButtons buttons, MetroMsgBoxIcon icon, bool nodialog = false)
        {
            return Box(owner).Show(message, title, buttons, icon, nodialog);
        }

        /// <summary>Five clicks on the icon call <paramref name="iconClickedFiveTimes"/>.</summary>
        public static DialogResult Show(IWin32Window owner, string message, string title, MetroMsgBoxButtons buttons, MetroMsgBoxIcon icon, EventHandler iconClickedFiveTimes, bool nodialog = false)
        {
            return Box(owner).Show(message, title, buttons, icon, iconClickedFiveTimes, nodialog);
        }

        /// <summary>Asks a yes/no question with the warning icon; true only for Yes.</summary>
        public static bool MetroWarningMessageAccepted(IWin32Window owner, string question, string title)
        {
            return Show(owner, question, title, MetroMsgBoxButtons.YesNo, MetroMsgBoxIcon.Warning) == DialogResult.Yes;
        }
    }
}
