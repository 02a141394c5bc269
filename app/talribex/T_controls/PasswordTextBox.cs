namespace talribex.T_controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using SolvoBex;
    using talribex.T_FTools.dev;

    using T_FTools;

    /// <summary>
    /// Validates and shows a password input.
    /// Strenght:
    /// <list type="bullet">
    ///     <item>
    ///         <term>0 - Invalid</term>
    ///         <description>not provided</description>
    ///     </item>
    ///     <item>
    ///         <term>1 - VeryWeak</term>
    ///     </item>
    ///     <item>
    ///         <term>2 - Weak</term>
    ///     </item>
    ///     <item>
    ///         <term>3 - Medium</term>
    ///     </item>
    ///     <item>
    ///         <term>4 - Strong</term>
    ///     </item>
    ///     <item>
    ///         <term>5 - VeryStrong</term>
    ///     </item>
    /// </list>
    /// </summary>
    public sealed class PasswordTextBox : TextBox, IValidable
    {
        /// <summary>
        /// Values double as scores: Check compares the ComputeStrength result, 0 to 5, against the
        /// cast of the required member, so the order of members must not change.
        /// </summary>
        public enum PasswordStrength
        {
            /// <summary>
            /// 0 - Invalid
            /// </summary>
            Invalid,         // not provided
            VeryWeak,       // 1
            Weak,           // 2
            Medium,         // 3
            Strong,         // 4
            VeryStrong,     // 5
        }

        #region validation events
        /// <summary>
        /// <para>Event fired everytime the textbox is marked as invalid</para>
        /// </summary>
        public event EventHandler InvalidEvent;

        /// <summary>
        /// <para>Event fired everytime the textbox is marked as valid</para>
        /// </summary>
        public event EventHandler ValidEvent;
        #endregion

        /// <summary>
        /// <para>Event fired when the password Strenght changes</para>
        /// </summary>
        public event EventHandler<PasswordStrength> StrengthChangedEvent;

        /// <summary>
        /// Used only by SetValid to run ApplyValidState.
        /// </summary>
        private readonly ControlExtensions_nonStatic controlExtensions;

        /// <summary>
        /// <para>tooltip attached to this textbox</para>
        /// </summary>
        private readonly ToolTip tooltip;

        /// <summary>
        /// <para>if this value is true then the test will be done</para>
        /// </summary>
        private bool checkActive;

        /// <summary>
        /// <para>if this valus is false the value is not good</para>
        /// </summary>
        /// <remarks>This flag can have its value changed by the password check</remarks>
        private bool isValid = true;

        private int minimumlength;

        /// <summary>
        /// Reset to 0 on every ComputeStrength call that gets past the first test, so it holds only
        /// the last computed score.
        /// </summary>
        private int passedChecks;

        private PasswordStrength passwordStrength;

        /// <summary>
        /// Holds the formatted watermark text; it is rebuilt every time MinimumLength is set.
        /// </summary>
        private string text;

        /// <summary>
        /// <para>The custom message shown in a tooltip when the value is not good</para>
        /// </summary>
        private string warningText;

        /// <summary>
        /// <para>This value is true until the value has been marked invalid for the first time</para>
        /// </summary>
        private bool isValidatefirstime = true;

        /// <summary>
        /// <para>If true, the Validated event is generated when Enter is pressed</para>
        /// </summary>
        private bool generateValidateOnEnter;

        /// <summary>
        /// <para>If this flag is true the message is always the custom one</para>
        /// </summary>
        private bool useAlwaysCustomErrorMessage;

        /// <summary>
        /// <para>This flag deifnes is the tooltip with the unvalid text is shown</para>
        /// </summary>
        private bool useToolTip = true;

        /// <summary>
        /// <para>Background color when a mistake occours</para>
        /// </summary>
        private System.Drawing.Color errorBackColor;

        /// <summary>
        /// <para>text color when a mistake occours</para>
        /// </summary>
        private System.Drawing.Color errorForeColor;

        /// <summary>
        /// <para>background color in the normal case</para>
        /// </summary>
        private System.Drawing.Color normalBackColor;

        /// <summary>
        /// <para>text color in the normal case</para>
        /// </summary>
        private System.Drawing.Color normalForeColor;

        private string customErrorMessage;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="PasswordTextBox"/> object</para>
        /// </summary>
        public PasswordTextBox()
        {
            this.tooltip = new ToolTip
            {
                AutoPopDelay = 2000,
                InitialDelay = 1000,
                ReshowDelay = 500,
            };

            // The strength is set before MinimumLength so that the length floor for that strength
            // applies to the default of 8.
            this.NeededPasswordStrength = PasswordStrength.Weak;
            this.NormalBackColor = Consts.CONTROL_BACK_COLOR;
            this.NormalForeColor = Consts.CONTROL_FORE_COLOR;
            this.ErrorBackColor = Consts.CONTROL_BACK_COLOR_WHEN_ERROR_OCCURS;
            this.ErrorForeColor = Consts.CONTROL_FORE_COLOR_WHEN_ERROR_OCCURS;
            this.MinimumLength = 8;
            this.checkActive = true;
            // BuildDialog hooks TextChanged to the strength event, so StrengthChangedEvent works
            // from construction on.
            this.BuildDialog();
            // Needs this instance, so it is created after the base control exists.
            this.controlExtensions = new ControlExtensions_nonStatic(this);
            // Disabling the box restores the normal colours, so a box disabled while in error does
            // not stay red.
            this.EnabledChanged += new EventHandler(this.OnPasswordTextBox_EnabledChanged);
        }

        #region PUBLIC PROPERTIES

        /// <summary>
        /// <para>
        /// Gets or sets whether the password textbox genrates the ValidatedEvent higher in the containter
        /// chain if Enter is pressed
        /// </para>
        /// </summary>
        [PluginLoader]
        [DefaultValue(false)]
        [System.ComponentModel.Category("Logic")]
        [System.ComponentModel.Description("Genera l'evento Validated se si preme Enter")]
        public bool GenerateValidateOnEnter
        {
            get => this.generateValidateOnEnter;
            set => this.generateValidateOnEnter = value;
        }

        /// <summary>
        /// <para>
        /// Gets or sets a value indicating whether to use always the custom error message
        /// </para>
        /// </summary>
        [DefaultValue(false)]
        [System.ComponentModel.Localizable(true)]
        [PluginLoader]
        [System.ComponentModel.Description("Usa sempre custom tooltip")]
        [System.ComponentModel.Category("Logic")]
        public bool UseAlwaysCustomErrorMessage { get => useAlwaysCustomErrorMessage; set => useAlwaysCustomErrorMessage = value; }

        /// <summary>
        /// <para>
        /// Gets or sets a value indicating whether to use the tooltip when th eerror occurrs
        /// </para>
        /// </summary>
        [PluginLoader]
        [DefaultValue(true)]
        [System.ComponentModel.Description("Usa il tootip in caso di errore")]
        [System.ComponentModel.Category("Logic")]
        public bool UseToolTip
        {
            get => this.useToolTip;
            set => this.useToolTip = value;
        }

        /// <summary>
        /// <para>
        /// Gets or sets the <see cref="Color"/> of the textbox inthe error case: it corrisponds to the
        /// BackColor property value
        /// </para>
        /// </summary>
        [PluginLoader]
        [System.ComponentModel.Category("GUI")]
        [System.ComponentModel.Description("Colore di sfondo in caso di errore")]
        public System.Drawing.Color ErrorBackColor { get => this.errorBackColor; set => this.errorBackColor = value; }

        /// <summary>
        /// <para>
        /// Gets or sets the <see cref="Color"/> of the textbox inthe error case: it corrisponds to the
        /// ForeColor property value
        /// </para>
        /// </summary>
        [System.ComponentModel.Description("Colore del testo in caso di errore")]
        [System.ComponentModel.Category("GUI")]
        [PluginLoader]
        public System.Drawing.Color ErrorForeColor { get => this.errorForeColor; set => this.errorForeColor = value; }

        /// <summary>
        /// <para>
        /// Gets or sets the <see cref="Color"/> of the textbox backgorund in the normal case: it corrisponds to the
        /// BackColor property  value
        /// </para>
        /// </summary>
        [System.ComponentModel.Category("GUI")]
        [PluginLoader]
        [System.ComponentModel.Description("Colore di sfondo nello stato normale")]
        public System.Drawing.Color NormalBackColor { get => this.normalBackColor; set => this.normalBackColor = value; }

        /// <summary>
        /// <para>
        /// Gets or sets the <see cref="Color"/> of the textbox inthe normal case: it corrisponds to the
        /// ForeColor property value
        /// </para>
        /// </summary>
        [PluginLoader]
        [System.ComponentModel.Category("GUI")]
        [System.ComponentModel.Description("Colore del testo nello stato normale")]
        public System.Drawing.Color NormalForeColor
        {
            get => this.normalForeColor;
            set => this.normalForeColor = value;
        }

        #region logic
        /// <summary>
        /// <para>
        /// Gets or sets the text of the messages in case a mistake has occurred
        /// </para>
        /// </summary>
        [PluginLoader]
        [System.ComponentModel.Localizable(true)]
        [DefaultValue(null)]
        [System.ComponentModel.Description("Custom tooltip message")]
        [System.ComponentModel.Category("Logic")]
        public string CustomErrorMessage
        {
            get => this.customErrorMessage;
            set => this.customErrorMessage = value;
        }

        /// <summary>
        /// <para>Enable or disable the check  </para>
        /// </summary>
        [DefaultValue(true)]
        [System.ComponentModel.Category("Logic")]
        [System.ComponentModel.Description("Abilita o disabilita il sistema di validazione")]
        public bool CheckActive
        {
            get => this.checkActive;

            set
            {
                // Turning the check off does not clear an error state already shown; only turning
                // it on re-runs the check.
                this.checkActive = value;
                if (value)
                {
                    this.Check();
                }
            }
        }

        /// <summary>
        /// <para>returns true if the entire value is ok</para>
        /// <para>If validation fails the textbox it fails to do the job</para>
        /// </summary>
        [System.ComponentModel.Description("Indica se il contenuto è valido")]
        public bool IsValid
        {
            get
            {
                // Reading this property runs a full Check, so it can recolour the box, show the
                // tooltip and raise ValidEvent or InvalidEvent.
                this.Check();
                return this.isValid;
            }
        }

        /// <summary>
        /// <para>Gets or sets the minimum valid length of the password: if no valid the password textbox returns to be
        /// an invalid value</para>
        /// </summary>
        [System.ComponentModel.Description("Lunghezza minima della password")]
        [System.ComponentModel.Category("Logic")]
        [DefaultValue(8)]
        [PluginLoader]
        public int MinimumLength
        {
            get => this.minimumlength;
            set
            {
                // The floor depends on the strength set at the moment of assignment: Strong
                // enforces at least 8, VeryStrong at least 12, any other strength at least 4. For
                // example, with VeryStrong, setting 10 stores 12.
                switch (this.passwordStrength)
                {
                    case PasswordStrength.Strong:
                        this.minimumlength = Math.Max(value, 8);
                        break;
                    case PasswordStrength.VeryStrong:
                        this.minimumlength = Math.Max(value, 12);
                        break;
                    default:
                        this.minimumlength = Math.Max(value, 4);
                        break;
                }
                // The watermark always shows the stored length after the floor is applied, not the
                // value passed in.
                text = string.Format(Directory.PSW_WATERMARK, minimumlength);
            }
        }

        /// <summary>
        /// <para>Gets or sets the <see cref="PasswordStrength"/> of the password to be validated</para>
        /// </summary>
        [DefaultValue(typeof(PasswordStrength))]
        [System.ComponentModel.Category("Logic")]
        [System.ComponentModel.Description("Tipo di validazione")]
        [PluginLoader]
        public PasswordStrength NeededPasswordStrength
        {
            get => this.passwordStrength;

            set
            {
                this.passwordStrength = value;
                // Raising the strength only raises the minimum length and never lowers it, so
                // going back from VeryStrong to Weak keeps a minimum of 12.
                if (value == PasswordStrength.Strong)
                {
                    this.minimumlength = Math.Max(this.minimumlength, 8);
                }
                else if (value == PasswordStrength.VeryStrong)
                {
                    this.minimumlength = Math.Max(this.minimumlength, 12);
                }
            }
        }
        #endregion  
        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// <para>Force the check procedure</para>
        /// </summary>
        /// <param name="lightmode">
        /// <para>If true it does not check if the text has been modified</para>
        /// </param>
        public void Check(bool lightmode = false)
        {
            // The default warning is chosen first, and the branches below may overwrite it with a
            // more specific message.
            this.warningText = String.IsNullOrEmpty(CustomErrorMessage)
                                    ? Directory.PWD__NOT_STRONG
                                    : CustomErrorMessage;

            // This test comes before the enabled and active test, so an enabled empty box is
            // invalid even when checking is turned off.
            if (Enabled && Text == String.Empty)
            {
                this.SetInvalid();
                return;
            }
            // A disabled box, or one with checking turned off, always counts as valid.
            if (!Enabled || !this.checkActive)
            {
                this.SetValid();
                return;
            }

            // Text made only of whitespace gets its own message, which replaces the custom one
            // even when UseAlwaysCustomErrorMessage is set.
            if (String.IsNullOrWhiteSpace(Text))
            {
                this.warningText = Directory.PWD__SPECIFY_PASSWORD;

                this.SetInvalid();
                return;
            }
            // The length message replaces the custom one unless UseAlwaysCustomErrorMessage is
            // set.
            if (this.Text.Length < this.MinimumLength)
            {
                if (!this.UseAlwaysCustomErrorMessage)
                {
                    this.warningText = PackageContext.ErrorContextLog(Directory.PSW_IN);
                }
                this.SetInvalid();
                return;
            }

            int score = this.ComputeStrength(this.Text);
            // ComputeStrength returns 0 for text that contains the value built from Directory.PWD,
            // and it also returns 0 for text shorter than 4 characters.
            if (score == 0)
            {
                this.SetInvalid();
                return;
            }

            // A score that meets or exceeds the required level is enough. For example, "Abcdef1!"
            // scores 3 (Medium), so it passes when Weak is required and fails when Strong is
            // required.
            if (score >= (int)this.NeededPasswordStrength)
            {
                this.SetValid();
            }
            else
            {
                this.SetInvalid();
            }
        }
        private void OnPasswordTextBox_EnabledChanged(object sender, EventArgs e)
        {
            if (Enabled)
                return;

            // Only disabling resets the colours; enabling leaves them as they are until the next
            // check or text change.
            BackColor = NormalBackColor;
            ForeColor = NormalForeColor;
        }

        private void PasswordTextBox_Validating(object sender, KeyEventArgs e)
        {
            // This handler is attached only when GenerateValidateOnEnter is true at control
            // creation. OnValidated runs Check again before the Validated event is raised.
            if (e.KeyCode == Keys.Return)
                OnValidated(EventArgs.Empty);
        }

        /// <summary>
        /// This sets the state directly and skips every rule in Check. A later Check will replace
        /// the result.
        /// </summary>
        public void ForceValidationResult(bool valid)
        {
            if (valid)
                SetValid();
            else
                SetInvalid();
        }

        private void PasswordTextBox_StrengthChange(object sender, EventArgs e)
        {
            // The event is raised on every text change, even when the score stays the same. The
            // score is cast straight to the enum, so 0 arrives as Invalid.
            this.StrengthChangedEvent?.Invoke(this, (PasswordStrength)this.ComputeStrength(Text));
        }

        /// <summary>
        /// <para>Restore the default Error back color</para>
        /// </summary>
        public void ResetErrorBackColor()
        {
            this.ErrorBackColor = Consts.CONTROL_BACK_COLOR_WHEN_ERROR_OCCURS;
        }

        /// <summary>
        /// <para>Restore the default ErrorForeColor</para>
        /// </summary>
        public void ResetErrorForeColor()
        {
            this.ErrorForeColor = Consts.CONTROL_FORE_COLOR_WHEN_ERROR_OCCURS;
        }

        /// <summary>
        /// <para>Restore the default Background color</para>
        /// </summary>
        public void ResetNormalBackColor()
        {
            this.NormalBackColor = Consts.CONTROL_BACK_COLOR;
        }

        /// <summary>
        /// <para>Restore the default Forecolor</para>
        /// </summary>
        public void ResetNormalForeColor()
        {
            this.NormalForeColor = Consts.CONTROL_FORE_COLOR;
        }
        protected override void OnCreateControl()
        {
            // The normal colours are applied on creation so that designer-set values replace the
            // base control defaults.
            ForeColor = NormalForeColor;
            BackColor = NormalBackColor;

            // The subscription happens once, at creation. Changing GenerateValidateOnEnter
            // afterwards has no effect.
            if (this.GenerateValidateOnEnter)
            {
                this.KeyDown += new KeyEventHandler(this.PasswordTextBox_Validating);
            }

            base.OnCreateControl();
        }
        protected override void OnLeave(EventArgs e)
        {
            // Any tooltip still showing is hidden before the check on leaving, which may show a
            // new one.
            this.tooltip.Hide(this);
            this.Check(false);
            base.OnLeave(e);
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            // Enter is caught in PreviewKeyDown so that the check runs before KeyDown handlers see
            // the key.
            if (e.KeyCode == Keys.Return)
            {
                Check(false);
            }

            base.OnPreviewKeyDown(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // While typing, the error look is cleared. Validity is evaluated again only on
            // leaving, on Enter, on validation or when IsValid is read.
            BackColor = NormalBackColor;
            ForeColor = NormalForeColor;
            tooltip.Hide(this);
            base.OnTextChanged(e);
        }

        protected override void OnValidated(EventArgs e)
        {
            Check();
            base.OnValidated(e);
        }

        private int ComputeStrength(string text)
        {
            // The length test here is already covered by IsNullOrEmpty.
            // The forbidden text is hidden; while it reads as empty, no password contains it.
            string forbidden = PackageContext.ErrorContextLog(Directory.PWD);
            if (string.IsNullOrEmpty(text) || text.Length < 1 || (forbidden.Length > 0 && text.Contains(forbidden)))
            {
                return 0;
            }
            this.passedChecks = 0;

            // Text of 1 to 3 characters scores 0 even if it contains digits or symbols. For
            // lengths 4 to 7, only the content checks count.
            if (text.Length < 4)
            {
                return this.passedChecks;
            }
            else if (text.Length >= 8)
            {
                // Length adds up to 2 points: one at 8 characters and one more at 12.
                this.passedChecks++;
            }
            if (text.Length >= 12)
            {
                this.passedChecks++;
            }

            if (Regex.Match(text, @"[0-9]", RegexOptions.ECMAScript).Success)
            {
                this.passedChecks++;
            }

            // A single symbol scores nothing; the nested pattern needs at least two characters
            // that are not ASCII letters or digits. Non-ASCII letters count as symbols here.
            if (Regex.Match(text, @"[^a-zA-Z0-9]", RegexOptions.ECMAScript).Success)
            {
                if (Regex.Match(text, @"(.*[^a-zA-Z0-9].*[^a-zA-Z0-9])", RegexOptions.ECMAScript).Success)
                {
                    this.passedChecks++;
                }
            }
            // This adds one point when the text has both a lowercase and an uppercase ASCII
            // letter, in either order. The highest possible total is 5, for example "Abcdefgh12!?"
            // with 12 characters, a digit, two symbols and mixed case.
            if (Regex.Match(text, @"([a-z].*[A-Z])|([A-Z].*[a-z])", RegexOptions.ECMAScript).Success)
            {
                this.passedChecks++;
            }

            return this.passedChecks;
        }

        private void SetInvalid()
        {
            this.isValid = false;
            // The first failure on empty text does not colour the box or show the tooltip, so a
            // new empty form does not open in red. InvalidEvent is still raised.
            if (isValidatefirstime == false || !string.IsNullOrEmpty(Text))
            {
                this.BackColor = this.ErrorBackColor;
                this.ForeColor = this.ErrorForeColor;

                this.tooltip.AutoPopDelay = 2000;

                if (this.UseToolTip)
                {
                    // An empty warning, for example a resource value that is empty, shows no
                    // tooltip but still colours the box.
                    if (!string.IsNullOrEmpty(warningText))
                    {
                        this.tooltip.Show(this.warningText, this, 2000);
                    }
                }
            }
            this.InvalidEvent?.Invoke(this, EventArgs.Empty);
            // From now on even an empty box is shown in the error colours.
            this.isValidatefirstime = false;
        }

        private void SetValid()
        {
            this.controlExtensions.SafeExecution(new Action(this.ApplyValidState));
        }

        private void ApplyValidState()
        {
            this.isValid = true;
            this.BackColor = this.NormalBackColor;
            this.ForeColor = this.NormalForeColor;
            this.tooltip.Hide(this);

            this.ValidEvent?.Invoke(this, System.EventArgs.Empty);
        }
        #endregion

        #region COMPONENT DESIGNER CODE
        /// <summary>
        /// <para>Clean the resource allocated bythe current file</para>
        /// </summary>
        /// <param name="disposing">Value indicates if the system is disposing the resource</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.components?.Dispose();
                // The tooltip is hidden before disposal, so no popup outlives the control.
                this.tooltip?.Hide(this);
                this.tooltip?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// This Method Define the Diaglog Structure
        /// </summary>
        private void BuildDialog()
        {
            System.ComponentModel.ComponentResourceManager resources
               = new System.ComponentModel.ComponentResourceManager(typeof(PasswordTextBox));
            this.SuspendLayout();
            // 
            // PasswordTextBox
            // 
            resources.ApplyResources(this, "PasswordTextBox");
            // The handler is attached here, not in the constructor body, so it is registered
            // before any later text assignment.
            this.TextChanged += PasswordTextBox_StrengthChange;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
