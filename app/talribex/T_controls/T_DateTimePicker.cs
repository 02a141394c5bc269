/*
 * Combines three drop-down lists for day, month and year with an hour-and-minute spinner into one
 * date/time input, and Mode chooses which of them are visible. The chosen moment is kept in
 * _selected_dateTime. Sync_ObjectValues_with_LayoutValues reads the controls into that field, and
 * Sync_LayoutValues_with_ObjectValues writes the field back to the controls and raises
 * ValueChanged. Each sync sets control selections whose change events call the other sync, so
 * _flag_first_validation is set while they run to stop the recursion. update_day_datasource trims
 * the day list to the selected month's length, and the year list is rebuilt whenever either year
 * limit is assigned.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace talribex.T_controls
{
    public partial class T_DateTimePicker : UserControl
    {
        /// <summary>
        /// Decides which child controls Mode shows and how Value is read back.
        /// </summary>
        [Serializable()]
        public enum Enum_mode
        {
            DATE = 0,
            TIME = 1,
            DATE_AND_TIME = 2
        };

        /// <summary>
        /// Sentinel for "no date". Value returns it while any of day, month or year is unselected,
        /// and assigning it clears all three lists and sets the time to midnight.
        /// </summary>
        public static readonly DateTime NullValue = new DateTime(1970, 1, 1);
        /// <summary>
        /// Exclusive upper bound of the year list. With the defaults and a current year Y, the list
        /// runs from Y−5 to Y+9.
        /// </summary>
        private int _max_year_datasource = DateTime.Now.Year + 10;
        /// <summary>
        /// Re-entrancy guard, true while Value is assigned or Sync_ObjectValues_with_LayoutValues
        /// runs. It stops the change events raised by programmatic selection from rebuilding
        /// _selected_dateTime or recursing.
        /// </summary>
        private bool _flag_first_validation;
        private int _last_year_datasource = DateTime.Now.Year - 5;
        /// <summary>
        /// Full date and time for the date modes. It can lie outside the year list, because only
        /// the displayed year is clamped and this field is not.
        /// </summary>
        private DateTime _selected_dateTime;
        private Enum_mode _selected_mode;
        public T_DateTimePicker()
        {
            this.InitializeComponent();
            this.SuspendLayout();
            // Month names come from the current culture. MonthNames carries a thirteenth entry, so
            // Take(12) keeps one item per month and SelectedIndex + 1 is the month number.
            if (System.Globalization.DateTimeFormatInfo.CurrentInfo != null)
                this.comboBox_month.DataSource = System.Globalization.DateTimeFormatInfo.CurrentInfo.MonthNames.Take(12).ToList();
            // Starts with nothing selected, which Value reports as NullValue.
            this.comboBox_month.SelectedIndex = -1;
            this.comboBox_year.SelectedIndex = -1;
            // Fills the day list with 1 to 31, because no month and year are selected yet to size
            // it.
            this.update_day_datasource(true);
            this.comboBox_day.SelectedIndex = -1;
            this.Height = this.comboBox_year.Height;

            // Re-centres each child vertically whenever its font changes, since its height can
            // change with the font.
            this.comboBox_day.FontChanged += new EventHandler(this.control_FontChanged);
            this.comboBox_month.FontChanged += new EventHandler(this.control_FontChanged);
            this.comboBox_year.FontChanged += new EventHandler(this.control_FontChanged);
            this.comboBox_day.AutoSize = true;
            this.comboBox_month.AutoSize = true;
            this.comboBox_year.AutoSize = true;
            this.dateTimePicker_time.FontChanged += new EventHandler(this.control_FontChanged);
            this.ResumeLayout();
        }

        /// <summary>
        ///     The Date time pick is changed
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        ///     Represent the binding Date
        /// </summary>
        public DateTime Value
        {
            get
            {
                // In the date modes an incomplete selection reads as NullValue. TIME mode skips
                // this check because Mode hides the lists there.
                if ((this.Mode == Enum_mode.DATE || this.Mode == Enum_mode.DATE_AND_TIME) &&
                    (this.comboBox_day.SelectedIndex == -1 || this.comboBox_month.SelectedIndex == -1 ||
                     this.comboBox_year.SelectedIndex == -1)) return NullValue;

                switch (this.Mode)
                {
                    case Enum_mode.DATE:
                    case Enum_mode.DATE_AND_TIME:
                        return this._selected_dateTime;
                    case Enum_mode.TIME:
                        // TIME mode ignores _selected_dateTime, pins the date to NullValue's day
                        // and drops the seconds.
                        return new DateTime(1970, 1, 1, this.dateTimePicker_time.Value.Hour,
                            this.dateTimePicker_time.Value.Minute, 0);
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            set
            {
                // The flag stays set during the sync so that the time picker and combo handlers do
                // not read the half-updated controls back into _selected_dateTime.
                this._selected_dateTime = value;
                this._flag_first_validation = true;
                this.Sync_LayoutValues_with_ObjectValues();
                this._flag_first_validation = false;
            }
        }

        /// <summary>
        ///     Select the type of DataPicker
        /// </summary>
        public Enum_mode Mode
        {
            get { return this._selected_mode; }
            set
            {
                // Only toggles visibility, leaving _selected_dateTime and the list selections as
                // they are.
                this._selected_mode = value;
                switch (value)
                {
                    case Enum_mode.DATE:
                        this.comboBox_day.Show();
                        this.comboBox_month.Show();
                        this.comboBox_year.Show();
                        this.dateTimePicker_time.Hide();
                        break;
                    case Enum_mode.TIME:
                        this.comboBox_day.Hide();
                        this.comboBox_month.Hide();
                        this.comboBox_year.Hide();
                        this.dateTimePicker_time.Show();
                        break;
                    case Enum_mode.DATE_AND_TIME:
                        this.comboBox_day.Show();
                        this.comboBox_month.Show();
                        this.comboBox_year.Show();
                        this.dateTimePicker_time.Show();
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("value", value, null);
                }
            }
        }

        /// <summary>
        ///     The maximum limit of year. Default 10 years up from now.
        /// </summary>
        public int MaximumYearOnCombobox
        {
            get { return this._max_year_datasource; }
            set
            {
                // Keeps at least two years in the list. With a minimum of M, any maximum of M or
                // less becomes M + 2, which gives the years M and M + 1.
                if (value <= this._last_year_datasource)
                    this._max_year_datasource = this._last_year_datasource + 2;
                else
                    this._max_year_datasource = value;
                this.update_year_datasource();
            }
        }

        /// <summary>
        ///     The minimum limit of year. Default 5 years back to now
        /// </summary>
        public int MinimumYearOnCombobox
        {
            get { return this._last_year_datasource; }
            set
            {
                // Mirrors the maximum rule: a minimum at or above the maximum X becomes X − 2.
                if (value >= this._max_year_datasource)
                    this._last_year_datasource = this._max_year_datasource - 2;
                else
                    this._last_year_datasource = value;
                this.update_year_datasource();
            }
        }

        private void control_FontChanged(object sender, EventArgs e)
        {
            this.center_control((Control) sender);
        }

        private void comboBox_day_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds _selected_dateTime from all the lists. ValueChanged is raised even when the
            // sync returns false because the selection is incomplete or a sync is already running.
            this.Sync_ObjectValues_with_LayoutValues(sender);
            var handler = this.ValueChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        private void comboBox_month_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the month change resized the day list, update_day_datasource returns true and
            // this handler skips its own sync and event.
            if (!this.update_day_datasource(false))
            {
                this.Sync_ObjectValues_with_LayoutValues(sender);
                var handler = this.ValueChanged;
                if (handler != null) handler(this, EventArgs.Empty);
            }
        }

        private void comboBox_year_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Follows the same rule as the month handler, since a year change can move February
            // between 28 and 29 days.
            if (!this.update_day_datasource(false))
            {
                this.Sync_ObjectValues_with_LayoutValues(sender);
                this.ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void dateTimePicker_time_ValueChanged(object sender, EventArgs e)
        {
            // Skipped while the flag is set, which covers the time value written by
            // Sync_LayoutValues_with_ObjectValues.
            if (!this._flag_first_validation)
            {
                this.Sync_ObjectValues_with_LayoutValues();
                var handler = this.ValueChanged;
                if (handler != null) handler(this, EventArgs.Empty);
            }
        }

        private void update_year_datasource()
        {
            // Enumerable.Range(min, max − min) lists min through max − 1, so the maximum itself is
            // never offered.
            this.comboBox_year.DataSource = Enumerable.Range(this._last_year_datasource,
                this._max_year_datasource - this._last_year_datasource).ToList();
        }

        private void Sync_LayoutValues_with_ObjectValues()
        {
            this.SuspendLayout();
            if (this._selected_dateTime == NullValue)
            {
                this.comboBox_year.SelectedIndex = -1;
                this.comboBox_month.SelectedIndex = -1;
                this.comboBox_day.SelectedIndex = -1;
                this.dateTimePicker_time.Value = new DateTime(1970, 1, 1, 0, 0, 0);
                this.ResumeLayout();
            }
            else
            {
                int year;
                // Clamps the displayed year into [min, max − 1]. With limits 2020 and 2030, a
                // stored year of 2040 shows as 2029 while the field keeps 2040.
                if (this._selected_dateTime.Year >= this.MaximumYearOnCombobox)
                    year = this.MaximumYearOnCombobox - 1;
                else if (this._selected_dateTime.Year < this.MinimumYearOnCombobox)
                    year = this.MinimumYearOnCombobox;
                else
                    year = this._selected_dateTime.Year;
                this.comboBox_year.SelectedItem = year;
                this.comboBox_month.SelectedIndex = this._selected_dateTime.Month - 1;
                // Resizes the day list for the new month and year before the day is chosen, so
                // days 29 to 31 can be present.
                this.update_day_datasource(false);
                this.comboBox_day.SelectedItem = this._selected_dateTime.Day;
                // The time picker gets the stored date rather than the clamped year, with seconds
                // dropped.
                this.dateTimePicker_time.Value = new DateTime(this._selected_dateTime.Year,
                    this._selected_dateTime.Month, this._selected_dateTime.Day, this._selected_dateTime.Hour,
                    this._selected_dateTime.Minute, 0);
                this.ResumeLayout();
                // Raised only for a non-null value; clearing to NullValue raises nothing here.
                if (this.ValueChanged != null) this.ValueChanged(this, EventArgs.Empty);
            }
        }

        private void center_control(Control control)
        {
            // Uses integer division: a 28-pixel client area and a 21-pixel combo give Top = 3.
            control.Top = (this.ClientSize.Height - control.Height) / 2;
        }

        /// <summary>Controlla i valori della data presa dal UI </summary>
        private bool Sync_ObjectValues_with_LayoutValues(object sender = null)
        {
            var result = false;
            // Returns false at once during a sync, which breaks the loop through
            // Sync_LayoutValues_with_ObjectValues and the combo events it triggers.
            if (this._flag_first_validation) return false;
            this._flag_first_validation = true;
            if (
                this.comboBox_day.SelectedIndex != -1 &&
                this.comboBox_month.SelectedIndex != -1 &&
                this.comboBox_year.SelectedIndex != -1
                )
            {
                // Day and month come from SelectedIndex + 1. The year is read from the selected
                // item because its list does not start at zero.
                this._selected_dateTime = new DateTime(
                    Convert.ToInt32(this.comboBox_year.SelectedItem),
                    this.comboBox_month.SelectedIndex + 1,
                    this.comboBox_day.SelectedIndex + 1,
                    this.dateTimePicker_time.Value.Hour,
                    this.dateTimePicker_time.Value.Minute, 0);
                // Writes the new value straight back so the clamped year, day list and time picker
                // agree with it, and raises ValueChanged.
                this.Sync_LayoutValues_with_ObjectValues();
                result = true;
            }

            this._flag_first_validation = false;
            return result;
        }

        private bool update_day_datasource(bool first_time = false)
        {
            var result = false;

            if (first_time) this.comboBox_day.DataSource = Enumerable.Range(1, 31).ToList();

            if (this.comboBox_month.SelectedIndex != -1 && this.comboBox_year.SelectedIndex != -1)
            {
                var daysInSelectedMonth = DateTime.DaysInMonth(
                    Convert.ToInt32(this.comboBox_year.SelectedItem),
                    this.comboBox_month.SelectedIndex + 1);

                // Rebuilds only when the length differs. With day 31 selected (index 30),
                // switching to a 28-day February selects index 27, which is day 28. An unselected
                // day stays at -1 through Math.Min.
                if (this.comboBox_day.Items.Count != daysInSelectedMonth)
                {
                    var selected_day = this.comboBox_day.SelectedIndex;
                    this.comboBox_day.DataSource = Enumerable.Range(1, daysInSelectedMonth).ToList();
                    this.comboBox_day.SelectedIndex = Math.Min(selected_day, daysInSelectedMonth - 1);
                    // True tells the month and year handlers that the day list was replaced.
                    result = true;
                }
            }

            return result;
        }

        /// <summary>Permette la modifica nei form designer</summary>
        public void ResetValue()
        {
            // Designer reset hook for Value, found by the ShouldSerialize/Reset naming convention.
            // It clears only the field and leaves the lists untouched.
            this._selected_dateTime = NullValue;
        }

        /// <summary>Permette la modifica nei form designer</summary>
        public bool ShouldSerializeValue()
        {
            // Value is written into designer code only when it differs from NullValue.
            return this._selected_dateTime != NullValue;
        }
    }
}
