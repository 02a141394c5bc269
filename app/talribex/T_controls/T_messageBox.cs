using System.Windows.Forms;
using System.Threading.Tasks;
using SolvoBex;

namespace talribex.T_controls
{
    /// <summary>
    /// This class is designed to exchange the atypical form as compared to regular MessageBox Class
    /// </summary>
    public static class T_messageBox
    {
        /// <summary>
        /// Shared by every dialog in the process; it is read each time a dialog is built, so a
        /// change affects only dialogs opened afterwards.
        /// </summary>
        private static bool enableSound = true;

        /// <summary>
        /// This property is designed to Disable / Enable sounds
        /// </summary>
        public static bool EnableSound { get => enableSound; set => enableSound = value; }

        #region Show Overridings
        /// <summary>
        /// This class is designed to exchange the atypical form as compared to regular MessageBox Class
        /// </summary>
        /// <param name="message">Message to be displayed on the form.</param>
        /// <returns></returns>
        public static DialogResult Show(string message)
        {
            // A new form is created for every call and disposed when the using block ends; the
            // result is computed before disposal because the return expression is evaluated first.
            using (MessageBoxForm fm = new MessageBoxForm())
            {
                // Window flags are set before the form is shown so they are already in force when
                // it first appears; TopMost keeps it above other windows, including other
                // applications' non-topmost ones.
                fm.TopLevel = true;
                fm.TopMost = true;
                // The sound switch is copied onto the form at creation, so toggling EnableSound
                // while this dialog is open does not reach it.
                fm.gb = T_messageBox.EnableSound;
                // Blocks until the form returns a DialogResult; the overloads differ only in which
                // arguments they pass on.
                return fm.FreeDatabase(message);
            }
        }
        /// <summary>
        /// This class is designed to exchange the atypical form as compared to regular MessageBox Class
        /// </summary>
        /// <param name="message">Message to be displayed on the form</param>
        /// <param name="title">Title to be displayed on the form</param>
        /// <returns></returns>
        public static DialogResult Show(string message, string title)
        {
            // Same sequence as the one-argument overload, with the title passed through as well.
            using (MessageBoxForm fm = new MessageBoxForm())
            {
                fm.TopLevel = true;
                fm.TopMost = true;
                fm.gb = T_messageBox.EnableSound;
                return fm.FreeDatabase(message, title);
            }
        }
        /// <summary>
        /// Opens an overriding dialog window where you can enter the buttons allowed on the form
        /// </summary>
        /// <param name="message">Message to be displayed on the form</param>
        /// <param name="title">Title to be displayed on the form</param>
        /// <param name="buttons">Enter the buttons allowed on the form, starting from OK, OKCancel, YesNo or YesNoCancel</param>
        /// <returns></returns>
        public static DialogResult Show(string message, string title, T_MsgBoxButtons buttons)
        {
            // Same sequence, passing the button set chosen by the caller.
            using (MessageBoxForm fm = new MessageBoxForm())
            {
                fm.TopLevel = true;
                fm.TopMost = true;
                fm.gb = T_messageBox.EnableSound;
                return fm.FreeDatabase(message, title, buttons);
            }
        }
        /// <summary>
        /// Opens an overriding dialog window where you can enter the buttons allowed, as well as the icon on the form
        /// </summary>
        /// <param name="message">Message to be displayed on the form</param>
        /// <param name="title">Title to be displayed on the form</param>
        /// <param name="buttons">Enter the buttons allowed on the form, starting from OK, OKCancel, YesNo or YesNoCancel</param>
        /// <param name="icon">Icon to be displayed on the form</param>
        /// <returns></returns>
        public static DialogResult Show(string message, string title, T_MsgBoxButtons buttons, T_MsgBoxIcon icon)
        {
            // Same sequence, passing the buttons and the icon.
            using (MessageBoxForm fm = new MessageBoxForm())
            {
                fm.TopLevel = true;
                fm.TopMost = true;
                fm.gb = T_messageBox.EnableSound;
                return fm.FreeDatabase(message, title, buttons, icon);
            }
        }
        /// <summary>
        /// Opens an overriding dialog window where you can enter the buttons allowed, as well as the icon on the form
        /// </summary>
        /// <param name="message">Message to be displayed on the form</param>
        /// <param name="title">Title to be displayed on the form</param>
        /// <param name="buttons">Enter the buttons allowed on the form, starting from OK, OKCancel, YesNo or YesNoCancel</param>
        /// <param name="icon">Icon to be displayed on the form</param>
        /// <param name="style">Form display style</param>
        /// <returns></returns>
        public static DialogResult Show(string message, string title, T_MsgBoxButtons buttons, T_MsgBoxIcon icon, T_AnimateStyle style)
        {
            // Same sequence, passing buttons, icon and animation style; this is the fullest form
            // of Show.
            using (MessageBoxForm fm = new MessageBoxForm())
            {
                fm.TopLevel = true;
                fm.TopMost = true;
                fm.gb = T_messageBox.EnableSound;
                return fm.FreeDatabase(message, title, buttons, icon, style);
            }
        }
        /// <summary>
        /// Shows the open form but does not receive the Dialog Result
        /// </summary>
        /// <param name="message">Message to be shown on the form</param>
        public static void ShowNoDialog(string message)
        {
            // The task is started and never awaited, so this returns at once and the user's choice
            // is dropped; the dialog is shown from a thread-pool thread, not the caller's.
            Task<DialogResult> x = Task.Factory.StartNew(() => Show(message));
        }
        /// <summary>
        /// Shows the open form but does not receive the Dialog Result
        /// </summary>
        /// <param name="message">Message to be shown on the form</param>
        /// <param name="title">Title to be displayed on the form</param>
        public static void ShowNoDialog(string message, string title)
        {
            // Fire-and-forget wrapper over the two-argument Show; the returned task is held only
            // in a local and discarded.
            Task<DialogResult> x = Task.Factory.StartNew(() => Show(message, title));
        }
        /// <summary>
        /// Shows the open form but does not receive the Dialog Result
        /// </summary>
        /// <param name="message">Message to be shown on the form</param>
        /// <param name="title">Title to be displayed on the form</param>
        /// <param name="buttons">Buttons to be displayed on the form</param>
        public static void ShowNoDialog(string message, string title, T_MsgBoxButtons buttons)
        {
            // Fire-and-forget wrapper over the Show overload taking buttons; any button pressed
            // has no effect on the caller.
            Task<DialogResult> x = Task.Factory.StartNew(() => Show(message, title, buttons));
        }
        /// <summary>
        /// Shows the open form but does not receive the Dialog Result
        /// </summary>
        /// <param name="message">Message to be shown on the form</param>
        /// <param name="title">Title to be displayed on the form</param>
        /// <param name="buttons">Buttons to be displayed on the form</param>
        /// <param name="icon">Icon to be displayed on the form</param>
        public static void ShowNoDialog(string message, string title, T_MsgBoxButtons buttons, T_MsgBoxIcon icon)
        {
            // Fire-and-forget wrapper over the Show overload taking buttons and icon.
            Task<DialogResult> x = Task.Factory.StartNew(() => Show(message, title, buttons, icon));
        }
        /// <summary>
        /// Shows the open form but does not receive the Dialog Result
        /// </summary>
        /// <param name="message">Message to be shown on the form</param>
        /// <param name="title">Title to be displayed on the form</param>
        /// <param name="buttons">Buttons to be displayed on the form</param>
        /// <param name="icon">Icon to be displayed on the form</param>
        /// <param name="style">Form display style</param>
        public static void ShowNoDialog(string message, string title, T_MsgBoxButtons buttons, T_MsgBoxIcon icon, T_AnimateStyle style)
        {
            // Unlike the other overloads, the lambda has a statement body, so the task carries no
            // result; the caller still gets nothing back.
            Task x = Task.Factory.StartNew(() => { Show(message, title, buttons, icon, style); });
        }
        #endregion
    }
}
