/*
 * Edits a device configuration word as a row of toggles, LEDs and a mode combo box, converting
 * between a 32-bit value and the on-screen state. ParseConfiguration splits the value into flags
 * through the property setters, which update the private fields and the controls together and
 * raise a "selected" event when an LED option turns on; it then derives the call mode from bits
 * 16–18. GetConfiguration packs the fields back into a word. The mode combo's handler enforces
 * which controls are enabled for each mode, and SetAvailable switches the whole control between an
 * active, coloured look and a dimmed, disabled one.
 */
using LBSoft.IndustrialCtrls.Leds;
using MetroFramework;
using MetroFramework.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace talribex.personal.Controls
{
    public partial class PhoneContactParameters : MetroUserControl, iResettable
    {
        /// <summary>
        /// Starts true and changes only through Lock; it does not change any control's Enabled
        /// state, which SetAvailable handles instead.
        /// </summary>
        public bool IsLocked { get; private set; } = true;

        #region Private Variables ..................
        /// <summary>
        /// Backing value for CallMode; NOT_SET until the combo or ParseConfiguration picks a mode.
        /// </summary>
        private Enum_CallMode _callmode = Enum_CallMode.NOT_SET;
        /// <summary>
        /// Main-alarm flags that mirror the three toggles; the setters and mainAlarm_CheckedChanged
        /// keep each field equal to its toggle's Checked state.
        /// </summary>
        private bool mainAlarm_button1_enabled = false;
        private bool mainAlarm_fall_enabled = false;
        private bool mainAlarm_motion_enabled = false;

        /// <summary>
        /// Option flags that mirror the LEDs; a flag is true exactly when its LED was last set to
        /// On by a setter or SetFlagFromExternal.
        /// </summary>
        private bool led_autotest_enabled = false;
        private bool led_button2_call_enabled = false;
        private bool led_button2_sms_enabled = false;
        private bool led_battery_enabled = false;
        private bool led_geoFence_enabled = false;
        private bool led_lowCredit_enabled = false;
        private bool led_room_monitor_enabled = false;
        #endregion

        #region events stuff ..................
        /// <summary>
        /// Each "selected" event is raised by its property setter only when the value becomes true,
        /// and again by AskRaiseEventsIfNeeded.
        /// </summary>
        public event EventHandler Button2CallSelectedEvent;


        public event EventHandler Button2SMSSelectedEvent;


        public event EventHandler BatterySelectedEvent;


        public event EventHandler AutotestSelectedEvent;


        public event EventHandler RoomMonitorSelectedEvent;


        public event EventHandler LowCreditSelectedEvent;


        public event EventHandler GeoFenceSelectedEvent;




        /// <summary>
        /// Raised from the fall toggle's click when it reads checked at that moment, not from the
        /// Fall_enabled setter.
        /// </summary>
        public event EventHandler FallAlarmSelectedEvent;
        /// <summary>
        /// Raised only from a user click on the geofence LED, after GeoFenceSelectedEvent, when
        /// that click turns the LED on.
        /// </summary>
        public event EventHandler GeoFenceClickedEvent;
        /// <summary>
        /// Raised only from a user click on the low-credit LED, after LowCreditSelectedEvent, when
        /// that click turns the LED on.
        /// </summary>
        public event EventHandler CreditClickedEvent;

        #endregion

        #region Properties ..................
        internal bool IsGood
        {
            // True when at least one of the listed main-alarm or option flags is set; the call
            // mode is not considered.
            get { return (Button1_enabled || Button2CallEnabled || Fall_enabled || Motion_enabled || Autotest_enabled || Battery_enabled || Room_monitor_enabled || LowCredit_enabled || GeoFence_enabled); }
        }

        public int SelectedIndex
        {
            // Raw combo index, which is -1 after ClearData leaves nothing selected.
            get { return combo_mode.SelectedIndex; }
        }
        public bool UseSMS
        {
            get
            {
                // SMS is needed when the mode is SMS or CALL_AND_SMS, or when the autotest,
                // button-2 SMS or battery option is on.
                return led_autotest_enabled || led_button2_sms_enabled || led_battery_enabled ||
                       led_autotest_enabled || _callmode == Enum_CallMode.CALL_AND_SMS || _callmode == Enum_CallMode.SMS;
            }
        }

        public bool Button1_enabled
        {
            get { return mainAlarm_button1_enabled; }
            set
            {
                mainAlarm_button1_enabled = value;
                // Setting Checked fires mainAlarm_CheckedChanged, which writes the same value back
                // to the field, so the two stay consistent.
                mtof_p1.Checked = value;
            }
        }


        public bool Fall_enabled
        {
            get { return mainAlarm_fall_enabled; }
            set
            {
                mainAlarm_fall_enabled = value;
                mtof_fall.Checked = value;
            }
        }

        public bool Motion_enabled
        {
            get { return mainAlarm_motion_enabled; }
            set
            {
                mainAlarm_motion_enabled = value;
                mtof_motion.Checked = value;
            }
        }

        public bool Button2CallEnabled
        {
            get { return led_button2_call_enabled; }
            set
            {
                led_button2_call_enabled = value;
                // Unlike the toggle setters, each LED setter also raises its selected event when
                // the value is true; setting false raises nothing.
                led_butt2_call.State = value ? LBLed.LedState.On : LBLed.LedState.Off;
                if (value) RaiseEvent(Button2CallSelectedEvent);
            }
        }

        public bool Button2SMSEnabled
        {
            get { return led_button2_sms_enabled; }
            set
            {
                led_button2_sms_enabled = value;
                led_butt2_sms.State = value ? LBLed.LedState.On : LBLed.LedState.Off;
                if (value) RaiseEvent(Button2SMSSelectedEvent);
            }
        }
        public bool Battery_enabled
        {
            get { return led_battery_enabled; }
            set
            {
                led_battery_enabled = value;
                led_bat.State = value ? LBLed.LedState.On : LBLed.LedState.Off;
                if (value) RaiseEvent(BatterySelectedEvent);
            }
        }
        public bool Autotest_enabled
        {
            get { return led_autotest_enabled; }
            set
            {
                led_autotest.State = value ? LBLed.LedState.On : LBLed.LedState.Off;
                led_autotest_enabled = value;
                if (value) RaiseEvent(AutotestSelectedEvent);
            }
        }
        public bool Room_monitor_enabled
        {
            get { return led_room_monitor_enabled; }
            set
            {
                led_room_monitor_enabled = value;
                led_roomMonitor.State = value ? LBLed.LedState.On : LBLed.LedState.Off;
                if (value) RaiseEvent(RoomMonitorSelectedEvent);
            }
        }
        public bool LowCredit_enabled
        {
            get { return led_lowCredit_enabled; }
            set
            {
                led_lowCredit_enabled = value;
                led_lowCredit.State = value ? LBLed.LedState.On : LBLed.LedState.Off;
                if (value) RaiseEvent(LowCreditSelectedEvent);
            }
        }
        public bool GeoFence_enabled
        {
            get { return led_geoFence_enabled; }
            set
            {
                led_geoFence_enabled = value;
                led_geofence.State = value ? LBLed.LedState.On : LBLed.LedState.Off;
                if (value) RaiseEvent(GeoFenceSelectedEvent);
            }
        }
        public Enum_CallMode CallMode
        {
            get { return _callmode; }
            // Pushes the new mode into the combo, so the enum value must be a valid item index for
            // SetCombo.
            set { _callmode = value; SetCombo(); }
        }
        #endregion

        public PhoneContactParameters()
        {
            InitializeComponent();
            // Lights every option LED so the layout can be judged in the designer; at run time
            // they keep the Off state from InitializeComponent.
            if (this.DesignMode)
            {
                led_autotest.State = LBLed.LedState.On;
                led_bat.State = LBLed.LedState.On;
                led_butt2_call.State = LBLed.LedState.On;
                led_butt2_sms.State = LBLed.LedState.On;
                led_roomMonitor.State = LBLed.LedState.On;
                led_lowCredit.State = LBLed.LedState.On;
                led_geofence.State = LBLed.LedState.On;
            }
        }

        #region #### Interface events

        private void mainAlarm_CheckedChanged(object sender, EventArgs e)
        {
            // Only the three toggles are wired to this handler, so the cast cannot fail for the
            // subscribers shown.
            MetroToggle i = (MetroToggle)sender;

            if (sender == mtof_p1) mainAlarm_button1_enabled = i.Checked;
            else if (sender == mtof_fall) mainAlarm_fall_enabled = i.Checked;
            else if (sender == mtof_motion) mainAlarm_motion_enabled = i.Checked;
        }
        private void mtof_fall_Click(object sender, EventArgs e)
        {
            // Checked is read when the click is handled, so the event fires only when the toggle
            // ends up on.
            if (mtof_fall.Checked) FallAlarmSelectedEvent?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Runs both on user choice and on every CallMode assignment, since SetCombo changes the
        /// index. NOT_SET and ONLY_OPTIONS switch off and disable the main alarm toggles; NOT_SET
        /// also turns the option leds off and clears their flags.
        /// </summary>
        private void combo_mode_SelectedIndexChanged(object sender, EventArgs e)
        {

            // take the selected index from combo_mode and set
            // it to the CallMode
            CallMode = (Enum_CallMode)combo_mode.SelectedIndex;
            // Option LEDs become clickable for any chosen mode except NOT_SET.
            led_geofence.Enabled
                = led_roomMonitor.Enabled
                = led_lowCredit.Enabled
                = led_butt2_sms.Enabled
                = led_butt2_call.Enabled
                = led_bat.Enabled
                = led_autotest.Enabled
                = CallMode != Enum_CallMode.NOT_SET;
            // These go through the property setters, so the toggles' Checked state is cleared
            // together with the fields.
            if (CallMode == Enum_CallMode.NOT_SET || CallMode == Enum_CallMode.ONLY_OPTIONS)
            {
                Button1_enabled = false;
                Fall_enabled = false;
                Motion_enabled = false;
            }
            // The main-alarm toggles only make sense for modes that call or send SMS, so they are
            // disabled for NOT_SET and ONLY_OPTIONS.
            mtof_fall.Enabled
                = mtof_p1.Enabled
                = mtof_motion.Enabled
                = (CallMode != Enum_CallMode.NOT_SET && CallMode != Enum_CallMode.ONLY_OPTIONS);
            if (CallMode == Enum_CallMode.NOT_SET)
            {

                // SetFlagFromExternal is used instead of the setters, so switching to NOT_SET
                // clears the options without raising any selected events.
                SetFlagFromExternal(Enum_configFlags.AUTOTEST, false);
                SetFlagFromExternal(Enum_configFlags.BATTERY, false);
                SetFlagFromExternal(Enum_configFlags.BUTTON_2_CALL, false);
                SetFlagFromExternal(Enum_configFlags.BUTTON_2_SMS, false);
                SetFlagFromExternal(Enum_configFlags.LOW_CREDIT, false);
                SetFlagFromExternal(Enum_configFlags.ROOM_MONITOR, false);
                SetFlagFromExternal(Enum_configFlags.GEOFENCE, false);
            }

        }
        private void led_bat_Click(object sender, EventArgs e)
        {
            // Flips the LED: Off becomes true, On becomes false, and the setter updates field, LED
            // state and events.
            Battery_enabled = (led_bat.State == LBLed.LedState.Off);
        }
        private void led_autotest_Click(object sender, EventArgs e)
        {
            Autotest_enabled = (led_autotest.State == LBLed.LedState.Off);
        }
        private void led_butt2_call_Click(object sender, EventArgs e)
        {
            Button2CallEnabled = (led_butt2_call.State == LBLed.LedState.Off);
        }
        private void led_butt2_sms_Click(object sender, EventArgs e)
        {
            Button2SMSEnabled = (led_butt2_sms.State == LBLed.LedState.Off);
        }
        private void led_roomMonitor_Click(object sender, EventArgs e)
        {
            Room_monitor_enabled = (led_roomMonitor.State == LBLed.LedState.Off);
        }
        private void led_lowCredit_Click(object sender, EventArgs e)
        {
            // The setter raises LowCreditSelectedEvent first; CreditClickedEvent follows only when
            // the click switched the option on.
            LowCredit_enabled = (led_lowCredit.State == LBLed.LedState.Off);
            if (LowCredit_enabled)
                CreditClickedEvent?.Invoke(this, EventArgs.Empty);
        }
        private void led_geofence_Click(object sender, EventArgs e)
        {
            // Same pattern as low credit: GeoFenceSelectedEvent from the setter, then
            // GeoFenceClickedEvent if now on.
            GeoFence_enabled = (led_geofence.State == LBLed.LedState.Off);
            if (GeoFence_enabled)
                GeoFenceClickedEvent?.Invoke(this, EventArgs.Empty);
        }
        #endregion
        #region conversion ..................

        /// <summary>
        /// Reads the option fields, so ParseConfiguration must set them before calling this.
        /// </summary>
        private Enum_CallMode ConvertCfgToCallmode(BitArray bitmap)
        {
            bool iscall = bitmap.Get(16);
            bool isSms = bitmap.Get(17);
            // Bit 18 takes precedence over bits 16 and 17, e.g. bits 16 and 18 set gives
            // CALL_REQUEST_AND_RECALL.
            if (bitmap.Get(18)) return Enum_CallMode.CALL_REQUEST_AND_RECALL;
            // Bits 16+17 give CALL_AND_SMS, 16 alone CALL, 17 alone SMS.
            if (iscall)
            {
                if (isSms) return Enum_CallMode.CALL_AND_SMS;
                return Enum_CallMode.CALL;
            }
            else if (isSms) return Enum_CallMode.SMS;
            // check the option flags, to verify if someone of them is true
            else if (led_battery_enabled || led_autotest_enabled ||
                led_lowCredit_enabled || led_room_monitor_enabled ||
                led_button2_call_enabled || led_button2_sms_enabled ||
                led_geoFence_enabled)
                return Enum_CallMode.ONLY_OPTIONS;
            // Nothing is set at all: no mode bits and no options.
            return Enum_CallMode.NOT_SET;
        }
        /// <summary>
        /// Writes only bits 16–18; the other flag bits are left as GetConfiguration set them.
        /// </summary>
        private void SetCallModeBits(BitArray bitmap, Enum_CallMode callmode)
        {
            // Mode bits are written only when a main-alarm toggle is on; e.g. CALL with all three
            // toggles off leaves bit 16 false, so parsing that word back yields ONLY_OPTIONS or
            // NOT_SET, not CALL.
            bool anyIsActive = Button1_enabled || Fall_enabled || Motion_enabled;
            switch (callmode)
            {
                case Enum_CallMode.CALL:
                    bitmap.Set(16, anyIsActive);
                    bitmap.Set(17, false);
                    bitmap.Set(18, false);
                    break;

                case Enum_CallMode.SMS:
                    bitmap.Set(16, false);
                    bitmap.Set(17, anyIsActive);
                    bitmap.Set(18, false);
                    break;

                case Enum_CallMode.CALL_AND_SMS:
                    bitmap.Set(16, anyIsActive);
                    bitmap.Set(17, anyIsActive);
                    bitmap.Set(18, false);
                    break;

                case Enum_CallMode.CALL_REQUEST_AND_RECALL:
                    bitmap.Set(16, anyIsActive);
                    bitmap.Set(17, false);
                    bitmap.Set(18, anyIsActive);
                    break;

                // Both modes clear all three mode bits, which is why ConvertCfgToCallmode tells
                // them apart only from the option flags.
                case Enum_CallMode.NOT_SET:
                case Enum_CallMode.ONLY_OPTIONS:
                    bitmap.Set(16, false);
                    bitmap.Set(17, false);
                    bitmap.Set(18, false);
                    break;
                // An unknown mode leaves bits 16–18 as they were, which is false for the fresh
                // BitArray in GetConfiguration.
                default:
                    break;
            }
        }
        private void RaiseEvent(EventHandler theevent)
        {
            // Null-conditional invoke, so an event with no subscribers is skipped; the sender is
            // always this control.
            theevent?.Invoke(this, EventArgs.Empty);
        }
        private void SetCombo()
        {
            // Relies on the enum values matching the combo item order (five items from the
            // resource file).
            combo_mode.SelectedIndex = (int)_callmode;
        }
        #endregion

        #region public methods
        public void Lock(bool lockState)
        {
            // Only records the requested state.
            IsLocked = lockState;
        }
        public void ClearData()
        {
            // Layout is suspended so the many control updates below are applied as one batch.
            SuspendLayout();
            Button1_enabled = false;
            Fall_enabled = false;
            Motion_enabled = false;
            // Options are cleared with SetFlagFromExternal, so no selected events are raised while
            // clearing.
            SetFlagFromExternal(Enum_configFlags.BUTTON_2_CALL, false);
            SetFlagFromExternal(Enum_configFlags.BATTERY, false);
            SetFlagFromExternal(Enum_configFlags.AUTOTEST, false);
            SetFlagFromExternal(Enum_configFlags.ROOM_MONITOR, false);
            SetFlagFromExternal(Enum_configFlags.LOW_CREDIT, false);
            SetFlagFromExternal(Enum_configFlags.GEOFENCE, false);
            SetFlagFromExternal(Enum_configFlags.BUTTON_2_SMS, false);

            // Leaves the combo with no selection before the control is disabled.
            combo_mode.SelectedIndex = -1;
            SetAvailable(false);
            ResumeLayout();
        }
        public void SetFlagFromExternal(Enum_configFlags flag, bool value)
        {

            // Updates field and control like the property setters but never raises events; callers
            // can use AskRaiseEventsIfNeeded afterwards.
            switch (flag)
            {
                // Setting Checked here also fires mainAlarm_CheckedChanged, which reassigns the
                // same field.
                case Enum_configFlags.BUTTON_1:
                    mainAlarm_button1_enabled = value;
                    mtof_p1.Checked = value;
                    break;
                case Enum_configFlags.FALL:
                    mainAlarm_fall_enabled = value;
                    mtof_fall.Checked = value;
                    break;
                case Enum_configFlags.MOTION:
                    mainAlarm_motion_enabled = value;
                    mtof_motion.Checked = value;
                    break;
                case Enum_configFlags.BATTERY:
                    led_battery_enabled = value;
                    led_bat.State = value ? LBLed.LedState.On : LBLed.LedState.Off;
                    break;
                case Enum_configFlags.AUTOTEST:
                    led_autotest_enabled = value;
                    led_autotest.State = value ? LBLed.LedState.On : LBLed.LedState.Off;
                    break;
                case Enum_configFlags.BUTTON_2_CALL:
                    led_button2_call_enabled = value;
                    led_butt2_call.State = value ? LBLed.LedState.On : LBLed.LedState.Off;
                    break;
                case Enum_configFlags.BUTTON_2_SMS:
                    led_button2_sms_enabled = value;
                    led_butt2_sms.State = value ? LBLed.LedState.On : LBLed.LedState.Off;
                    break;
                case Enum_configFlags.ROOM_MONITOR:
                    led_room_monitor_enabled = value;
                    led_roomMonitor.State = value ? LBLed.LedState.On : LBLed.LedState.Off;
                    break;
                case Enum_configFlags.LOW_CREDIT:
                    led_lowCredit_enabled = value;
                    led_lowCredit.State = value ? LBLed.LedState.On : LBLed.LedState.Off;
                    break;
                case Enum_configFlags.GEOFENCE:
                    led_geoFence_enabled = value;
                    led_geofence.State = value ? LBLed.LedState.On : LBLed.LedState.Off;
                    break;
                // The mode bits are derived from the call mode, not set individually, so these
                // flags are rejected with an exception.
                case Enum_configFlags.MODE_CALL:
                case Enum_configFlags.MODE_SMS:
                case Enum_configFlags.MODE_PREALARM:
                    throw new OutOfBoundsException("Can't set this flag");
                // nothing to do
                default:
                    // Any other flag value is ignored.
                    break;
            }

        }
        public void ParseConfiguration(uint cfg)
        {
            // A one-int BitArray holds 32 bits, with bit i equal to (cfg >> i) & 1; the cast keeps
            // all bits even when the top bit is set.
            BitArray bitmap = new BitArray(new[] { (int)cfg });
            // Property setters are used, so each LED option found set raises its selected event
            // during parsing.
            Button1_enabled = bitmap.Get((int)Enum_configFlags.BUTTON_1);
            Button2CallEnabled = bitmap.Get((int)Enum_configFlags.BUTTON_2_CALL);
            Button2SMSEnabled = bitmap.Get((int)Enum_configFlags.BUTTON_2_SMS);
            Autotest_enabled = bitmap.Get((int)Enum_configFlags.AUTOTEST);
            Battery_enabled = bitmap.Get((int)Enum_configFlags.BATTERY);
            Fall_enabled = bitmap.Get((int)Enum_configFlags.FALL);
            Room_monitor_enabled = bitmap.Get((int)Enum_configFlags.ROOM_MONITOR);
            LowCredit_enabled = bitmap.Get((int)Enum_configFlags.LOW_CREDIT);
            GeoFence_enabled = bitmap.Get((int)Enum_configFlags.GEOFENCE);
            Motion_enabled = bitmap.Get((int)Enum_configFlags.MOTION);
            // Must come last: ConvertCfgToCallmode reads the option fields set above, and the
            // CallMode setter moves the combo, whose handler may then clear the toggles or
            // options.
            CallMode = ConvertCfgToCallmode(bitmap);
        }
        public uint GetConfiguration()
        {
            // Starts all false, so any bit not written below is 0 in the result.
            BitArray bitmap = new BitArray(32);
            bitmap.Set((int)Enum_configFlags.BUTTON_1, Button1_enabled);

            bitmap.Set((int)Enum_configFlags.FALL, Fall_enabled);

            bitmap.Set((int)Enum_configFlags.BATTERY, Battery_enabled);

            bitmap.Set((int)Enum_configFlags.AUTOTEST, Autotest_enabled);

            bitmap.Set((int)Enum_configFlags.BUTTON_2_CALL, Button2CallEnabled);
            bitmap.Set((int)Enum_configFlags.BUTTON_2_SMS, Button2SMSEnabled);

            bitmap.Set((int)Enum_configFlags.ROOM_MONITOR, Room_monitor_enabled);

            bitmap.Set((int)Enum_configFlags.LOW_CREDIT, LowCredit_enabled);

            bitmap.Set((int)Enum_configFlags.GEOFENCE, GeoFence_enabled);
            bitmap.Set((int)Enum_configFlags.MOTION, Motion_enabled);
            // Mode bits depend on both CallMode and the main-alarm toggles.
            SetCallModeBits(bitmap, CallMode);
            int[] arrayx = new int[1];
            // CopyTo packs bit 0 as the least significant bit; e.g. only bit 16 set gives 65536.
            bitmap.CopyTo(arrayx, 0);
            return Convert.ToUInt32(arrayx[0]);
        }
        public void AskRaiseEventsIfNeeded()
        {
            // Re-announces each option that is currently on, in a fixed order; main-alarm toggles
            // have no selected events and are not included.
            if (led_button2_call_enabled) RaiseEvent(Button2CallSelectedEvent);
            if (led_button2_sms_enabled) RaiseEvent(Button2SMSSelectedEvent);
            if (led_autotest_enabled) RaiseEvent(AutotestSelectedEvent);
            if (led_battery_enabled) RaiseEvent(BatterySelectedEvent);
            if (led_room_monitor_enabled) RaiseEvent(RoomMonitorSelectedEvent);
            if (led_lowCredit_enabled) RaiseEvent(LowCreditSelectedEvent);
            if (led_geoFence_enabled) RaiseEvent(GeoFenceSelectedEvent);
        }
        public void SetAvailable(bool activated)
        {
            // The combo and LEDs follow the flag directly; the toggles are only disabled in the
            // else branch, since in the active case their state depends on the mode.
            combo_mode.Enabled =
                led_lowCredit.Enabled =
                led_geofence.Enabled =
                led_roomMonitor.Enabled =
                led_autotest.Enabled =
                led_bat.Enabled =
                led_butt2_call.Enabled =
                led_butt2_sms.Enabled = activated;


            if (activated)
            {

                mtof_p1.Style
                            = mtof_fall.Style
                            = mtof_motion.Style
                            = MetroColorStyle.Red;
                // Active look: each LED group gets a bright colour.
                led_autotest.LedColor
                = led_bat.LedColor
                = led_lowCredit.LedColor
                = Color.LightGreen;
                led_butt2_call.LedColor
                = led_butt2_sms.LedColor
                = Color.DeepSkyBlue;
                led_roomMonitor.LedColor
                = Color.Orange;
                led_geofence.LedColor
                = Color.Plum;
                // Reapplies the mode rules from the current combo index; the handler ignores its
                // arguments, so null is passed. With NOT_SET it disables the LEDs again just after
                // they were enabled above.
                this.combo_mode_SelectedIndexChanged(null, null);
            }
            else
            {
                mtof_p1.Style
                            = mtof_fall.Style
                            = MetroColorStyle.White;
                // Inactive look: darker shades of the same colour groups.
                led_autotest.LedColor
                = led_bat.LedColor
                = led_lowCredit.LedColor
                = Color.FromArgb(48, 79, 48); ;
                led_butt2_call.LedColor
                = led_butt2_sms.LedColor
                = Color.FromArgb(0, 95, 128);
                led_roomMonitor.LedColor
                = Color.FromArgb(128, 80, 00);
                led_geofence.LedColor
                = Color.FromArgb(110, 80, 110);



                // When deactivated, all three toggles are disabled regardless of mode.
                mtof_motion.Enabled
                            = mtof_p1.Enabled
                            = mtof_fall.Enabled
                            = activated;
            }
        }
        /// <summary>
        /// Shows or hide SMS led for Button2
        /// </summary>
        /// <param name="toShow"></param>
        public void ShowButt2Call(bool toShow)
        {
            if (toShow)
            {
                // Column 9 holds led_butt2_sms; copying column 11's sizing restores it to the same
                // width as the geofence LED column.
                table_controls.ColumnStyles[9].SizeType = table_controls.ColumnStyles[11].SizeType;
                table_controls.ColumnStyles[9].Width = table_controls.ColumnStyles[11].Width;
                led_butt2_sms.Show();

            }
            else
            {
                // A zero-width absolute column collapses the space so the remaining cells close
                // up.
                table_controls.ColumnStyles[9].SizeType = SizeType.Absolute;
                table_controls.ColumnStyles[9].Width = 0;
                led_butt2_sms.Hide();
            }
        }
        public void ShowMotionToggle(bool toShow)
        {
            if (toShow)
            {
                // Column 3 holds mtof_motion; it is given the same sizing as column 2, the fall
                // toggle's column.
                table_controls.ColumnStyles[3].SizeType = table_controls.ColumnStyles[2].SizeType;
                table_controls.ColumnStyles[3].Width = table_controls.ColumnStyles[2].Width;

                mtof_motion.Show();

            }
            else
            {

                // Collapses the motion column to zero width while the toggle is hidden.
                table_controls.ColumnStyles[3].SizeType = SizeType.Absolute;
                table_controls.ColumnStyles[3].Width = 0;

                mtof_motion.Hide();

            }
        }
        #endregion



    }
}
