using System;
using System.ComponentModel;
using System.Windows.Forms;
using SolvoBex;
using SolvoBex.Properties;

namespace talribex.T_controls
{
    /// <summary>
    /// Classe per la gestione della password.
    /// La password potrebbe essere valida (corretta) o non valida (utile per alcuni contesti,
    /// non metterlo falso è accettabile finchè il programma non ha campi definitivi)
    /// la password potrebbe essere mostrata ma anche no, da impostazione è possibile
    /// dire che in nessun caso è visibile
    /// </summary>
    [PluginLoader]
    public class TextBoxWithRules_password : TextBoxWithRules
    {
        #region variables

        private System.ComponentModel.IContainer components = null;

        private bool _isVisible;

        private bool _alwaysHidden;

        private bool _showPasswordWithMouse;

        #endregion variables

        #region Constructor

        public TextBoxWithRules_password()
        {
            // The field starts false, so this setter attaches the hover handlers exactly once. The
            // guards in the setter stop them being attached twice.
            ShowPasswordWithMouse = true;
            AlwaysHidden = false;
            //questo è un comodo workaround per sistemare localmente la password char, altrimenti
            //il dipendente che inizializza password char a * con lo stesso quando ci troviamo
            //nell'ambito dell'applicazione, trova tutte le password chars
            BorderColorAndMaskChar();
            // Masks the text from the start. The red foreground set just before is not kept if a
            // normal-colour reset runs later.
            UseSystemPasswordChar = true;
            this.TextChanged += UpdateMaskChar;
        }

        #endregion Constructor

        #region properties

        /// <summary>
        /// Not written by the designer, so the values set in the constructor always apply.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AlwaysHidden
        {
            get { return _alwaysHidden; }
            set
            {
                // Masks the text whenever the property is set, whether to true or to false.
                _alwaysHidden = value;
                //serve perchè se si imposta always hidden la password ovviamente deve restare nascosta
                UseSystemPasswordChar = true;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowPasswordWithMouse
        {
            get { return _showPasswordWithMouse; }
            set
            {
                if (value)
                {
                    if (!_showPasswordWithMouse)
                    {
                        this.MouseLeave += TextBoxRestricted_MouseLeave;
                        this.MouseHover += TextBoxRestricted_MouseHover;
                    }
                }
                else
                {
                    if (_showPasswordWithMouse)
                    {
                        this.MouseLeave -= TextBoxRestricted_MouseLeave;
                        this.MouseHover -= TextBoxRestricted_MouseHover;
                    }
                }

                _showPasswordWithMouse = value;
            }
        }

        #endregion properties

        private void TextBoxRestricted_MouseHover(object sender, EventArgs e)
        {
            _isVisible = true;

            if (!AlwaysHidden)
            {
                UseSystemPasswordChar = false;
            }
        }

        private void TextBoxRestricted_MouseLeave(object sender, EventArgs e)
        {
            _isVisible = false;

            if (!AlwaysHidden)
            {
                // On leaving, the text stays unmasked while IsValid is false.
                UseSystemPasswordChar = IsValid;
            }
        }

        private void UpdateMaskChar(object sender, EventArgs e)
        {
            if (!AlwaysHidden)
            {
                // The text is masked only when the mouse is not hovering and IsValid is true.
                // Reading IsValid runs Check first.
                UseSystemPasswordChar = !_isVisible && IsValid;
            }
        }

        //Questo funziona, è quando il programma è nella fase di inizializzazione che viene sbagliato

        protected override void SayError()
        {
            // Overrides the base without calling it, so no InvalidEvent is raised and no error
            // colours are applied. The only effect is that the text is shown unmasked.
            _isValid = true;

            if (!AlwaysHidden)
            {
                UseSystemPasswordChar = false;
            }
        }

        protected override void SayOK()
        {
            // Cleared first so that the base guard always passes. Every call therefore resets the
            // colours and raises ValidEvent.
            _isValid = false;
            base.SayOK();

            //se non è sempre hidden è possibile impostare la passwordchar in base a se è visibile, sensibilmente
            //è realistico dire che se non è visibile deve apparire la !
            if (!AlwaysHidden)
            {
                UseSystemPasswordChar = !_isVisible;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void BorderColorAndMaskChar()
        {
            this.SuspendLayout();
            this.ForeColor = System.Drawing.Color.Red;
            this.ResumeLayout(false);
        }
    }
}
