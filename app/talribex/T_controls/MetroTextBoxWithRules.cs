/*
 * Validates a Metro text box against a regular expression whenever its text, its enabled state or
 * CheckActive changes, or IsValid is read. Check picks SayOK or SayError. These keep _isValid up
 * to date, set the colours and raise ValidEvent or InvalidEvent only when the state flips, so
 * handlers see transitions rather than every check. A disabled or inactive box always counts as
 * valid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using MetroFramework.Controls;
using talribex.T_FTools.dev;

namespace talribex.T_controls
{
    /// <summary>
    /// The rules of <see cref="TextBoxWithRules"/> on a Metro text box: the text is valid when it
    /// matches <see cref="ValidSet"/> (or does not, when <see cref="Reversed"/>), or is empty and
    /// <see cref="AllowEmpty"/>; the box shows the error colours while it is not.
    /// </summary>
    public class MetroTextBoxWithRules : MetroTextBox, IValidable
    {
        public event EventHandler InvalidEvent;

        public event EventHandler ValidEvent;

        /// <summary>
        /// Starting at true means the first failing check flips the state and raises InvalidEvent.
        /// </summary>
        protected bool _isValid = true;

        private readonly ControlExtensions_nonStatic CrossThreadExecutor;

        private bool _checkActive;

        /// <summary>
        /// True until the first Check or text change: an error found before shows no colours.
        /// </summary>
        private bool firstCheckFilter = true;

        public MetroTextBoxWithRules()
        {
            // An empty pattern matches any string, so by default every non-empty text passes (or
            // fails when Reversed).
            ValidSet = string.Empty;

            NormalBackColor = Consts.CONTROL_BACK_COLOR;
            NormalForeColor = Consts.CONTROL_FORE_COLOR;
            DisabledBackColor = Consts.CONTROL_BACK_COLOR_WHEN_DISABLED;
            DisabledForeColor = Consts.CONTROL_FORE_COLOR_WHEN_DISABLED;
            ErrorBackColor = Consts.CONTROL_BACK_COLOR_WHEN_ERROR_OCCURS;
            ErrorForeColor = Consts.CONTROL_FORE_COLOR_WHEN_ERROR_OCCURS;

            _checkActive = true;
            Reversed = false;
            CrossThreadExecutor = new ControlExtensions_nonStatic(this);
        }

        [Description("Ammette la stringa vuota come valida")]
        public bool AllowEmpty { get; set; }

        [Description("Rigira il significato delle regole")]
        public bool Reversed { get; set; }

        [Description("Colore di sfondo nello stato disabilitato")]
        public Color DisabledBackColor { get; set; }

        [Description("Colore del testo nello stato disabilitato")]
        public Color DisabledForeColor { get; set; }

        [Description("Colore di sfondo in caso di errore")]
        public Color ErrorBackColor { get; set; }

        [Description("Colore del testo in caso di errore")]
        public Color ErrorForeColor { get; set; }

        [Description("Colore di sfondo nello stato normale")]
        public Color NormalBackColor { get; set; }

        [Description("Colore del testo nello stato normale")]
        public Color NormalForeColor { get; set; }

        [Description("Set di caratteri consentiti in forma regular expression")]
        public string ValidSet { get; set; }

        /// <summary>Setting this re-validates at once.</summary>
        [Description("Abilita o disabilita il sistema di validazione")]
        public bool CheckActive { get => _checkActive; set { _checkActive = value; Check(); } }

        /// <summary>Reading IsValid runs Check.</summary>
        [Description("Indica se il contenuto è valido")]
        public bool IsValid
        {
            get
            {
                // Because Check runs here, reading IsValid can change the colours and raise
                // events.
                Check();
                return _isValid;
            }
        }

        public void Check(bool lightmode = false)
        {
            // Disabled or switched-off validation counts as valid whatever the text is.
            if (!Enabled || !_checkActive)
            {
                SayOK();
            }
            else if (AllowEmpty && Text == string.Empty)
            {
                SayOK();
            }
            else if (!string.IsNullOrEmpty(Text) && (Reversed != Regex.IsMatch(Text, ValidSet)))
            {
                SayOK();
            }
            else
            {
                // Reached by empty text when AllowEmpty is false. Also reached by text whose match
                // result equals Reversed: with ValidSet "^[0-9]+$", "ab" fails normally and "12"
                // fails when Reversed.
                SayError();
            }

            // Cleared only after the branches, so an error found by the very first Check shows no
            // colours, while later errors do.
            firstCheckFilter = false;
        }

        /// <summary>Sets the state without the rules; a later Check replaces it.</summary>
        public void ForceValidationResult(bool valid)
        {
            if (valid)
                SayOK();
            else
                SayError();
        }

        protected virtual void SayError()
        {
            // Before the first check only the colours are skipped; _isValid still flips and
            // InvalidEvent still fires.
            if (!firstCheckFilter)
            {
                BackColor = ErrorBackColor;
                ForeColor = ErrorForeColor;
            }
            if (_isValid)
            {
                _isValid = false;
                InvalidEvent?.Invoke(this, EventArgs.Empty);
            }
        }

        protected virtual void SayOK()
        {
            if (!_isValid)
            {
                // State and colours are set on the control's thread and the call waits for them;
                // ValidEvent is then raised on the calling thread.
                CrossThreadExecutor.SafeExecution(() =>
                {
                    _isValid = true;
                    BackColor = NormalBackColor;
                    ForeColor = NormalForeColor;
                });
                ValidEvent?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Cleared before Check, so the first edit that breaks the rules shows the error
            // colours at once.
            firstCheckFilter = false;
            Check();
        }

        /// <summary>
        /// A disabled box shows the disabled colours and counts as valid; enabling it checks the
        /// text again.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (Enabled)
            {
                BackColor = NormalBackColor;
                ForeColor = NormalForeColor;
                // Forcing valid first lets a still-invalid text go through SayError's transition,
                // so InvalidEvent is raised again on enabling.
                _isValid = true;
                Check();
            }
            else
            {
                BackColor = DisabledBackColor;
                ForeColor = DisabledForeColor;
                // Set directly without raising ValidEvent, so handlers are not told that disabling
                // made the box valid.
                _isValid = true;
            }
        }
    }
}
