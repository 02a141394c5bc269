/*
 * A text box that deletes characters matching the InvalidSet regex as they are typed, and treats
 * empty text as invalid unless AllowEmpty is set. Each text change runs FilterInput, which routes
 * the result through OnInvalidEvent or OnValidEvent. Those two change the colours, show or hide a
 * tooltip holding MessageError, and raise InvalidEvent or ValidEvent only when the state actually
 * flips, so subscribers see each transition once. Enabled is shadowed: disabling makes the box
 * read-only and uses the disabled colours, while the base Enabled is left unchanged. The colour
 * properties pair with Reset/ShouldSerialize methods, so the designer stores only values that
 * differ from the Consts defaults.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SolvoBex.Properties;

namespace talribex.T_controls
{
    public class TextBoxRestricted : TextBox, IValidable
    {
        #region events

        /// <summary>
        /// Hides Control.EnabledChanged; the shadowing Enabled property below raises this event on
        /// every set.
        /// </summary>
        public new event EventHandler EnabledChanged;

        public event EventHandler InvalidEvent;

        public event EventHandler ValidEvent;

        #endregion events

        #region variables

        /// <summary>
        /// The single tooltip used for the error message. OnInvalidEvent shows it, and it is hidden
        /// when the box loses focus or the text becomes valid.
        /// </summary>
        private readonly ToolTip ttpDetail;

        private bool _allowEmpty;

        private bool _enabled = true;

        private Color _normalBackColor;

        private Color _normalForeColor;

        private Color _disabledBackColor;

        private Color _disabledForeColor;

        private Color _errorBackColor;

        private Color _errorForeColor;

        private string _invalidSet;

        private string _messageError;

        /// <summary>
        /// Starts true, so the first invalid result flips it and fires InvalidEvent, while
        /// OnValidEvent ignores calls as long as it stays true.
        /// </summary>
        private bool _isValid = true;

        private System.ComponentModel.IContainer components = null;

        #endregion variables

        #region Constructor

        public TextBoxRestricted()
        {
            // This is a regex character class, and FilterInput deletes every match from the text.
            // A pattern without brackets would delete whole matching substrings instead.
            InvalidSet = "[<>?*%/\\;&:]";
            NormalBackColor = Consts.CONTROL_BACK_COLOR;
            NormalForeColor = Consts.CONTROL_FORE_COLOR;
            DisabledBackColor = Consts.CONTROL_BACK_COLOR_WHEN_DISABLED;
            DisabledForeColor = Consts.CONTROL_FORE_COLOR_WHEN_DISABLED;
            ErrorBackColor = Consts.CONTROL_BACK_COLOR_WHEN_ERROR_OCCURS;
            ErrorForeColor = Consts.CONTROL_FORE_COLOR_WHEN_ERROR_OCCURS;
            // Every text change, whether typed or set in code, goes through FilterInput.
            base.TextChanged += FilterInput;
            this.Leave += OnLeave;//util per mostrare correttamente il tooltip
            // Applies the localized resources for this type under the Locales.TB_DATE_NAME key.
            InitializeComponent();

            //ToolTip
            ttpDetail = new ToolTip
            {
                AutoPopDelay = 2000,
                InitialDelay = 1000,
                ReshowDelay = 500
            };

            // Runs while IsValid is still true, so it changes nothing, raises no event and does
            // not apply the normal colours.
            OnValidEvent();
        }

        #endregion Constructor

        #region properties

        [Description("Ammette la stringa vuota come valida")]
        public bool AllowEmpty { get => _allowEmpty; set => _allowEmpty = value; }

        [Description("Indica se il contenuto è valido")]
        public bool IsValid
        {
            get { return _isValid; }

            // Only OnInvalidEvent and OnValidEvent change this value, which keeps it in step with
            // the colours and the events.
            private set { _isValid = value; }
        }

        [Description("Colore di sfondo nello stato disabilitato")]
        public Color DisabledBackColor { get => _disabledBackColor; set => _disabledBackColor = value; }

        [Description("Colore del testo nello stato disabilitato")]
        public Color DisabledForeColor { get => _disabledForeColor; set => _disabledForeColor = value; }

        [Description("Colore di sfondo in caso di errore")]
        public Color ErrorBackColor { get => _errorBackColor; set => _errorBackColor = value; }

        [Description("Colore del testo in caso di errore")]
        public Color ErrorForeColor { get => _errorForeColor; set => _errorForeColor = value; }

        [Description("Colore di sfondo nello stato normale")]
        public Color NormalBackColor { get => _normalBackColor; set => _normalBackColor = value; }

        [Description("Colore del testo nello stato normale")]
        public Color NormalForeColor { get => _normalForeColor; set => _normalForeColor = value; }

        [Description("Set di caratteri non consentiti in forma regular expression")]
        public string InvalidSet { get => _invalidSet; set => _invalidSet = value; }

        [Description("Messaggio di errore"),
        Localizable(true)]
        public String MessageError { get => _messageError; set => _messageError = value; }

        #endregion properties

        #region overrides

        /// <summary>
        /// Shadows Control.Enabled: setting false only makes the box ReadOnly and applies the
        /// disabled colours. Setting true restores the normal or error colours from the last
        /// validity without re-running any check.
        /// </summary>
        public new bool Enabled
        {
            get { return _enabled; }
            set
            {
                if (value)
                {
                    this.BackColor = (IsValid ? NormalBackColor : ErrorBackColor);
                    this.ForeColor = (IsValid ? NormalForeColor : ErrorForeColor);
                }
                else
                {
                    this.BackColor = DisabledBackColor;
                    this.ForeColor = DisabledForeColor;
                }
                this.ReadOnly = !value;
                this._enabled = value;
                // Raised on every set, even when the value does not change.
                EnabledChanged?.Invoke(this, new EventArgs());
            }
        }

        #endregion overrides

        #region functions

        /// <summary>
        /// Reports valid when the box is disabled, when its text is not empty, or when it is empty
        /// and AllowEmpty is set. In every other case it reports invalid. lightmode is not read.
        /// </summary>
        public void Check(bool lightmode = false)
        {
            if (!this._enabled || this.AllowEmpty || this.Text != string.Empty)
            {
                OnValidEvent();
                return;
            }
            OnInvalidEvent();
        }

        #endregion functions

        #region private functions

        private void OnLeave(object sender, EventArgs e)
        {
            ttpDetail.Hide(this);
        }

        private void FilterInput(object sender, EventArgs e)
        {
            // Empty text with AllowEmpty unset stops here as invalid. Empty text with AllowEmpty
            // set skips both calls and keeps the previous state.
            if (this.Text.Length == 0)
            {
                if (!AllowEmpty)
                {
                    OnInvalidEvent();
                    return;
                }
            }
            else
            {
                // Validity is decided on the text before filtering. A text made only of forbidden
                // characters first counts as valid here; once filtering empties it, the re-entered
                // pass reports it invalid if AllowEmpty is unset.
                OnValidEvent();
            }

            //sto editando, recupero dove era.
            int curpos = this.SelectionStart;
            int length = this.Text.Length;
            // When characters are removed, assigning Text raises TextChanged and re-enters this
            // method, and that second pass has nothing left to remove.
            this.Text = Regex.Replace(this.Text, this.InvalidSet, "");

            if (length != this.Text.Length)
            {
                // Moves the caret back one place for a deleted character. Example: typing '&'
                // after "ab" leaves the caret at 3, the text becomes "ab" and the caret goes to 2.
                this.SelectionStart = Math.Max(0, curpos - 1);
            }
        }

        private void OnInvalidEvent()
        {
            // This guard makes the transition fire once: repeated invalid results neither re-show
            // the tooltip nor raise InvalidEvent again. When it does fire, the tooltip appears at
            // x = Width for 5000 ms.
            if (IsValid)
            {
                IsValid = false;
                this.BackColor = ErrorBackColor;
                this.ForeColor = ErrorForeColor;

                //fare la notifica qui
                ttpDetail.Show(MessageError, this, this.Width, 0, 5000);

                //Rieseguo l'evento per richiamare la labstpOK su
                InvalidEvent?.Invoke(this, EventArgs.Empty);
            }
        }

        private void OnValidEvent()
        {
            // Mirrors OnInvalidEvent: only the invalid-to-valid change restores the colours, hides
            // the tooltip and raises ValidEvent.
            if (!IsValid)
            {
                IsValid = true;
                this.BackColor = NormalBackColor;
                this.ForeColor = NormalForeColor;
                ttpDetail.Hide(this);

                //Rieseguo l'evento per richiamare la labstpOK su
                ValidEvent?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The Reset&lt;Name&gt; and ShouldSerialize&lt;Name&gt; pairs follow the designer naming
        /// convention. The Properties window uses them to restore the Consts default and to write a
        /// colour only when it differs.
        /// </summary>
        public void ResetDisabledBackColor() =>DisabledBackColor = Consts.CONTROL_BACK_COLOR_WHEN_DISABLED;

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

        #endregion private functions

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the localized resources between SuspendLayout and ResumeLayout(false), so layout
        /// is not recalculated after each property is set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextBoxRestricted));
            this.SuspendLayout();
            resources.ApplyResources(this, Locales.TB_DATE_NAME);

            this.ResumeLayout(false);
        }
    }
}
