/*
 * Builds a read-only summary form that shows, in a list view, which phone contacts the device will
 * notify and in what order. All content is produced once, in one of two constructors, and nothing
 * changes afterwards. The first constructor groups contacts by notification category in a
 * dictionary and writes one headed section per category. The second takes a single config flag,
 * splits the matching contacts into prealarm, SMS and call lists, and writes numbered steps. Both
 * constructors call InitializeComponent before touching lv_seq, because that is where lv_seq is
 * created, and call InitPlurals before any text uses the plural suffixes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using talribex.personal.Controls;
using talribex.personal.Internationalization;
using MetroFramework.Forms;

namespace talribex.personal
{
    public partial class TestSequence : MetroForm
    {
        #region enums

        /// <summary>
        /// Dictionary key for grouping in the first constructor; sections are written by
        /// enumerating dicLabels, so this declaration order does not decide the display order.
        /// </summary>
        private enum Enum_tempFlags : int
        {
            BUTTON2,
            LOW_CREDIT,
            GEOFENCE,
            AUTOTEST,
            BATTERY,
            ROOM_MONITOR
        }

        #endregion enums

        /// <summary>
        /// Only forwards to the base property; the constructors use += to append the title to the
        /// caption applied in InitializeComponent.
        /// </summary>
        public sealed override string Text
        {
            get => base.Text;
            set => base.Text = value;
        }

        /// <summary>
        /// Holds two singular/plural suffix pairs: [0]/[1] fill the HOURS format and the call and
        /// SMS count messages, and [2]/[3] fill DAYS. For example, English, day mode and period 5
        /// pick plural[3] = "s".
        /// </summary>
        private readonly string[] plural = new string[4];
        /// <summary>
        /// Filled only by the second constructor; one number can be in both _call and _sms
        /// (CALL_AND_SMS), or in both _prealarm and _call.
        /// </summary>
        private readonly List<string> _call = new List<string>();
        private readonly List<string> _prealarm = new List<string>();
        private readonly List<string> _sms = new List<string>();

        #region Constructor

        /// <summary>
        /// With this constructor the list stays empty and InitPlurals is never called, so every
        /// plural entry stays null.
        /// </summary>
        public TestSequence()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chooses suffixes from the current thread culture's two-letter language code, uppercased;
        /// any language not listed gets the English pair.
        /// </summary>
        private void InitPlurals()
        {
            switch (Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName.ToUpper())
            {
                case "IT":
                    plural[0] = "a";
                    plural[1] = "e";
                    plural[2] = "o";
                    plural[3] = "i";
                    break;

                case "PT":
                    plural[0] = "";
                    plural[1] = "s";
                    plural[2] = "";
                    plural[3] = "s";
                    break;

                case "NL":
                    plural[0] = "";
                    plural[1] = "s";
                    plural[2] = "";
                    plural[3] = "en";
                    break;

                case "DE":
                    plural[0] = "";
                    plural[1] = "n";
                    plural[2] = "";
                    plural[3] = "n";
                    break;

                case "EN":
                default:
                    plural[0] = "";
                    plural[1] = "s";
                    plural[2] = "";
                    plural[3] = "s";
                    break;
            }
        }

        /// <summary>
        /// numbers is read in parallel with phoneContactParameters by index, so it must have at
        /// least as many entries. Blank or whitespace numbers are skipped for every feature.
        /// </summary>
        public TestSequence(string title, string[] numbers, PhoneContactParameters[] phoneContactParameters,
            bool geoIsCall, string geodirection,
            TimeSpan autotestTime, bool autotestHourMode, ushort autotestPeriod, decimal credit)
        {
            InitializeComponent();
            InitPlurals();
            Text += title;
            var temp = new Dictionary<Enum_tempFlags, List<string>>();

            // Each enabled feature adds one indented line per contact. BUTTON2 can get two lines
            // for the same number (call, then SMS), and GEOFENCE gets an SMS line plus, when
            // geoIsCall is set, a call line.
            for (var i = 0; i < phoneContactParameters.Length; i++)
            {
                // battery test
                if (phoneContactParameters[i].Battery_enabled && !string.IsNullOrWhiteSpace(numbers[i]))
                    StoreInDictionary(temp, Enum_tempFlags.BATTERY,
                        $"          {Strings.TESTSEQ_SMS_INTRO} {numbers[i]}");

                // autotest
                if (phoneContactParameters[i].Autotest_enabled && !string.IsNullOrWhiteSpace(numbers[i]))
                    StoreInDictionary(temp, Enum_tempFlags.AUTOTEST,
                        $"          {Strings.TESTSEQ_SMS_INTRO} {numbers[i]}");

                // button 2 call
                if (phoneContactParameters[i].Button2CallEnabled && !string.IsNullOrWhiteSpace(numbers[i]))
                    StoreInDictionary(temp, Enum_tempFlags.BUTTON2,
                        $"          {Strings.TESTSEQ_CALL_INTRO} {numbers[i]}");

                // low credit
                if (phoneContactParameters[i].LowCredit_enabled && !string.IsNullOrWhiteSpace(numbers[i]))
                    StoreInDictionary(temp, Enum_tempFlags.LOW_CREDIT,
                        $"          {Strings.TESTSEQ_SMS_INTRO} {numbers[i]}");

                // button 2 sms
                if (phoneContactParameters[i].Button2SMSEnabled && !string.IsNullOrWhiteSpace(numbers[i]))
                    StoreInDictionary(temp, Enum_tempFlags.BUTTON2,
                        $"          {Strings.TESTSEQ_SMS_INTRO} {numbers[i]}");

                // geofence
                if (phoneContactParameters[i].GeoFence_enabled && !string.IsNullOrWhiteSpace(numbers[i]))
                {
                    StoreInDictionary(temp, Enum_tempFlags.GEOFENCE,
                        $"          {Strings.TESTSEQ_SMS_INTRO} {numbers[i]}");
                    // geoIsCall and geodirection apply to every geofence contact alike.
                    if (geoIsCall)
                    {
                        StoreInDictionary(temp, Enum_tempFlags.GEOFENCE,
                            $"          {Strings.TESTSEQ_CALL_INTRO} {numbers[i]} ({geodirection})");
                    }
                }

                // monitor
                if (phoneContactParameters[i].Room_monitor_enabled && !string.IsNullOrWhiteSpace(numbers[i]))
                    StoreInDictionary(temp, Enum_tempFlags.ROOM_MONITOR,
                        $"          {Strings.TESTSEQ_MONITOR_INTRO} {numbers[i]}");
            }

            // label
            var dicLabels = new Dictionary<Enum_tempFlags, string>();
            // The order of these entries gives the section order and headings: button 2, autotest,
            // battery, low credit, geofence, room monitor.
            dicLabels.Add(Enum_tempFlags.BUTTON2, Strings.TEST_SEQ__BUTTON2);
            dicLabels.Add(Enum_tempFlags.AUTOTEST, Strings.TEST_SEQ__AUTOTEST);
            dicLabels.Add(Enum_tempFlags.BATTERY, Strings.TEST_SEQ__BATTERY);
            dicLabels.Add(Enum_tempFlags.LOW_CREDIT, Strings.TEST_SEQ__LOWCREDIT);
            dicLabels.Add(Enum_tempFlags.GEOFENCE, Strings.TEST_SEQ__GEO);
            dicLabels.Add(Enum_tempFlags.ROOM_MONITOR, Strings.TEST_SEQ__MONITOR);
            var oneIscalled = false;
            foreach (var x in dicLabels)
            {
                // A category with no contacts gets no heading at all.
                if (!temp.ContainsKey(x.Key)) continue;
                oneIscalled = true;
                // A bold blank item used as a spacer before each section.
                lv_seq.Items.Add(GetLabel("", KnownColor.Black, true, 12)); // empty line

                lv_seq.Items.Add(GetLabel(x.Value, KnownColor.Black, true, 12));
                foreach (var xvar in temp[x.Key])
                    lv_seq.Items.Add(GetLabelFixed(xvar));

                // Adds detail lines after a section's contacts. The default case throws only when
                // dicLabels holds a key that no case handles.
                switch (x.Key)
                {
                    case Enum_tempFlags.BUTTON2:
                        break;
                    case Enum_tempFlags.GEOFENCE:
                        break;
                    case Enum_tempFlags.BATTERY:
                        break;
                    case Enum_tempFlags.ROOM_MONITOR:
                        break;
                    case Enum_tempFlags.LOW_CREDIT:
                        // The credit threshold is printed with a fixed euro sign and the decimal's
                        // default string form.
                        lv_seq.Items.Add(GetLabelFixed($"          {Strings.TESTSEQ_CREDIT_BELOW}: € {credit}"));
                        break;
                    case Enum_tempFlags.AUTOTEST:
                        lv_seq.Items.Add(
                            GetLabelFixed($"          {Strings.TEST_SEQ_AUTOTEST_TIME}: {autotestTime:hh\\:mm}"));
                        // Selects the suffix pair: in hour mode, period 1 uses plural[0] and other
                        // periods use plural[1]; in day mode with period 5, i = 2 and plural[3] is
                        // used.
                        var i = autotestHourMode ? 0 : 2;
                        lv_seq.Items.Add(GetLabelFixed(
                            $"          {Strings.TEST_SEQ_AUTOTEST_PERIOD}: {autotestPeriod} {string.Format(autotestHourMode ? Strings.HOURS : Strings.DAYS, autotestPeriod == 1 ? plural[i] : plural[i + 1])}"));
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            // Shown in blue only when no category had any contact.
            if (!oneIscalled)
                lv_seq.Items.Add(GetLabel(Strings.TESTSEQ_NOT_MANAGED_OPTIONS, KnownColor.Blue, true, 12));
        }

        /// <summary>
        /// configFlags chooses which per-contact enable flag is read. A flag with no case leaves
        /// enableProperty false, so all contacts are skipped and the not-managed warning appears.
        /// </summary>
        public TestSequence(string title, Enum_configFlags configFlags, string[] numbers,
            PhoneContactParameters[] phoneContactParameters, int waitTime,
            int betcallTime, int callTimes, int smsTimes, int totalCallsNeeded)
        {
            InitializeComponent();
            InitPlurals();
            Text += title;
            // getting phone to call and  sms

            for (var i = 0; i < phoneContactParameters.Length; i++)
            {
                var enableProperty = false;
                switch (configFlags)
                {
                    case Enum_configFlags.BUTTON_1:
                        enableProperty = phoneContactParameters[i].Button1_enabled;
                        break;
                    case Enum_configFlags.FALL:
                        enableProperty = phoneContactParameters[i].Fall_enabled;
                        break;
                    case Enum_configFlags.MOTION:
                        enableProperty = phoneContactParameters[i].Motion_enabled;
                        break;
                    case Enum_configFlags.BATTERY:
                        enableProperty = phoneContactParameters[i].Battery_enabled;
                        break;
                    case Enum_configFlags.AUTOTEST:
                        enableProperty = phoneContactParameters[i].Autotest_enabled;
                        break;
                    case Enum_configFlags.BUTTON_2_CALL:
                        enableProperty = phoneContactParameters[i].Button2CallEnabled;
                        break;
                }

                if (!enableProperty || string.IsNullOrWhiteSpace(numbers[i])) continue;
                // NOT_SET uses continue, which moves on to the next contact.
                // CALL_REQUEST_AND_RECALL puts a number in both the prealarm and call lists.
                switch (phoneContactParameters[i].CallMode)
                {
                    case Enum_CallMode.NOT_SET:
                        continue;
                    case Enum_CallMode.CALL:
                        _call.Add(numbers[i]);
                        break;
                    case Enum_CallMode.SMS:
                        _sms.Add(numbers[i]);
                        break;
                    case Enum_CallMode.CALL_AND_SMS:
                        _call.Add(numbers[i]);
                        _sms.Add(numbers[i]);
                        break;
                    case Enum_CallMode.CALL_REQUEST_AND_RECALL:
                        _prealarm.Add(numbers[i]);
                        _call.Add(numbers[i]);
                        break;
                }
            }

            // steps numbers only the sections that are present, and cnt restarts in each section.
            // For example, with no prealarm contacts the SMS section becomes Step 1.
            var oneIsAdded = false;
            var steps = 1;
            var cnt = 0;
            // seq for prealarm
            if (_prealarm.Count > 0)
            {
                var message = string.Format(Strings.TESTSEQ_PREALARM_INTRO, waitTime);
                lv_seq.Items.Add(GetLabel($"Step {steps++} - {message}", bold: true, size: 12));
                foreach (var prealarm
                    in _prealarm)
                {
                    // {++cnt,-2} left-aligns the counter in two characters; with the monospaced
                    // font this keeps the numbers lined up.
                    lv_seq.Items.Add(GetLabelFixed($"     {++cnt,-2} - {prealarm}"));
                    oneIsAdded = true;
                }

                // The wait-time note appears only when smsTimes is above 1, so plural[1] is always
                // the suffix chosen.
                if (_prealarm.Count > 0 && smsTimes > 1)
                {
                    // A plain string item, so it keeps the list view's default font.
                    lv_seq.Items.Add("");
                    message = string.Format(Strings.TESTSEQ_WAIT_TIME, smsTimes, smsTimes > 1 ? plural[1] : plural[0],
                        waitTime);
                    lv_seq.Items.Add(GetLabel($"     {message}", KnownColor.DarkRed, false));
                }

                lv_seq.Items.Add("");
                lv_seq.Items.Add("");
            }

            // seq for sms
            cnt = 0;
            if (_sms.Count > 0)
            {
                lv_seq.Items.Add(GetLabel($"Step {steps++} - {Strings.TESTSEQ_SMS_INTRO}", bold: true, size: 12));
                oneIsAdded = true;
                foreach (var sms
                    in _sms)
                {
                    lv_seq.Items.Add(GetLabelFixed($"     {++cnt,-2} - {sms}"));
                }

                lv_seq.Items.Add("");
                lv_seq.Items.Add("");
            }

            // seq for call
            cnt = 0;
            if (_call.Count > 0)
            {
                lv_seq.Items.Add(GetLabel($"Step {steps++} - {Strings.TESTSEQ_CALL_INTRO}", bold: true, size: 12));
                oneIsAdded = true;
                foreach (var call
                    in _call)
                {
                    // The message is the same for each call contact: callTimes, its suffix
                    // (plural[1] when above 1) and betcallTime.
                    var message = string.Format(Strings.TESTSEQ_CALLTIMES, callTimes, callTimes > 1 ? plural[1] : plural[0],
                        betcallTime);
                    // {call,-20} pads the number to 20 characters so the messages that follow
                    // start in the same column.
                    lv_seq.Items.Add(GetLabelFixed($"     {++cnt,-2} - {call,-20} {message}"));
                }

                lv_seq.Items.Add("");
                lv_seq.Items.Add(GetLabel($"     {string.Format(Strings.TESTSEQ_REPEATCALLINFO, totalCallsNeeded)}",
                    KnownColor.DarkRed, false));

                // Shown in red when there are fewer call contacts than calls needed; for example,
                // 2 contacts and totalCallsNeeded 3 show it.
                if (_call.Count < totalCallsNeeded)
                    lv_seq.Items.Add(GetLabel(
                        $"     {string.Format(Strings.TESTSEQ_REPEATCALLINFOERROR, totalCallsNeeded)}", KnownColor.Red,
                        bold: false));
            }

            // any activated
            if (!oneIsAdded)
            {
                // The warning text is split on '§' into separate red items, because each list view
                // item shows a single line.
                var ss = Strings.TESTSEQ_NOT_MANAGED_WARNING.Split('§');
                foreach (var s in ss)
                {
                    lv_seq.Items.Add(GetLabel(s, KnownColor.Red, true, 12));
                }
            }
        }

        #endregion Constructor

        #region method

        /// <summary>
        /// Appends to the flag's list, or creates the list on first use, so contacts keep their
        /// array order within a category.
        /// </summary>
        private static void StoreInDictionary(Dictionary<Enum_tempFlags, List<string>> dic, Enum_tempFlags flag, string str)
        {
            if (dic.ContainsKey(flag))
                dic[flag].Add(str);
            else
                dic.Add(flag, new List<string> { str });
        }

        #endregion method

        #region event handler

        /// <summary>
        /// Closing is the form's only action; the list has no other user interaction.
        /// </summary>
        private void t_Button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion event handler

        #region UI method

        /// <summary>
        /// Proportional Calibri item; unless told otherwise it is black, regular and size 10. Each
        /// call creates a new Font.
        /// </summary>
        private ListViewItem GetLabel(string text, KnownColor color = KnownColor.Black, bool bold = false, int size = 10)
        {
            return new ListViewItem(text)
            {
                ForeColor = Color.FromKnownColor(color),
                Font = new Font("Calibri", size, bold ? FontStyle.Bold : FontStyle.Regular)
            };
        }

        /// <summary>
        /// Same as GetLabel but in Courier New, which is monospaced, so the padded counters and
        /// numbers line up in columns.
        /// </summary>
        private ListViewItem GetLabelFixed(string text, KnownColor color = KnownColor.Black, bool bold = false,
            int size = 10)
        {
            return new ListViewItem(text)
            {
                ForeColor = Color.FromKnownColor(color),
                Font = new Font("Courier new", size, bold ? FontStyle.Bold : FontStyle.Regular)
            };
        }

        #endregion UI method
    }
}
