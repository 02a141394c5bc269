/*
 * Edits a 16-bit setting through two combos. The first combo picks a mode, and its index 1 turns
 * on the top-bit flag. The second combo picks a count from 1 upward. ValueInfo keeps the packed
 * value, the flag and the count in step with each other. Each public setter updates ValueInfo, and
 * then UpdateControls writes the result back into the combos. The combo handlers write through the
 * same properties, but recursiveFilterFlag stops them while UpdateControls is changing the combos
 * itself.
 */
using System;
using System.Linq;

namespace talribex.personal.Controls
{
    public partial class AutotestControl : BaseControl, iResettable, iDescriptive
    {
        /// <summary>
        /// Packs the flag into bit 15 and the count into bits 0–14. For example, flag on with count
        /// 5 gives 32773, and setting 32773 gives back flag on and count 5.
        /// </summary>
        private struct ValueInfo
        {
            public ushort textvalue;
            private enum Enum_mode
            {
                USEHOUR,
                TEXT,
                VALUE
            }
            public bool usehour;
            public ushort value;

            public void SetUseHour(bool val)
            {
                usehour = val;
                Calculate(Enum_mode.USEHOUR);
            }

            public void SetValue(ushort val)
            {
                value = val;
                Calculate(Enum_mode.VALUE);
            }

            public void SetText(ushort val)
            {
                textvalue = val;
                Calculate(Enum_mode.TEXT);
            }


            /// <summary>
            /// Recomputes the two fields other than the one just set. The exclude argument names
            /// the field that is the source for this call, so that field is never overwritten.
            /// </summary>
            private void Calculate(Enum_mode exclude)
            {
                if (exclude != Enum_mode.VALUE)
                    value = (ushort)((usehour ? 32768 : 0) + textvalue);

                if (exclude != Enum_mode.USEHOUR)
                    usehour = (value & 32768) > 0;

                if (exclude != Enum_mode.TEXT)
                    textvalue = (ushort)(value & 32767);
            }
        }

        private ValueInfo actualValue;
        private bool recursiveFilterFlag;
        /// <summary>
        /// Entry n-1 holds the text of n, so a selected index maps to a count of index+1.
        /// </summary>
        private readonly string[] dayStrings;
        private readonly string[] hoursStrings;

        public ushort Value
        {
            get { return actualValue.value; }
            set
            {
                actualValue.SetValue(value);
                UpdateControls();
            }
        }

        public ushort TextValue
        {
            get { return actualValue.textvalue; }
            set
            {
                actualValue.SetText(value);
                UpdateControls();
            }
        }

        public bool UseHours
        {
            get { return actualValue.usehour; }
            set
            {
                actualValue.SetUseHour(value);
                // Raised with the new flag before the combos are refreshed.
                HourModeEnabled?.Invoke(this, value);
                UpdateControls();
            }
        }

        public event EventHandler<bool> HourModeEnabled;
        public AutotestControl()
        {
            InitializeComponent();

            dayStrings = Enumerable.Range(1, 240).Select(n => n.ToString()).ToArray();
            hoursStrings = Enumerable.Range(1, 10).Select(n => n.ToString()).ToArray();
        }

        private void mCombo_use_SelectedIndexChanged(object sender, EventArgs e)
        {
            // nothing selected
            if (mCombo_use.SelectedIndex == -1)
                return;

            // cause we don't want to update everything twice
            if (!recursiveFilterFlag)
                UseHours = mCombo_use.SelectedIndex == 1;

            mCombo_val.DataSource = UseHours ? dayStrings : hoursStrings;
        }

        private void mcombo_val_SelectedIndexChanged(object sender, EventArgs e)
        {
            // nothing selected
            if (mCombo_val.SelectedIndex == -1)
                return;

            // cause we don't want to update everything twice
            if (!recursiveFilterFlag)
                TextValue = (ushort) (mCombo_val.SelectedIndex + 1);
        }

        /// <summary>
        /// With the flag on, the value combo lists 1–240; otherwise it lists 1–10. A count above
        /// the list length, or a count of 0, leaves nothing selected. For example, count 12 selects
        /// nothing with the flag off, and selects index 11 with the flag on.
        /// </summary>
        private void UpdateControls()
        {
            recursiveFilterFlag = true;
            mCombo_val.DataSource = UseHours ? dayStrings : hoursStrings;
            if (actualValue.textvalue > mCombo_val.Items.Count)
            {
                mCombo_val.SelectedIndex = -1;
            }
            else
            {
                mCombo_val.SelectedIndex = actualValue.textvalue - 1;
            }
            mCombo_use.SelectedIndex = actualValue.usehour ? 1 : 0;
            recursiveFilterFlag = false;
        }

        public void ClearData()
        {
            mCombo_use.SelectedIndex = -1;
            mCombo_val.SelectedIndex = -1;
        }

        public void SetDefault()
        {
        }
    }
}
