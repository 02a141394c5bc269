/*
 * Lets the user pick a time of day as hours, minutes and optional seconds in three combos, where
 * each list index equals the number shown. On any change, the combo handler copies all three
 * indexes into the backing fields. The Hours, Minutes and Seconds setters write both the field and
 * the index, so both routes end in the same state. Time and TotalMinutes convert to and from
 * TimeSpan on top of these three fields.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace talribex.personal.Controls
{
    public partial class DateTimeControl : BaseControl, iResettable, iDescriptive
    {
        #region Fields

        [System.ComponentModel.DefaultValue(true)]
        private bool _showSecond = true;

        private const int OFFSET = 6;

        private int _hours;
        private int _minutes;
        private int _seconds;

        #endregion

        #region Properties

        public bool ShowSecond
        {
            get { return _showSecond; }
            set
            {
                // Showing seconds moves the hour and minute combos left by the seconds combo width
                // plus OFFSET pixels. Hiding seconds moves both back right by the same amount.
                // Either way, seconds restart at index 0.
                if (!_showSecond & value)
                {
                    mCombo_minute.Left -= (mCombo_second.Width + OFFSET);
                    mCombo_hour.Left -= (mCombo_second.Width + OFFSET);
                }
                else if (_showSecond && !value)
                {
                    mCombo_minute.Left += (mCombo_second.Width + OFFSET);
                    mCombo_hour.Left += (mCombo_second.Width + OFFSET);
                }
                _showSecond = value;
                mCombo_second.Visible = value;
                mCombo_second.SelectedIndex = 0;
            }
        }

        public int Hours
        {
            get { return _hours; }
            set
            {
                _hours = value;
                mCombo_hour.SelectedIndex = value;
            }
        }

        public int Minutes
        {
            get { return _minutes; }
            set
            {
                _minutes = value;
                mCombo_minute.SelectedIndex = value;
            }
        }

        public int Seconds
        {
            get { return _seconds; }
            set
            {
                // While seconds are hidden the value is ignored, so Time keeps whatever seconds
                // were last stored.
                if (ShowSecond)
                {
                    _seconds = value;
                    mCombo_second.SelectedIndex = value;
                }
            }
        }

        public TimeSpan Time
        {
            get { return TimeSpan.FromSeconds(Seconds) + TimeSpan.FromMinutes(Minutes) + TimeSpan.FromHours(Hours); }
            // Only the Hours, Minutes and Seconds components are used, so whole days drop. For
            // example, TotalMinutes = 1500 is 25 hours and shows 01:00.
            set
            {
                Hours = value.Hours;
                Minutes = value.Minutes;
                Seconds = value.Seconds;
            }
        }

        public int TotalMinutes
        {
            // Convert.ToInt32 rounds to the nearest integer, with ties going to the even number.
            // For example, 1 min 30 s gives 2, and 2 min 30 s also gives 2.
            get { return Convert.ToInt32(Time.TotalMinutes); }
            set { Time = TimeSpan.FromMinutes(value); }
        }

        #endregion  

        #region Constructors

        public DateTimeControl()
        {
            InitializeComponent();
            InitCombo(mCombo_hour, 24);
            InitCombo(mCombo_minute, 60);
            InitCombo(mCombo_second, 60);
        }

        #endregion

        #region Events

        private void mCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When nothing is selected, the field stores -1.
            _hours = mCombo_hour.SelectedIndex;
            _minutes = mCombo_minute.SelectedIndex;
            _seconds = mCombo_second.SelectedIndex;
        }

        #endregion

        #region Methos

        /// <summary>
        /// Fills items 0 to max-1 as two-digit text, such as "00"…"23" for hours, so each index
        /// equals its value.
        /// </summary>
        private void InitCombo(MetroFramework.Controls.MetroComboBox combocontrol, int max)
        {
            int[] array = Enumerable.Range(0, max).ToArray();
            combocontrol.DataSource =
                array.Select(
                    x => x.ToString("D2"))
                    .ToArray();
        }

        public void ClearData()
        {
            Time = TimeSpan.FromSeconds(0);
        }


        #endregion
    }
}
