/*
 * Wraps one combo box whose items come from a single pipe-separated string. It exposes the
 * selection both as an index and as text, and re-raises the box's index change as its own event
 * carrying that index. Value indexes into whatever list ComboStringsString last bound.
 */
using System;
using System.ComponentModel;
using MetroFramework;
using MetroFramework.Controls;

namespace talribex.personal.Controls
{
    [System.ComponentModel.Localizable(true)]
    public partial class ComboControl : BaseControl, iResettable
    {
        private string[] combostrings;
        public string[] ComboStrings { get => this.combostrings; }
        /// <summary>
        /// DefaultValue only tells the designer which width to leave out when serializing; the real
        /// width is read from and written to the inner combo box.
        /// </summary>
        [DefaultValue(200)]
        public int ComboWidth { get => this.mcombo_val.Width; set => this.mcombo_val.Width = value; }
        [System.ComponentModel.Localizable(true)]
        public string ComboStringsString
        {
            get
            {
                if (this.combostrings == null) { return null; }
                return String.Join("|", this.combostrings);
            }
            // A null value keeps the previous array and still rebinds it. "A|B|C" gives three
            // items, and the getter joins them back to the same string. An empty string yields one
            // empty item.
            set
            {
                if (value != null)
                {
                    this.combostrings = value.Split('|');
                }
                this.mcombo_val.DataSource = this.combostrings;
                
            }
        }
        public int Value
        {
            get { return this.mcombo_val.SelectedIndex; }
            set { this.mcombo_val.SelectedIndex = value; }
        }

        public string StringValue
        {
            get { return this.mcombo_val.Text; }
            set { this.mcombo_val.Text = value; }
        }

        public event EventHandler SelectedIndexChanged;

        public ComboControl()
        {
            InitializeComponent();
        }

        private void mcombo_val_SelectedIndexChanged(object sender, EventArgs e)
        {
            var handler = SelectedIndexChanged;
            handler?.Invoke(this,
                   new talribex.T_tools.GenericDataArgs<int>(this.mcombo_val.SelectedIndex));
        }

        private void ComboControl_Load(object sender, EventArgs e)
        {

        }

        public void ClearData()
        {
            this.mcombo_val.SelectedIndex = -1;
        }
    }
}
