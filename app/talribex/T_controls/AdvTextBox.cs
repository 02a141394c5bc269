using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using talribex.T_FTools.dev;
using SolvoBex;

namespace talribex.T_controls
{
    /// <inheritdoc cref="TextBox"/>
    /// <inheritdoc cref="IValidable"/>
    /// <summary>
    /// Castom TextBox con gestione dell'errore
    /// </summary>
    public sealed class AdvTextBox : TextBox, IValidable
    {
        /// <summary>
        /// Crea il controllo con la validazione alfanumerica e i colori predefiniti
        /// </summary>
        public AdvTextBox()
        {
            errorTooltip = new ToolTip { AutoPopDelay = 2000, InitialDelay = 1000, ReshowDelay = 500 };
            // This runs while CustomErrorMessage and CustomRegularExpression are still null, so
            // the default message for this mode is used.
            ValidationMode = ContentType.SIMPLE_CHAR_AND_NUMBER;
            NormalBackColor = Consts.CONTROL_BACK_COLOR;
            NormalForeColor = Consts.CONTROL_FORE_COLOR;
            ErrorBackColor = Consts.CONTROL_BACK_COLOR_WHEN_ERROR_OCCURS;
            ErrorForeColor = Consts.CONTROL_FORE_COLOR_WHEN_ERROR_OCCURS;
            // Assigned through the field rather than the property so that no Check runs during
            // construction. The setter would validate the still-empty text and raise events.
            checkActive = true;
            InitializeComponent();
            extensionMethodsNonStatic = new ControlExtensions_nonStatic(this);
            // Only disabling is handled. Re-enabling does not re-check, so the box shows normal
            // colours until the next Check.
            EnabledChanged += OnEnabledChangedHandler;
        }

        #region property handler
        #region events

        /// <inheritdoc />
        [Category("Action")]
        [Description("Called when content is invalid")]
        public event EventHandler InvalidEvent;

        /// <inheritdoc />
        [Category("Action")]
        [Description("Called when content is valid")]
        public event EventHandler ValidEvent;

        #endregion
        #region properties

        /// <summary>
        /// Ammette la stringa vuota come valida
        /// </summary>
        /// <value>Se <see langword="true"/> la stringa vuota sarà considerata valida</value>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "CA1721:I nomi delle proprietà non devono corrispondere ai nomi dei metodi get", Justification = "Temporanea")]
        [PluginLoader]
        [DefaultValue(false)]
        [Category("Logic")]
        [Description("Ammette la stringa vuota come valida")]
        public bool AllowEmpty
        {
            get => allowEmpty;
            set => allowEmpty = value;
        }

        /// <summary>
        /// If to generate the validate event when pressing enter
        /// </summary>
        /// <value>If to <see langword="true"/> generate validation when pressing ENTER</value>
        [PluginLoader]
        [Category("Logic")]
        [Description("Genera l'evento Validated se si preme Enter")]
        [DefaultValue(false)]
        public bool GenerateValidateOnEnter
        {
            get => generateValidateOnEnter;
            set => generateValidateOnEnter = value;
        }

        /// <summary>
        /// Add a lock to produce an inverted version of the selected validation enum
        /// </summary>
        /// <value>If to <see langword="true"/> reverse the logic</value>
        [Category("Logic")]
        [Description("Rigira il significato delle regole")]
        [PluginLoader]
        [DefaultValue(false)]
        public bool Reversed
        {
            get => reversed;
            set => reversed = value;
        }

        /// <summary>
        /// If to use tooltip in case of error
        /// </summary>
        /// <value>If to <see langword="true"/> tooltips will be used</value>
        [PluginLoader]
        [Category("GUI")]
        [Description("Usa il tootip in caso di errore")]
        [DefaultValue(true)]
        public bool UseToolTip
        {
            get => useToolTip;
            set => useToolTip = value;
        }

        /// <summary>
        /// Returns or sets the BackColor property when an error occour.
        /// </summary>
        [Description("Colore di sfondo in caso di errore")]
        [PluginLoader]
        [Category("GUI")]
        public Color ErrorBackColor
        {
            get => error_back_color;
            set => error_back_color = value;
        }

        /// <summary>
        /// Returns or sets the ForeColor property when an error occour.
        /// </summary>
        [Category("GUI")]
        [PluginLoader]
        [Description("Colore del testo in caso di errore")]
        public Color ErrorForeColor
        {
            get => error_text_color;
            set => error_text_color = value;
        }

        /// <summary>
        /// Returns or sets the BackColor property when no error occour.
        /// </summary>
        [Description("Colore di sfondo nello stato normale")]
        [PluginLoader]
        [Category("GUI")]
        public Color NormalBackColor
        {
            get => normal_text_color;
            set => normal_text_color = value;
        }

        /// <summary>
        /// Returns or sets the ForeColor property when no error occour.
        /// </summary>
        [Description("Colore del testo nello stato normale")]
        [PluginLoader]
        [Category("GUI")]
        public Color NormalForeColor
        {
            get => normal_back_color;
            set => normal_back_color = value;
        }

        /// <summary>
        /// Error message
        /// </summary>
        /// <value>Message</value>
        [PluginLoader]
        [Category("GUI")]
        [DefaultValue(null)]
        [Description("Tooltip message")]
        public string CustomErrorMessage
        {
            get => customErrorMessage;
            set => customErrorMessage = value;
        }

        /// <summary>
        /// Regex expression when mode is "custom"
        /// </summary>
        /// <value>A String regex</value>
        [PluginLoader]
        [Category("Logic")]
        [DefaultValue(null)]
        [Description("Espressione regolare in caso di modalità \"custom\"")]
        public string CustomRegularExpression
        {
            get => customRegularExpression;
            set => customRegularExpression = value;
        }

        /// <summary>
        /// Flag per mettere il controllo attivo o disattivo
        /// </summary>
        /// <value>
        ///   <c>true</c> se per default il controllo verrà eseguito; in caso contrario, se <c>false</c> questa funzionalità sarà disattivata
        /// </value>
        [DefaultValue(true)]
        [Category("Logic")]
        [Description("Abilita o disabilita il sistema di validazione")]
        public bool CheckActive
        {
            get => checkActive;
            set
            {
                checkActive = value;
                // Turning checking on validates at once. Turning it off leaves the current colours
                // and tooltip as they are until the next Check.
                if (value)
                    Check();
            }
        }

        /// <summary>
        /// Returns True if the content is valid
        /// It execute the check method before return
        /// </summary>
        /// <value>True if actual content is valid</value>
        [Category("Status")]
        [Description("Indica se il contenuto è valido")]
        public bool IsValid
        {
            get
            {
                // Reading this property has side effects. It re-runs Check, which can recolour the
                // box, show the tooltip and raise ValidEvent or InvalidEvent.
                Check();
                return isValid;
            }
        }

        /// <summary>
        /// ValidationType
        /// </summary>
        /// <value>Validation enum</value>
        [PluginLoader]
        [Category("Logic")]
        [DefaultValue(ContentType.SIMPLE_CHAR_AND_NUMBER)]
        [Description("Tipo di validazione")]
        public ContentType ValidationMode
        {
            get => validationMode;
            set
            {
                validationMode = value;

                // The message is fixed here, when the mode is set. A CustomErrorMessage assigned
                // later takes effect only after ValidationMode is set again.
                errorMessage = GetDefaultErrorMessage(value);

                if (!string.IsNullOrEmpty(CustomErrorMessage))
                    errorMessage = CustomErrorMessage;

                switch (value)
                {
                    case ContentType.CUSTOM:
                        // The pattern is copied when the mode is set, so CustomRegularExpression
                        // must be set before ValidationMode. A null pattern makes Check accept any
                        // text.
                        regularExpression = CustomRegularExpression;
                        break;

                    case ContentType.EVERYTHING:
                        regularExpression = string.Empty;
                        break;

                    case ContentType.STRING_WITH_PUNCTUATION:
                        regularExpression = PackageContext.FreeDatabase(334);
                        break;

                    case ContentType.IP_ADDRESS:
                        regularExpression = PackageContext.FreeDatabase(357);
                        break;

                    case ContentType.EMAIL:
                        regularExpression = PackageContext.FreeDatabase(557);
                        break;

                    case ContentType.SIMPLE_NUMBER:
                        regularExpression = PackageContext.FreeDatabase(949);
                        break;

                    case ContentType.NUMBER_OR_MAC_ADDRESS:
                        regularExpression = PackageContext.FreeDatabase(966);
                        break;

                    case ContentType.INTEGER_AND_DECIMAL:
                        regularExpression = PackageContext.FreeDatabase(1075);
                        break;

                    case ContentType.CHARS_ONLY:
                        regularExpression = PackageContext.FreeDatabase(1106);
                        break;

                    case ContentType.USERNAME:
                        regularExpression = PackageContext.FreeDatabase(1129);
                        break;

                    case ContentType.HEX_VALUE:
                        regularExpression = PackageContext.FreeDatabase(1192);
                        break;

                    case ContentType.SIMPLE_CHAR_AND_NUMBER:
                        regularExpression = PackageContext.FreeDatabase(1231);
                        break;

                    case ContentType.URL:
                        regularExpression = PackageContext.FreeDatabase(1260);
                        break;

                    case ContentType.HTTP_S:
                        regularExpression = PackageContext.FreeDatabase(1630);
                        break;

                    case ContentType.PASSWORD_SIMPLE:
                        regularExpression = PackageContext.FreeDatabase(2044);
                        break;

                    case ContentType.PASSWORD_NORMAL:
                        regularExpression = PackageContext.FreeDatabase(2097);
                        break;

                    case ContentType.PASSWORD_STRONG:
                        regularExpression = PackageContext.FreeDatabase(2200);
                        break;

                    case ContentType.APP_CODE:
                        regularExpression = PackageContext.FreeDatabase(2426);
                        break;

                    default:
                        // Reached only by values outside the declared enum members, such as an
                        // integer cast to ContentType.
                        throw new ArgumentOutOfRangeException(PackageContext.FreeDatabase(2529), value, null);
                }
            }
        }
        #endregion
        #endregion
        #region public handler

        /// <summary>
        /// Esegue il check del contenuto, in caso di errore cambia il colore
        /// </summary>
        public void Check(bool lightMode = false)
        {
            // An enabled, empty box with AllowEmpty off is rejected before the rule when checking
            // is turned on.
            if (Enabled && checkActive)
                if (!AllowEmpty)
                    if (Text == string.Empty)
                    {
                        SetInvalid();
                        return;
                    }

            // && binds tighter than ||. A disabled box, checking turned off, or empty text with
            // AllowEmpty on all count as valid and raise ValidEvent.
            if (!Enabled || checkActive == false || AllowEmpty && Text == string.Empty)
            {
                SetValidSafe();
                return;
            }

            // An empty or null pattern accepts everything. Otherwise the text is valid when the
            // match result differs from Reversed. With Reversed off, "abc" matching gives valid.
            // With Reversed on, the same match gives invalid. Regex.IsMatch throws
            // ArgumentException for a malformed custom pattern.
            if (string.IsNullOrEmpty(regularExpression) || !Reversed == Regex.IsMatch(Text, regularExpression))
            {
                SetValidSafe();
                return;
            }

            SetInvalid();
        }

        /// <summary>
        /// Ripristina i colori dello stato normale quando il controllo viene disabilitato
        /// </summary>
        private void OnEnabledChangedHandler(object sender, EventArgs e)
        {
            // Disabling restores normal colours so a disabled box never keeps the error look.
            if (Enabled) return;
            BackColor = NormalBackColor;
            ForeColor = NormalForeColor;
        }

        /// <summary>
        /// Genera l'evento Validated alla pressione del tasto Return
        /// </summary>
        private void OnKeyDownHandler(object sender, KeyEventArgs e)
        {
            // OnValidated is overridden to run Check before the base class raises Validated, so
            // Enter both validates and fires Validated.
            if (e.KeyCode == Keys.Return) OnValidated(EventArgs.Empty);
        }

        /// <inheritdoc/>
        protected override void OnCreateControl()
        {
            // The colour properties only store values and never touch BackColor or ForeColor, so
            // the normal colours are applied here.
            ForeColor = NormalForeColor;
            BackColor = NormalBackColor;
            // GenerateValidateOnEnter is read only here, when the control is created. Changing it
            // afterwards has no effect on the KeyDown hook.
            if (GenerateValidateOnEnter) KeyDown += OnKeyDownHandler;
            base.OnCreateControl();
        }

        /// <inheritdoc />
        protected override void OnLeave(EventArgs e)
        {
            // Any old tooltip is hidden first, because Check may show a new one for the current
            // text.
            errorTooltip.Hide(this);
            Check();
            base.OnLeave(e);
        }

        /// <inheritdoc />
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            // Enter validates here. When GenerateValidateOnEnter hooked KeyDown, the same key runs
            // Check again through OnValidated, so the Valid or Invalid event can fire twice per
            // press.
            if (e.KeyCode == Keys.Return) Check();
            base.OnPreviewKeyDown(e);
        }

        /// <inheritdoc />
        protected override void OnTextChanged(EventArgs e)
        {
            // Typing clears the error look without validating. isValid keeps the last result until
            // the next Check.
            BackColor = NormalBackColor;
            ForeColor = NormalForeColor;
            errorTooltip.Hide(this);
            base.OnTextChanged(e);
        }

        /// <inheritdoc />
        protected override void OnValidated(EventArgs e)
        {
            Check();
            base.OnValidated(e);
        }

        /// <summary>
        /// EVERYTHING and NUMBER_OR_MAC_ADDRESS fall to the empty default. With an empty message
        /// SetInvalid shows no tooltip unless CustomErrorMessage is set.
        /// </summary>
        private static string GetDefaultErrorMessage(ContentType type)
        {
            switch (type)
            {
                case ContentType.CUSTOM:
                    return Directory.NOT_VALID;

                case ContentType.IP_ADDRESS:
                    return Directory.INVALID_IP;

                case ContentType.EMAIL:
                    return Directory.INVALID_EMAIL;

                case ContentType.SIMPLE_NUMBER:
                case ContentType.INTEGER_AND_DECIMAL:
                    return Directory.INVALID_NUMBER;

                case ContentType.STRING_WITH_PUNCTUATION:
                case ContentType.SIMPLE_CHAR_AND_NUMBER:
                case ContentType.CHARS_ONLY:
                    return Directory.INVALID_STRING;

                case ContentType.USERNAME:
                    return Directory.INVALID_USERNAME;

                case ContentType.PASSWORD_SIMPLE:
                case ContentType.PASSWORD_NORMAL:
                case ContentType.PASSWORD_STRONG:
                    return Directory.INVALID_PASSWORD;

                case ContentType.HEX_VALUE:
                case ContentType.APP_CODE:
                    return Directory.INVALID_CODE;

                case ContentType.URL:
                case ContentType.HTTP_S:
                    return Directory.INVALID_ADDRESS;

                default:
                    return string.Empty;
            }
        }

        private void SetInvalid()
        {
            isValid = false;

            // The first invalid result on empty text is not shown, so a new empty box does not
            // start in error colours. Example: the first Check on "" only raises InvalidEvent,
            // while a later Check on "" also recolours. firstCheck never returns to true, not even
            // after a valid result.
            if (!firstCheck || !string.IsNullOrEmpty(Text))
            {
                BackColor = ErrorBackColor;
                ForeColor = ErrorForeColor;

                errorTooltip.AutoPopDelay = 2000;
                // The tooltip stays up for 2000 ms. No tooltip appears when UseToolTip is off or
                // there is no message.
                if (UseToolTip && !string.IsNullOrEmpty(errorMessage))
                    errorTooltip.Show(errorMessage, this, 2000);
            }

            // InvalidEvent is raised on every invalid result, including the silent first one.
            InvalidEvent?.Invoke(this, EventArgs.Empty);

            firstCheck = false;
        }

        private void SetValidSafe()
        {
            extensionMethodsNonStatic.SafeExecution(SetValid);
        }

        /// <summary>
        /// Force the specified validation result.
        /// </summary>
        /// <param name="valid">If set to <c>true</c> [valid].</param>
        public void ForceValidationResult(bool valid)
        {
            // Forcing a result uses the same paths as Check, so colours, tooltip and events all
            // follow. A forced invalid result is still subject to the first-check rule.
            if (valid) SetValidSafe();
            else SetInvalid();
        }

        /// <summary>
        /// Resets the error back color and assign the value from the static class constant
        /// </summary>
        public void ResetErrorBackColor()
        {
            // The Reset<Property> naming lets the Windows Forms designer restore these colour
            // properties, which carry no DefaultValue.
            ErrorBackColor = Consts.CONTROL_BACK_COLOR_WHEN_ERROR_OCCURS;
        }

        /// <summary>
        /// Resets the error fore color and assign the value from the static class constant
        /// </summary>
        public void ResetErrorForeColor()
        {
            ErrorForeColor = Consts.CONTROL_FORE_COLOR_WHEN_ERROR_OCCURS;
        }

        /// <summary>
        /// Resets the normal back color and assign the value from the static class constant
        /// </summary>
        public void ResetNormalBackColor()
        {
            NormalBackColor = Consts.CONTROL_BACK_COLOR;
        }

        /// <summary>
        /// Resets the normal fore color and assign the value from the static class constant
        /// </summary>
        public void ResetNormalForeColor()
        {
            NormalForeColor = Consts.CONTROL_FORE_COLOR;
        }

        /// <inheritdoc />
        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                // The tooltip is hidden from this control before it is disposed.
                errorTooltip?.Hide(this);
                errorTooltip?.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
        #region implementation

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvTextBox));
            SuspendLayout();
            resources.ApplyResources(this, PackageContext.FreeDatabase(2540));
            ResumeLayout(false);
        }
        #endregion
        #region private

        /// <summary>
        /// Every valid result restores normal colours, hides the tooltip and raises ValidEvent,
        /// even when the box was already valid.
        /// </summary>
        private void SetValid()
        {
            isValid = true;
            BackColor = NormalBackColor;
            ForeColor = NormalForeColor;
            errorTooltip.Hide(this);
            ValidEvent?.Invoke(this, EventArgs.Empty);
        }
        #endregion
        #region private fields

        private readonly ControlExtensions_nonStatic extensionMethodsNonStatic;
        private readonly ToolTip errorTooltip;
        private bool checkActive;
        private bool isValid = true;
        private ContentType validationMode;
        private string regularExpression;
        private string errorMessage;
        private bool firstCheck = true;
        private bool useToolTip = true;
        private bool allowEmpty;
        private bool generateValidateOnEnter;
        private bool reversed;

        private Color error_back_color;
        private Color error_text_color;
        private Color normal_text_color;
        private Color normal_back_color;

        private string customErrorMessage;
        private string customRegularExpression;

        private System.ComponentModel.IContainer components;
        #endregion
        #region IValidable

        /// <summary>
        /// I tipi di contenuti esistenti
        /// </summary>
        public enum ContentType
        {
            /// <summary>
            /// Contenuto custom, rinvia ad un espressione regolare dallo sviluppatore
            /// </summary>
            CUSTOM,

            /// <summary>
            /// Tutto è valido
            /// </summary>
            EVERYTHING,

            /// <summary>
            /// Carattere numerici alfanumerici con estesi e punteggiatura base
            /// </summary>
            STRING_WITH_PUNCTUATION,

            /// <summary>
            /// Caratteri alfanumerici senza punteggiatura
            /// </summary>
            SIMPLE_CHAR_AND_NUMBER,

            /// <summary>
            /// Caratteri numerici
            /// </summary>
            SIMPLE_NUMBER,

            /// <summary>
            /// Caratteri numerici e MAC address
            /// </summary>
            NUMBER_OR_MAC_ADDRESS,

            /// <summary>
            /// Numeri interi e non
            /// </summary>
            INTEGER_AND_DECIMAL,

            /// <summary>
            /// Caratteri senza numeri
            /// </summary>
            CHARS_ONLY,

            /// <summary>
            /// Tipico username alfanumerico
            /// </summary>
            USERNAME,

            /// <summary>
            /// Password semplice
            /// </summary>
            PASSWORD_SIMPLE,

            /// <summary>
            /// Password formato normale
            /// </summary>
            PASSWORD_NORMAL,

            /// <summary>
            /// Password forte
            /// </summary>
            PASSWORD_STRONG,

            /// <summary>
            /// Valore esadecimale
            /// </summary>
            HEX_VALUE,

            /// <summary>
            /// Indirizzo WEB
            /// </summary>
            URL,

            /// <summary>
            /// Indirizzo WEB HTTP(S)
            /// </summary>
            HTTP_S,

            /// <summary>
            /// Indirizzo email
            /// </summary>
            EMAIL,

            /// <summary>
            /// Indirizzo IP
            /// </summary>
            IP_ADDRESS,

            /// <summary>
            /// Codice applicazione
            /// </summary>
            APP_CODE
        }
        #endregion
    }
}
