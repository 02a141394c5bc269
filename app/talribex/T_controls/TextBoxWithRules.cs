/*
 * A text box that checks its whole text against the ValidSet regular expression on every change
 * and colours itself as normal, error or disabled. Check picks the result: a disabled or inactive
 * box passes, and so does empty text when AllowEmpty is set. Otherwise a non-empty text passes
 * when Regex.IsMatch differs from Reversed. SayError and SayOK keep the state in _isValid and
 * raise InvalidEvent or ValidEvent only on a change. Both are virtual, so derived boxes can
 * redefine what a result does. Reading IsValid reruns Check, and SayOK makes its changes through
 * the SafeExecution method of a ControlExtensions_nonStatic instance.
 */
using talribex.T_FTools.dev;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SolvoBex.Properties;


namespace talribex.T_controls
{
    /// <summary>
    /// This is a base class for textbox. This class will be probably deprecated and moved in the base library, during the new sub-module release
    /// Questa è una classe base per le text box. Probabilmente in una sottocomponente di prossimo rilascio migreranno tutte nella libreria base.
    /// </summary>
    public class TextBoxWithRules : TextBox, IValidable
    {
        #region events

        public new event EventHandler EnabledChanged;

        public event EventHandler InvalidEvent;

        public event EventHandler ValidEvent;

        #endregion events

        #region variables

        /// <summary>
        /// Protected so derived boxes can set it directly; it stays true until the first failing
        /// check.
        /// </summary>
        protected bool _isValid = true;

        /// <summary>
        /// Built around this control after InitializeComponent; SayOK makes its state, colour and
        /// tooltip changes through its SafeExecution.
        /// </summary>
        private readonly ControlExtensions_nonStatic CrossThreadExecutor;

        private readonly ToolTip ttpDetail;

        private bool _checkActive;

        private bool _isEnabled = true;

        /// <summary>
        /// Stays true until the first Check finishes or the text first changes. While it is true,
        /// SayError records the invalid state and raises InvalidEvent but leaves the colours alone.
        /// </summary>
        private bool firstCheckFilter = true;

        private System.ComponentModel.IContainer components = null;

        #endregion variables

        #region Constructor

        public TextBoxWithRules()
        {
            // An empty pattern matches every string, so by default any non-empty text passes, or
            // fails when Reversed is set.
            ValidSet = string.Empty;

            ttpDetail = new ToolTip
            {
                AutoPopDelay = 2000,
                InitialDelay = 1000,
                ReshowDelay = 500
            };

            NormalBackColor = Consts.CONTROL_BACK_COLOR;
            NormalForeColor = Consts.CONTROL_FORE_COLOR;
            DisabledBackColor = Consts.CONTROL_BACK_COLOR_WHEN_DISABLED;
            DisabledForeColor = Consts.CONTROL_FORE_COLOR_WHEN_DISABLED;
            ErrorBackColor = Consts.CONTROL_BACK_COLOR_WHEN_ERROR_OCCURS;
            ErrorForeColor = Consts.CONTROL_FORE_COLOR_WHEN_ERROR_OCCURS;

            // Set through the field rather than CheckActive, whose setter would run Check here.
            _checkActive = true;
            Reversed = false;
            // Together with the OnTextChanged override, each text change runs Check twice: first
            // from this handler, which base.OnTextChanged raises, then from the override itself.
            this.TextChanged += TextBoxRestricted_Validate;
            this.Leave += TextBoxWithRules_Leave;//Sistema per mostrare correttamente il tooltip

            InitializeComponent();
            CrossThreadExecutor = new ControlExtensions_nonStatic(this);

            if (CheckActive)
            {
                if (string.IsNullOrEmpty(ValidSet))
                {
                    if (AllowEmpty)
                    {
                        throw new Exception("Se non si imposta la ValidReg bisogna " +
                                            this.Name +
                                            "settare anche tbxInt.AllowEmpty=\"true\": ");
                    }
                }
            }
        }

        #endregion Constructor

        #region properties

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

        [Description("Abilita o disabilita il sistema di validazione")]
        public bool CheckActive { get => _checkActive; set { _checkActive = value; Check(); } }

        public new bool Enabled
        {
            get { return _isEnabled; }
            set
            {
                // The colours are applied from the old _isValid first; the Check that runs below
                // may then change them.
                if (value)
                {
                    BackColor = _isValid ? NormalBackColor : ErrorBackColor;
                    ForeColor = _isValid ? NormalForeColor : ErrorForeColor;
                }
                else
                {
                    BackColor = DisabledBackColor;
                    ForeColor = DisabledForeColor;
                    // Besides greying out, disabling removes the box from the tab order and hides
                    // any tooltip that is showing.
                    ttpDetail.Hide(this);
                }

                ReadOnly = !value;
                TabStop = value;
                _isEnabled = value;
                // Raised before the re-enabling Check runs, so handlers see the colours of the
                // previous validity.
                EnabledChanged?.Invoke(this, new EventArgs());
                if (value)
                {
                    Check();
                }
                else
                {
                    //quando si riabilita se era rimasto _isValid = false, di fatto rimaneva rosso, brutto, anche se restava
                    //il testo grigio.
                    _isValid = true;
                }
            }
        }

        [Description("Indica se il contenuto è valido")]
        public bool IsValid
        {
            // Each read revalidates, so it can recolour the box and raise ValidEvent or
            // InvalidEvent as a side effect.
            get
            {
                Check();
                return _isValid;
            }
        }

        #endregion properties

        #region functions

        public void Check(bool lightmode = false)
        {
            if (!_isEnabled || !_checkActive)
            {
                SayOK();
            }
            else if (AllowEmpty && this.Text == string.Empty)
            {
                SayOK();
            }
            else
            {
                // Example: with ValidSet "^[0-9]+$" and Reversed false, "12" matches and passes,
                // while "1a" fails. With Reversed true the results swap. Empty text without
                // AllowEmpty always fails.
                if (!string.IsNullOrEmpty(this.Text) && (Reversed != Regex.IsMatch(this.Text, ValidSet)))
                {
                    SayOK();
                }
                else
                {
                    SayError();
                }
            }

            //questa andrebbe usata come un solo e soloin caso di programma lento, tipico dell'inizializzazione
            firstCheckFilter = false;
        }

        private void TextBoxRestricted_Validate(object sender, EventArgs e)
        {
            Check();
        }

        private void TextBoxWithRules_Layout(object sender, LayoutEventArgs e)
        {
            TextBoxRestricted_Validate(this, null);
        }

        private void TextBoxWithRules_Leave(object sender, EventArgs e)
        {
            ttpDetail.Hide(this);
        }

        #endregion functions

        #region protected functions

        protected virtual void SayError()
        {
            // Only the change from valid to invalid raises InvalidEvent. Later failures just
            // reapply the error colours once the first check is over.
            if (_isValid)
            {
                _isValid = false;

                if (!firstCheckFilter)
                {
                    this.BackColor = ErrorBackColor;
                    this.ForeColor = ErrorForeColor;
                }
                //Rieseguo l'evento per richiamare la labstpOK su
                InvalidEvent?.Invoke(this, EventArgs.Empty);
            }
            else if (!firstCheckFilter)
            {
                this.BackColor = ErrorBackColor;
                this.ForeColor = ErrorForeColor;
            }
        }

        protected virtual void SayOK()
        {
            if (!_isValid)
            {
                // _isValid and the colours change inside SafeExecution, while ValidEvent is raised
                // after that call returns, outside it.
                CrossThreadExecutor.SafeExecution(() =>
                {
                    _isValid = true;
                    this.BackColor = NormalBackColor;
                    this.ForeColor = NormalForeColor;
                    ttpDetail.Hide(this);
                });

                //Rieseguo l'evento per richiamare la labstpOK su
                ValidEvent?.Invoke(this, EventArgs.Empty);
            }
        }

        #endregion protected functions

        protected override void OnTextChanged(EventArgs e)
        {
            // base.OnTextChanged raises TextChanged and therefore runs the first Check; the flag
            // is then cleared and Check runs again.
            base.OnTextChanged(e);
            firstCheckFilter = false;
            Check();
        }

        private void SetInitialColors()
        {
            this.BackColor = NormalBackColor;
            this.ForeColor = NormalForeColor;
        }

        /// <summary>
        /// usare solo per test, usarlo se è molto chiaro il motivo per cui devo sovvertire il
        /// </summary>
        public void ForceValidationResult(bool valid)
        {
            // The result goes through SayOK or SayError, so it lasts only until the next Check,
            // such as the next text change or IsValid read.
            if (valid)
            {
                SayOK();
            }
            else
            {
                SayError();
            }
        }

        //Reset dei colori

        #region Reset/serialize properties

        public void ResetDisabledBackColor() =>DisabledBackColor = Consts.CONTROL_BACK_COLOR_WHEN_DISABLED;

        /// <summary>
        /// Like the other Reset/ShouldSerialize pairs, the designer uses these to restore the
        /// Consts default and to write a colour only when it differs.
        /// </summary>
        public void ResetDisabledForeColor() => DisabledForeColor = Consts.CONTROL_FORE_COLOR_WHEN_DISABLED;

        public void ResetErrorBackColor() => ErrorBackColor = Consts.CONTROL_BACK_COLOR_WHEN_ERROR_OCCURS;

        public void ResetErrorForeColor() => ErrorForeColor = Consts.CONTROL_FORE_COLOR_WHEN_ERROR_OCCURS;

        public void ResetNormalBackColor() => NormalBackColor = Consts.CONTROL_BACK_COLOR;

        public void ResetNormalForeColor() => NormalForeColor = Consts.CONTROL_FORE_COLOR;

        public bool ShouldSerializeDisabledBackColor() => DisabledBackColor != Consts.CONTROL_BACK_COLOR_WHEN_DISABLED;

        public bool ShouldSerializeDisabledForeColor() => DisabledForeColor != Consts.CONTROL_FORE_COLOR_WHEN_DISABLED;

        public bool ShouldSerializeErrorBackColor() => ErrorBackColor != Consts.CONTROL_BACK_COLOR_WHEN_ERROR_OCCURS;

        public bool ShouldSerializeErrorForeColor() => ErrorForeColor != Consts.CONTROL_FORE_COLOR_WHEN_ERROR_OCCURS;

        public bool ShouldSerializeNormalBackColor() => NormalBackColor != Consts.CONTROL_BACK_COLOR;

        public bool ShouldSerializeNormalForeColor() => NormalForeColor != Consts.CONTROL_FORE_COLOR;

        #endregion Reset/serialize properties

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the localized resources under the Locales.TB_DATE_NAME key, with layout
        /// suspended while the properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextBoxWithRules));
            this.SuspendLayout();

            resources.ApplyResources(this, Locales.TB_DATE_NAME);
            this.ResumeLayout(false);
        }
    }
}
