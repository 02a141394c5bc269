/*
 * Offers whole-hour UTC offsets from -12 to +12 in one combo, mapping list index i to offset i −
 * 12.
 */
namespace talribex.personal.Controls
{
    public partial class TimeZonesControl : BaseControl, iResettable, iDescriptive
    {
        #region Properties

        [System.ComponentModel.DefaultValue(200)]
        public int ComboWidth
        {
            get { return mcombo_val.Width; }
            set { mcombo_val.Width = value; }
        }

        public int Value
        {
            get { return _timezone; }
            set
            {
                _timezone = value;
                // Offsets outside -12..12 have no matching item.
                mcombo_val.SelectedIndex = _timezone + 12;
            }
        }

        #endregion

        #region Fields

        private int _timezone;

        #endregion

        #region Constructors

        public TimeZonesControl()
        {
            string[] tzs = new string[25];
            for (int i = 0; i < 25; i++)
            {
                // For example, i = 0 gives "UTC-12", i = 12 gives "UTC+0", and i = 24 gives
                // "UTC+12".
                tzs[i] = string.Format("UTC{0}{1}", (i > 11 ? "+" : ""), i - 12);
            }

            InitializeComponent();
            mcombo_val.DataSource = tzs;
        }

        #endregion

        #region Events

        private void mcombo_val_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // With nothing selected, index -1 maps to -13.
            _timezone = mcombo_val.SelectedIndex - 12;
        }

        #endregion

        #region Methods

        public void ClearData()
        {
            Value = 0;
        }

        #endregion
    }
}
