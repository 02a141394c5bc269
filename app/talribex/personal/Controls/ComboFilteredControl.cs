using System;
using System.ComponentModel;
using talribex.T_tools;

namespace talribex.personal.Controls
{
    public partial class ComboFilteredControl : BaseControl, iResettable
    {
        private string[] combostrings;

        /// <summary>
        ///     Occurs when [selected index changed].
        /// </summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>
        ///     Gets or sets the width of the combo.
        /// </summary>
        /// <value>
        ///     The width of the combo.
        /// </value>
        [DefaultValue(200)]
        public int ComboWidth
        {
            get => mcombo_val.Width;
            set => mcombo_val.Width = value;
        }


        /// <summary>
        ///     Gets or sets the combo strings.
        /// </summary>
        /// <value>
        ///     The combo strings.
        /// </value>
        [Localizable(true)]
        public string[] ComboFilteredStrings
        {
            get => combostrings;

            set
            {
                combostrings = value;
                mcombo_val.DataSource = combostrings;
            }
        }

        /// <summary>
        ///     Gets or sets the combo values.
        /// </summary>
        /// <value>
        ///     The combo values.
        /// </value>
        public int[] ComboValues { get; set; }

        /// <summary>
        ///     Gets or sets the value.
        /// </summary>
        /// <value>
        ///     The value.
        /// </value>
        public int Value
        {
            // ComboValues must line up index for index with ComboFilteredStrings. With no
            // selection it gives -1, as ComboControl does; with ComboValues unset it throws.
            get { return mcombo_val.SelectedIndex < 0 ? -1 : ComboValues[mcombo_val.SelectedIndex]; }

            set
            {
                // A value missing from ComboValues makes IndexOf return -1, which clears the
                // selection, yet the event still reports the requested value rather than the
                // index.
                mcombo_val.SelectedIndex = Array.IndexOf(ComboValues, value);
                SelectedIndexChanged?.Invoke(this, new GenericDataArgs<int>(value));
            }
        }

        /// <summary>
        ///     Gets or sets the string value.
        /// </summary>
        /// <value>
        ///     The string value.
        /// </value>
        public string StringValue
        {
            get => mcombo_val.Text;
            set => mcombo_val.Text = value;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ComboFilteredControl" /> class.
        /// </summary>
        public ComboFilteredControl() { InitializeComponent(); }

        /// <summary>
        ///     Clears the data.
        /// </summary>
        public void ClearData() { mcombo_val.SelectedIndex = -1; }
    }
}
