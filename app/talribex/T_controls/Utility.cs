/*
 * Groups static WinForms helpers. Two of them validate a control tree by calling Check(false) on
 * each IValidable and reading IsValid. Others centre one control inside another, ask a Yes/No
 * warning question through T_messageBox, and stop and restart painting by sending WM_SETREDRAW to
 * a control's window. The two validation methods visit different sets of controls, so they can
 * give different results for the same form. The redraw helpers work as a pair on the same control:
 * suspend first, resume after the updates. ButtonCaption maps each standard button to a caption in
 * the current thread's UI language.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

using System.Runtime.InteropServices;

namespace talribex.T_controls
{
    [SolvoBex.ProcessSerializer]
    public static class Utility
    {
        /// <summary>
        /// Binds user32 SendMessage with wParam typed as Boolean and lParam as Int32. The call
        /// returns only after the target window has processed the message.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern Int32 SendMessage(IntPtr hWnd, Int32 wMsg, Boolean wParam, Int32 lParam);

        // this does the same thing as CheckControlsValidation(control) but is ricursive 
        public static bool CheckAllControlsAreValid(Control firstContainer)
        {
            bool isValid = true;
            // Every direct IValidable child is checked, disabled ones included, and one failure
            // turns the result false without stopping the loop.
            foreach (var ctrl in firstContainer.Controls.OfType<IValidable>())
            {
                ctrl.Check(false);
                if (!ctrl.IsValid)
                    isValid = false;
            }

            // Recursion goes into any child that has children of its own, whatever its type.
            // Because Aggregate uses &&, once the running value is false the remaining children
            // are not visited. For example, an invalid text box directly in firstContainer means
            // the controls inside a child panel never get Check called.
            return firstContainer.Controls.OfType<Control>().Where(child => child.Controls.Count > 0).Aggregate(isValid, (current, child) => current && CheckAllControlsAreValid(child));
        }

        /// <summary>
        /// Check all controls within the container provided
        /// </summary>
        /// <param name="control">The first container that holds all other controls</param>
        /// <returns>true if all the controls passed the validation (eg: all mandatory fields filled)</returns>
        [Obsolete("Utilizzare CheckAllControlsAreValid(control)")]
        public static bool CheckControlsValidation(ContainerControl control)
        {
            bool retVal = true;
            
            // Only direct children are iterated here, and a disabled control is skipped together
            // with everything nested inside it.
            foreach (Control ctrl in control.Controls)
            {
                if (ctrl.Enabled)
                {
                    IValidable validCtrl = ctrl as IValidable;
                    if (validCtrl != null)
                    {
                        validCtrl.Check(false);
                        if (!validCtrl.IsValid)
                            retVal = false;
                    }

                    // Only ContainerControl children such as a UserControl are descended into.
                    // Panel and GroupBox are not ContainerControls, so controls placed inside them
                    // are not validated by this method.
                    ContainerControl ctrlContainer = ctrl as ContainerControl;
                    if (ctrlContainer != null)
                    {
                        // The && short-circuits, so after a failure the later nested containers
                        // are skipped. Later direct children in the loop are still checked.
                        retVal = retVal && CheckControlsValidation(ctrlContainer);
                    }
                }
            }

            return retVal;
        }

        public static void SetCenter(Control child, Control parent)
        {
            // The offsets are relative to the parent's client origin: a 100 x 50 child in a 400 x
            // 300 parent lands at left 150, top 125. A child larger than its parent gets negative
            // offsets.
            child.Left = (parent.Width - child.Width) / 2;
            child.Top = (parent.Height - child.Height) / 2;
        }

        public static bool T_WarningMessageAccepted(string question, string title = "Warning")
        {
            // Returns true only for a Yes answer; any other result gives false.
            return T_messageBox.Show(question, title, T_MsgBoxButtons.YesNo, T_MsgBoxIcon.Warning) == DialogResult.Yes;
        }

        #region Suspend and Resume Control Drawing
        /// <summary>
        /// WM_SETREDRAW with wParam 0 stops a window from repainting, and a nonzero wParam allows
        /// repainting again.
        /// </summary>
        private const Int32 WM_SETREDRAW = 11;

        /// <summary>
        /// Must be balanced by ResumeControlDrawing on the same control, otherwise the control
        /// stays unpainted.
        /// </summary>
        public static void SuspendControlDrawing(Control control)
        {
            // Reading control.Handle creates the window handle if it does not exist yet.
            Message msgSuspendUpdate = Message.Create(control.Handle, WM_SETREDRAW, IntPtr.Zero,
                      IntPtr.Zero);

            NativeWindow window = NativeWindow.FromHandle(control.Handle);
            // DefWndProc passes the message to the window's default procedure rather than through
            // the control's WndProc override.
            window.DefWndProc(ref msgSuspendUpdate);
        }

        public static void ResumeControlDrawing(Control control)
        {
            IntPtr wparam = new IntPtr(1);
            Message msgResumeUpdate = Message.Create(control.Handle, WM_SETREDRAW, wparam,
                      IntPtr.Zero);

            NativeWindow window = NativeWindow.FromHandle(control.Handle);
            window.DefWndProc(ref msgResumeUpdate);

            // Re-enabling the flag does not repaint what was skipped. Refresh forces an immediate
            // repaint of the control and its children, and Invalidate queues one more.
            control.Refresh();
            control.Invalidate();
        }
        #endregion


        public static class ButtonCaption
        {
            public enum Enum_button
            {
                OK = 0,
                CANCEL = 1,
                YES = 2,
                NO = 3,
                ABORT = 4,
                RETRY = 5,
                IGNORE = 6,
                /// <summary>
                /// The mixed-case names are aliases with the same values, so Enum_button.Ok ==
                /// Enum_button.OK and the switches below match both. A separate case for an alias
                /// would duplicate a case label and fail to compile.
                /// </summary>
                Ok = OK, Cancel = CANCEL, Yes = YES, No = NO, Abort = ABORT, Retry = RETRY, Ignore = IGNORE
            }


            /// <summary>
            /// The language branch is chosen first and then the button; every branch returns "Ok"
            /// for OK.
            /// </summary>
            public static string GetName(Enum_button button)
            {
                // This reads the calling thread's UI culture, so a call on a background thread
                // follows that thread's culture, not the UI thread's.
                string lang = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
                // Only the language part is compared, so it-IT and it-CH both select the Italian
                // branch. ToUpper turns the lower-case ISO code into the upper-case case labels.
                switch (lang.ToUpper())
                {
                    case "IT":
                        switch (button)
                        {
                            case Enum_button.OK:
                                return "Ok";
                            case Enum_button.CANCEL:
                                return "Annulla";
                            case Enum_button.YES:
                                return "Sì";
                            case Enum_button.NO:
                                return "No";
                            case Enum_button.ABORT:
                                return "Interrompi";
                            case Enum_button.RETRY:
                                return "Riprova";
                            case Enum_button.IGNORE:
                                return "Ignora";
                            // Reached only for values outside the seven named ones, such as
                            // (Enum_button)7, which gets an empty caption.
                            default:
                                return string.Empty;
                        }
                    case "DE":
                        switch (button)
                        {
                            case Enum_button.OK:
                                return "Ok";
                            case Enum_button.CANCEL:
                                return "Einstellung Rückgängig machen";
                            case Enum_button.YES:
                                return "ja";
                            case Enum_button.NO:
                                return "nein";
                            case Enum_button.ABORT:
                                return "Beenden";
                            case Enum_button.RETRY:
                                return "Wiederholen";
                            case Enum_button.IGNORE:
                                return "Ignorieren";
                            default:
                                return string.Empty;
                        }
                    case "NL":
                        switch (button)
                        {
                            case Enum_button.OK:
                                return "Ok";
                            case Enum_button.CANCEL:
                                return "Annuleren";
                            case Enum_button.YES:
                                return "ja";
                            case Enum_button.NO:
                                return "Nee";
                            case Enum_button.ABORT:
                                return "Afbreken";
                            case Enum_button.RETRY:
                                return "Opnieuw proberen";
                            case Enum_button.IGNORE:
                                return "Negeren";
                            default:
                                return string.Empty;
                        }
                    case "PL":
                        switch (button)
                        {
                            case Enum_button.OK:
                                return "Ok";
                            case Enum_button.CANCEL:
                                return "Anuluj";
                            case Enum_button.YES:
                                return "Tak";
                            case Enum_button.NO:
                                return "Nie";
                            case Enum_button.ABORT:
                                return "Wyjście";
                            case Enum_button.RETRY:
                                return "Ponów próbę";
                            case Enum_button.IGNORE:
                                return "Ignoruj";
                            default:
                                return string.Empty;
                        }
                    case "ES":
                        switch (button)
                        {
                            case Enum_button.OK:
                                return "Ok";
                            case Enum_button.CANCEL:
                                return "Cancelar";
                            case Enum_button.YES:
                                return "Sí";
                            case Enum_button.NO:
                                return "No";
                            case Enum_button.ABORT:
                                return "Anular";
                            case Enum_button.RETRY:
                                return "Reintentar";
                            case Enum_button.IGNORE:
                                return "Ignorar";
                            default:
                                return string.Empty;
                        }
                    case "FR":
                        switch (button)
                        {
                            case Enum_button.OK:
                                return "Ok";
                            case Enum_button.CANCEL:
                                return "Annuler";
                            case Enum_button.YES:
                                return "Oui";
                            case Enum_button.NO:
                                return "Non";
                            case Enum_button.ABORT:
                                return "Abandonner";
                            case Enum_button.RETRY:
                                return "Recommencer";
                            case Enum_button.IGNORE:
                                return "Ignorer";
                            default:
                                return string.Empty;
                        }
                    case "CS":
                        switch (button)
                        {
                            case Enum_button.OK:
                                return "Ok";
                            case Enum_button.CANCEL:
                                return "Storno";
                            case Enum_button.YES:
                                return "Ano";
                            case Enum_button.NO:
                                return "Ne";
                            case Enum_button.ABORT:
                                return "Přerušit";
                            case Enum_button.RETRY:
                                return "Opakovat";
                            case Enum_button.IGNORE:
                                return "Ignorovat";
                            default:
                                return string.Empty;
                        }
                    // Every language without its own branch, including the invariant culture,
                    // falls back to English captions.
                    default:
                        switch (button)
                        {
                            case Enum_button.OK:
                                return "Ok";
                            case Enum_button.CANCEL:
                                return "Cancel";
                            case Enum_button.YES:
                                return "Yes";
                            case Enum_button.NO:
                                return "No";
                            case Enum_button.ABORT:
                                return "Abort";
                            case Enum_button.RETRY:
                                return "Retry";
                            case Enum_button.IGNORE:
                                return "Ignore";
                            default:
                                return string.Empty;
                        }
                }
            }
        }
    }
}
