using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace talribex.T_controls
{
    /// <summary>Implementa un pulsante bistabile</summary>
    [DefaultEvent("OnOffChangedEvenNotEnabled")]
    public class T_OnOffSwitch : CustomButton, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// The checked state, read by refreshUI and toggled by a click.
        /// </summary>
        private bool _forVal;
        private bool _enabled = true;
        private string _Message_Checked = SolvoBex.PackageContext.FreeDatabase(3819);
        private string _Message_Unchecked = SolvoBex.PackageContext.FreeDatabase(3837);
        private string _DisabledMessage = SolvoBex.PackageContext.FreeDatabase(3834);
        private Color _CheckedBackColor;
        private Color _CheckedForeColor;
        private Color _DisabledBackColor;
        private Color _DisabledForeColor;
        private Color _UncheckedBackColor;
        private Color _UncheckedForeColor;
        private Boolean _DontChangeColorWhenUnchecked = false;
        private Boolean _DontUseOnOffText = false;
        private String _disabledShowMessageBox;
        private System.ComponentModel.IContainer components;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Colours and the disabled text are set before Checked, so the refreshUI inside Checked
        /// uses them. InitializeComponent then applies resources and forces a white ForeColor. The
        /// final refreshUI applies the state colours again.
        /// </summary>
        public T_OnOffSwitch()
        {
            DisabledMessage = string.Empty;
            UncheckedBackColor = Consts.BUTTON_BACK_COLOR_WHEN_DISABLED;
            UncheckedForeColor = Consts.BUTTON_FORE_COLOR;
            CheckedBackColor = Consts.BUTTON_BACK_COLOR;
            CheckedForeColor = Consts.BUTTON_FORE_COLOR;
            DisabledBackColor = Consts.BUTTON_BACK_COLOR_WHEN_DISABLED;
            DisabledForeColor = Consts.BUTTON_FORE_COLOR_WHEN_DISABLED;
            Enabled = true;
            // This raises change events, but nothing can be subscribed during construction.
            Checked = true;
            InitializeComponent();
            refreshUI();
        }

        #endregion Constructors

        #region Delegates and Events

        // EVENTI LANCIATI DA CLASSE

        /// <summary>Viene lanciato quando cambia lo stato on off anche quando il compoenente è disabilitato</summary>
        [Category("Action"), Description("Viene lanciato quando cambia lo stato on off anche quando il compoenente è disabilitato")]
        public event OnOffChangedEventHandler OnOffChangedEvenNotEnabled;
        /// <summary>Viene lanciato quando cambia lo stato on off solo con componente attivo</summary>
        [Category("Action"), Description("Viene lanciato quando cambia lo stato on off solo con componente attivo")]
        public event OnOffChangedEventHandler OnOffChangedOnlyWhenEnabled;

        public event EventHandler EnabledChanged;
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Delegates and Events

        #region Properties

        /// <summary>Se impostato l'interruttore si comporta come un pulsante, non cambia colore (è solo un effetto grafico)</summary>
        [Description("Se impostato l'interruttore si comporta come un pulsante, non cambia colore (è solo un effetto grafico)")]
        public Boolean DontChangeColorWhenUnchecked
        {
            get { return _DontChangeColorWhenUnchecked; }
            set { _DontChangeColorWhenUnchecked = value; }
        }

        /// <summary>Se impostato il testo sul pulsante non cambia al variare dello stato di attivazione</summary>
        [Description("Se impostato il testo sul pulsante non cambia al variare dello stato di attivazione")]
        public Boolean DontUseOnOffText
        {
            get { return _DontUseOnOffText; }
            set { _DontUseOnOffText = value; }
        }

        /// <summary>Messaggio che appare quando viene cliccato l'elemento selezionato (se vuoto o null non appare)</summary>
        [Localizable(true)]
        [Description("Messaggio che appare quando viene cliccato l'elemento selezionato (se vuoto o null non appare)")]
        public String DisabledShowMessageBox
        {
            get { return _disabledShowMessageBox; }
            set { _disabledShowMessageBox = value; }
        }

        /// <summary>
        /// se il pulsante è selezionato
        /// Cambia il colore del testo e del pulsante e il valore di on_of
        /// In base al valore dentro il messaggio.
        /// Chiama l'evento <see cref="OnOffChangedEvenNotEnabled"/>
        /// </summary>
        public Boolean Checked
        {
            get { return _forVal; }
            set
            {
               
                // Raises the event on every assignment, even of the same value, and whether or not
                // the control is enabled.
                _forVal = value;
                if (OnOffChangedEvenNotEnabled != null)
                {
                    var ev_args = new OnOffChangedEventArgs(_forVal);
                    OnOffChangedEvenNotEnabled(this, ev_args);
                }
                refreshUI();
                OnPropertyChanged(new PropertyChangedEventArgs(SolvoBex.PackageContext.FreeDatabase(3804)));
            }
        }

        /// <summary>
        /// Abilita il pulsante
        /// Cambiando la visualizzazione e gli ForeColor e BackColor come impostati dai parametri DisabledForeColor,DisabledBackColor,UncheckedBackColor,CheckedBackColor
        /// se  DontChangeColorWhenUnchecked è false altriemnti il colore indipendentemente dallo stato di _checked  (vedere anche proprietà )
        /// Imposta il testo secondo il parametro Message_Checked
        /// Il testo viene modificato se DontUseOnOffText è impostato  a false
        /// </summary>
        public Boolean Enabled
        {
            get { return _enabled; }
            set
            {
                // Raised after the value is stored, so a handler reading Enabled sees the new
                // value.
                _enabled = value;
                if (EnabledChanged != null)
                {
                    EnabledChanged(this, new System.EventArgs());
                }
                refreshUI();
            }
        }

        /// <summary> Colore di sfondo in stato checked (impostato)</summary>
        [Category("Colors")]
        public Color CheckedBackColor
        {
            get { return _CheckedBackColor; }
            set
            {
                _CheckedBackColor = value;
                refreshUI();
            }
        }

        /// <summary> Colore testo quando impostato</summary>
        [Category("Colors")]
        public Color CheckedForeColor
        {
            get { return _CheckedForeColor; }
            set
            {
                _CheckedForeColor = value;
                refreshUI();
            }
        }

        /// <summary>Colore di sfondo in stato disabilitato</summary>
        [Category("Colors")]
        public Color DisabledBackColor
        {
            get { return _DisabledBackColor; }
            set
            {
                _DisabledBackColor = value;
                refreshUI();
            }
        }

        /// <summary>
        /// Colore testo in stato disabilitato
        /// </summary>
        [Category("Colors")]
        public Color DisabledForeColor
        {
            get { return _DisabledForeColor; }
            set
            {
                _DisabledForeColor = value;
                refreshUI();
            }
        }

        /// <summary>
        /// Colore sfondo in stato non impostato
        /// </summary>
        [Category("Colors")]
        public Color UncheckedBackColor
        {
            get { return _UncheckedBackColor; }
            set
            {
                _UncheckedBackColor = value;
                refreshUI();
            }
        }

        /// <summary>
        /// Colore testo in stato non impostato
        /// </summary>
        [Category("Colors")]
        public Color UncheckedForeColor
        {
            get { return _UncheckedForeColor; }
            set
            {
                _UncheckedForeColor = value;
                refreshUI();
            }
        }

        // PARAMETRI DI VISUALIZZAZIONE

        /// <summary>
        /// Messaggio che appare quando viene disabilitato se DontUseOnOffText è falso.
        /// </summary>
        [Localizable(true), Description("Messaggio che appare quando viene disabilitato")]
        public String DisabledMessage
        {
            get { return _DisabledMessage; }
            set
            {
                _DisabledMessage = value;
                // Sets the text directly. If the control is enabled, refreshUI then replaces it
                // with the checked or unchecked text.
                if (!DontUseOnOffText) Text = value;
                refreshUI();
            }
        }

        /// <summary>
        /// Messaggio che appare quando viene messo a true se DontUseOnOffText è falso.
        /// </summary>
        [Description("Messaggio che appare quando viene selezionato"), Localizable(true)]
        public String Message_Checked
        {
            get { return _Message_Checked; }
            set
            {
                _Message_Checked = value;
                refreshUI();
            }
        }

        /// <summary>
        /// Messaggio che appare quando viene messo a false se DontUseOnOffText è falso.
        /// </summary>
        [Description("Messaggio che appare quando viene deselezionato"), Localizable(true)]
        public String Message_Unchecked
        {
            get { return _Message_Unchecked; }
            set
            {
                _Message_Unchecked = value;
                refreshUI();
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>Evento lanciato quando viene cliccato il pulsante</summary>
        protected override void OnClick(EventArgs e)
        {
            CodeOnClick(e);
        }

      /// <summary>
      /// esegue il codice dell'on click
      /// </summary>
      /// <param name="e"></param>
        private void CodeOnClick(EventArgs e)
        {
            if (_enabled)
            {
                // Toggles first. Checked raises OnOffChangedEvenNotEnabled and refreshes. Then
                // OnOffChangedOnlyWhenEnabled carries the new value, and the base Click follows.
                this.Checked = !_forVal;
                OnOffChangedOnlyWhenEnabled?.Invoke(this,new OnOffChangedEventArgs(_forVal));
                base.OnClick(e);
            }
            else
            {
                // When disabled, nothing toggles and Click is not raised. The message box appears
                // only for a non-empty text.
                if (!string.IsNullOrEmpty(DisabledShowMessageBox))
                    T_messageBox.Show(DisabledShowMessageBox);
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            // With DontUseDoubleClick set, a double click counts as another click, so a fast
            // double click toggles twice.
            if (DontUseDoubleClick)
            {
                CodeOnClick(e);
            }
            else
            {
                if (Enabled)
                {
                    base.OnDoubleClick(e);
                }
                
            }
           
        }

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged == null) return;
            PropertyChanged(this, e);
        }

        /// <summary>aggiorna l'interfaccia
        /// e viene chiamato ogni volta che una delle proprieta viene modificata
        /// </summary>
        private void refreshUI()
        {
            // When disabled, the disabled colours always apply and DontChangeColorWhenUnchecked is
            // ignored.
            if (_enabled)
            {
                if (!DontUseOnOffText) Text = _forVal ? _Message_Checked : _Message_Unchecked;
                // When this is set, BackColor and ForeColor are left as they are in both states.
                if (!DontChangeColorWhenUnchecked)
                {
                    BackColor = _forVal ? _CheckedBackColor : _UncheckedBackColor;
                    ForeColor = _forVal ? _CheckedForeColor : _UncheckedForeColor;
                }
            }
            else
            {
                if (!DontUseOnOffText) Text = _DisabledMessage;
                BackColor = _DisabledBackColor;
                ForeColor = _DisabledForeColor;
            }
        }

        /// <summary>Resetta il colore _CheckedBackColor predefinito</summary>
        public void ResetCheckedBackColor()
        {
            // These Reset methods write the field without refreshUI, so the display changes only
            // on the next refresh.
            _CheckedBackColor = Consts.BUTTON_BACK_COLOR;
        }

        /// <summary>Resetta il colore _CheckedForeColor predefinito</summary>
        public void ResetCheckedForeColor()
        {
            _CheckedForeColor = Consts.BUTTON_FORE_COLOR;
        }

        /// <summary>Resetta il colore _DisabledBackColor predefinito</summary>
        public void ResetDisabledBackColor()
        {
            _DisabledBackColor = Consts.BUTTON_BACK_COLOR_WHEN_DISABLED;
        }

        /// <summary>Resetta il colore _DisabledForeColor predefinito</summary>
        public void ResetDisabledForeColor()
        {
            _DisabledForeColor = Consts.BUTTON_FORE_COLOR_WHEN_DISABLED;
        }

        /// <summary>Resetta il colore _UncheckedBackColor predefinito</summary>
        public void ResetUncheckedBackColor()
        {
            // The unchecked background shares its default with the disabled background.
            _UncheckedBackColor = Consts.BUTTON_BACK_COLOR_WHEN_DISABLED;
        }

        /// <summary>Resetta il colore _UncheckedForeColor predefinito</summary>
        public void ResetUncheckedForeColor()
        {
            _UncheckedForeColor = Consts.BUTTON_FORE_COLOR;
        }

        /// <summary>Indica se si deve serializzare _CheckedBackColor in designtime</summary>
        /// <returns>True serializzazione necessaria</returns>
        public Boolean ShouldSerializeCheckedBackColor()
        {
            return _CheckedBackColor != Consts.BUTTON_BACK_COLOR;
        }

        /// <summary>Indica se si deve serializzare _CheckedForeColor in designtime</summary>
        /// <returns>True serializzazione necessaria</returns>
        public Boolean ShouldSerializeCheckedForeColor()
        {
            return _CheckedForeColor != Consts.BUTTON_FORE_COLOR;
        }

        /// <summary>Indica se si deve serializzare _DisabledBackColor in designtime</summary>
        /// <returns>True serializzazione necessaria</returns>
        public Boolean ShouldSerializeDisabledBackColor()
        {
            return _DisabledBackColor != Consts.BUTTON_BACK_COLOR_WHEN_DISABLED;
        }

        /// <summary>Indica se si deve serializzare _DisabledForeColor in designtime</summary>
        /// <returns>True serializzazione necessaria</returns>
        public Boolean ShouldSerializeDisabledForeColor()
        {
            return _DisabledForeColor != Consts.BUTTON_FORE_COLOR_WHEN_DISABLED;
        }

        /// <summary>Indica se si deve serializzare _UncheckedBackColor in designtime</summary>
        /// <returns>True serializzazione necessaria</returns>
        public Boolean ShouldSerializeUncheckedBackColor()
        {
            return _UncheckedBackColor != Consts.BUTTON_BACK_COLOR_WHEN_DISABLED;
        }

        /// <summary>Indica se si deve serializzare _UncheckedForeColor in designtime</summary>
        /// <returns>True serializzazione necessaria</returns>
        public Boolean ShouldSerializeUncheckedForeColor()
        {
            return _UncheckedForeColor != Consts.BUTTON_FORE_COLOR;
        }

        /// <summary>
        /// dispose del component
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // Only the designer container is disposed here. The base class releases the
                    // rest.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(T_OnOffSwitch));
            this.SuspendLayout();

            this.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this, SolvoBex.PackageContext.FreeDatabase(2540));

            this.ForeColor = System.Drawing.Color.White;

            this.ResumeLayout(false);
        }

        #endregion Methods

        #region Classes

        /// <summary>
        /// Carries the checked value after the change into both OnOffChanged events.
        /// </summary>
        public class OnOffChangedEventArgs : EventArgs
        {
            private bool _ActualValue;

            /// <summary>
            /// Inizializzo l'oggetto
            /// </summary>
            /// <param name="newValue"> nuovo valore  </param>
            public OnOffChangedEventArgs(bool newValue)
            {
                ActualValue = newValue;
            }

            /// <summary>
            /// Proprietà per ottenere e impostare lo stato
            /// </summary>
            public bool ActualValue { get => _ActualValue; set => _ActualValue = value; }
        }

        #endregion Classes
    }
}
