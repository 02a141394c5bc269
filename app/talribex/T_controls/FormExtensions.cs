using System.Windows.Forms;

namespace talribex.T_controls
{
    public static class FormExtensions
    {
        /// <summary>
        /// Brings the form back in front of the user: restores it when minimized, puts it on top and
        /// gives it the focus.
        /// </summary>
        public static void FocusMe(this Form form)
        {
            if (form == null || form.IsDisposed)
                return;
            if (form.WindowState == FormWindowState.Minimized)
                form.WindowState = FormWindowState.Normal;
            form.BringToFront();
            form.Activate();
            form.Focus();
        }
    }
}
