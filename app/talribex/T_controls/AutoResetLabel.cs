using talribex.T_FTools.dev;
using SolvoBex;
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace talribex.T_controls
{
    [PluginLoader]
    public sealed class AutoResetLabel : Label
    {
        private readonly ControlExtensions_nonStatic controlExtensions;
        private readonly Timer resetTimer;
        private string defaultText;

        /// <summary>
        /// Costruttore
        /// </summary>
        public AutoResetLabel()
        {

            resetTimer = new Timer { Interval = 3000 };
            resetTimer.Tick += new EventHandler(ResetTimer_Tick);
            // defaultText has not been set yet here, so the label starts with a null default until
            // DefaultText is assigned.
            Text = defaultText;
            controlExtensions = new ControlExtensions_nonStatic(this);

        }



        #region _____ Properties _____

       

        /// <summary>Imposta il time per il reset</summary>
        [Description("Messaggio temporizzato"), DefaultValue(3), Category("Logic")]
        public int MessageTimer
        {
            // The value is the timer interval in milliseconds; the constructor sets 3000, which
            // gives a three-second message.
            get { return this.resetTimer.Interval; }
            set { this.resetTimer.Interval = value; }
        }

        /// <summary>
        /// imposta il messaggio a default dell'etichetta
        /// </summary>
        [DefaultValue(null), Category("GUI"), Description("Testo associato a questo controllo")]
        public string DefaultText
        {
            get { return this.defaultText; }
            // Setting the default also shows it at once, replacing any timed message still on
            // screen.
            set { this.defaultText = value; Text = value; }

        }
        #endregion _____ Properties _____
        #region _____ Method _____
        /// <summary>
        /// Metodo invocato allo scadere del timer. Ripristina il valore della variablie => label
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResetTimer_Tick(Object sender, EventArgs e)
        {
            // Stopping first makes each timed message reset only once; a later ShowMessage starts
            // the timer again.
            this.resetTimer.Stop();

            try
            {
                // The restore goes through SafeExecution so the text change runs as the helper
                // arranges for this control; an InvalidOperationException raised here is ignored
                // and the label keeps the message.
                this.controlExtensions.SafeExecution(RestoreDefaultText);
            }
            catch (InvalidOperationException)
            {
            }

        }

        /// <summary>
        /// Metodo aggiornato per l'inserimento del valore a default
        /// </summary>
        /// <param name="msg">Stringa di testo</param>
        [Obsolete("User DefaultText")]
        // ReSharper disable once InconsistentNaming
        public void SetDefaultString(string msg)
        {
            DefaultText = msg;
        }

        /// <summary>
        /// Metodo per la visualizzazione del messaggio temporizzato
        /// </summary>
        /// <param name="msg">Stringa di testo</param>
        public void ShowMessage(string msg)
        {
            controlExtensions.SafeExecution(() =>
            {
                if (this.Text != msg)
                {
                    this.Text = msg;
                }
                // Stop then Start restarts the countdown, so each new message gets the full
                // interval rather than the time left from the previous one.
                resetTimer.Stop();
                resetTimer.Start();
            });
        }

        /// <summary>
        /// Mostra consolidato msg, senza resettarlo
        /// </summary>
        /// <param name="msg"></param>
        public void ShowMessageWithoutReset(string msg)
        {

            // The text is compared before the update so an unchanged message causes no redraw; the
            // timer is not touched, so an earlier timed reset can still overwrite this text.
            if (this.Text != msg)
            {
                controlExtensions.SafeExecution(() => { this.Text = msg; });
            }
        }



        protected override void Dispose(bool disposing)
        {

            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AutoResetLabel
            // 
            this.Size = new System.Drawing.Size(339, 15);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
        #region _____ Control Extensions
        private void RestoreDefaultText()
        {
            this.Text = defaultText;
        }

        #endregion

    }
}
