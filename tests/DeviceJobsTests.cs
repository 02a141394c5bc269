/*
 * Drives the real main window against a simulated device through one shared fixture. The fixture
 * starts the device script, builds the window on a thread of its own and waits for the password
 * prompt; each test then borrows the fixture through the "main window" collection. Every read or
 * change of a window control goes through Ui, which marshals the call onto the window's thread and
 * gives up after 60 seconds. Private controls and handlers are reached by reflection through Get
 * and Call. Tests share one window and one device, so each first brings them to a known state with
 * Working or WaitForPassword. Message boxes are answered by a timer on the window thread inside
 * Answering, which also collects their texts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MetroFramework.Controls;
using talribex.personal;
using talribex.personal.Controls;
using talribex.personal.hardware;
using talribex.personal.Internationalization;
using talribex.T_controls;
using Xunit;

namespace OopsAssistant.Tests
{
    /// <summary>
    /// Starts the simulated device and the program's main window on a thread of its own, as
    /// Program starts them, and waits until the window has read the device and asks its password.
    /// </summary>
    public sealed class MainWindowFixture : IDisposable
    {
        /// <summary>The password the simulated device leaves the factory with.</summary>
        internal const string DEVICE_PASSWORD = "1234";

        /// <summary>
        /// Disposed only after the window itself, in Dispose, so the window is never left without
        /// the thread that owns it.
        /// </summary>
        private readonly FormThread uiThread;
        /// <summary>
        /// Assigned inside the thread's callback; the other members reach it through Ui, Get and
        /// Call.
        /// </summary>
        internal MainForm Form;

        public MainWindowFixture()
        {
            // The device script runs before the window exists, and WaitForPassword below needs the
            // window to have read it; Dispose stops the script again.
            DeviceFixture.Script("start");
            uiThread = new FormThread(() => {
                // ApplySettings runs before the MainForm constructor, on the same thread that will
                // own the window's handles.
                ProductSettings.ApplySettings();
                Form = new MainForm(new CultureInfo("en-US"), Customization.TALRIBEX, false, false, false, false, "", -1);
            }, "the window");
            // The constructor returns only once the window asks the password and its prompt holds
            // the device's one, within 60 seconds.
            WaitForPassword();
        }

        /// <summary>Runs on the window's thread; a window that stays busy (a box nobody answers) fails the test.</summary>
        internal T Ui<T>(Func<T> read)
        {
            // BeginInvoke queues the delegate on the window's message loop instead of blocking as
            // Invoke would, so the test thread can stop waiting after 60 seconds when a modal box
            // holds that loop; EndInvoke then hands back the delegate's result or rethrows what it
            // threw.
            var call = Form.BeginInvoke(read);
            Assert.True(call.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(60)), "the window did not answer");
            return (T)Form.EndInvoke(call);
        }

        /// <summary>
        /// The action is wrapped in a Func returning 0, so both overloads share one timeout path.
        /// </summary>
        internal void Ui(Action action) => Ui(() => { action(); return 0; });

        /// <summary>A private field of the window (its controls, its state).</summary>
        internal T Get<T>(string field) => (T)typeof(MainForm).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);

        /// <summary>
        /// The handler gets a null sender and empty arguments and runs on the calling thread, so
        /// tests call it from inside Ui or an Answering action.
        /// </summary>
        internal void Call(string handler) => typeof(MainForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, new object[] { null, EventArgs.Empty });

        /// <summary>
        /// Each read is one round trip to the window thread, which lets the Wait predicates poll
        /// it.
        /// </summary>
        internal Enum_state State => Ui(() => Get<Enum_state>("GUI_actualStatus"));

        internal void WaitForPassword()
        {
            // The state alone does not end the wait: the prompt's Password must also equal
            // DEVICE_PASSWORD, both within 60 seconds.
            DeviceFixture.Wait(() => State == Enum_state.PASSWORD_REQ && Ui(() => Get<PasswordControl>("thePwdControl").Password) == DEVICE_PASSWORD, 60);
        }

        /// <summary>Types a password in the window's prompt and confirms it.</summary>
        internal void Type(string password)
        {
            Ui(() => {
                var prompt = Get<PasswordControl>("thePwdControl");
                // The prompt must hold exactly one text box and one button; Single throws
                // otherwise, which fails the test from inside Ui.
                prompt.Controls.OfType<MetroTextBox>().Single().Text = password;
                prompt.Controls.OfType<MetroButton>().Single().PerformClick();
            });
        }

        /// <summary>Brings the window to work on the device: connected, read and unlocked.</summary>
        internal void Working()
        {
            // Already working: nothing to do, whatever the last test left behind.
            if (State == Enum_state.WORKING) return;
            // From any other state, for example after a disconnect test, the window must first
            // reach the prompt before the password can be typed.
            WaitForPassword();
            Type(DEVICE_PASSWORD);
            // The window gets ten seconds to unlock after the right password.
            DeviceFixture.Wait(() => State == Enum_state.WORKING, 10);
        }

        /// <summary>
        /// Runs an action on the window's thread while every message box it opens, then or until
        /// <paramref name="until"/> holds, is answered with the given button; returns the boxes' texts.
        /// </summary>
        internal List<string> Answering(Utility.ButtonCaption.Enum_button caption, Action action, Func<bool> until = null)
        {
            // texts is filled only by the timer on the window thread and returned after the timer
            // is disposed there, so no tick can add to it once it is read.
            var texts = new List<string>();
            System.Windows.Forms.Timer timer = null;
            Ui(() => {
                // A Windows Forms timer ticks on the thread that creates it, here the window's, so
                // its handler can touch the boxes directly; a modal box's own message loop keeps
                // it ticking while action() is blocked.
                timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => {
                    // InvokeRequired keeps only boxes owned by this thread; ToList copies
                    // OpenForms first, since a click may close a box and change the collection.
                    foreach (var box in Application.OpenForms.OfType<MetroMsgBox>().Where(f => !f.InvokeRequired).ToList())
                    {
                        // The wanted button is the visible one whose Tag equals the caption; a box
                        // without it stays open for a later tick.
                        var button = Descendants(box).OfType<Button>().FirstOrDefault(b => Equals(b.Tag, caption) && b.Visible);
                        if (button == null) continue;
                        // The box's text is all its MetroLabel texts joined by spaces, taken
                        // before the click closes it.
                        texts.Add(string.Join(" ", Descendants(box).OfType<MetroLabel>().Select(l => l.Text)));
                        button.PerformClick();
                    }
                };
                timer.Start();
                // action runs in the same Ui call that started the timer, so boxes it opens
                // modally are answered while it waits on them.
                action();
            });
            // With until, the timer goes on answering boxes that open later, for up to 30 seconds,
            // until the condition holds.
            if (until != null) DeviceFixture.Wait(until, 30);
            // The timer is disposed on its own thread; boxes opened after this are no longer
            // answered.
            Ui(() => timer.Dispose());
            return texts;
        }

        /// <summary>
        /// Depth first: each control is followed by its own descendants, so buttons and labels
        /// inside panels are found too.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        public void Dispose()
        {
            // The window is disposed on its thread before that thread is ended, and the device
            // script is stopped last.
            Ui(Form.Dispose);
            uiThread.Dispose();
            DeviceFixture.Script("stop");
        }
    }

    /// <summary>
    /// Tests in this collection share one MainWindowFixture and run one after another, never in
    /// parallel.
    /// </summary>
    [CollectionDefinition("main window")]
    public class MainWindowCollection : ICollectionFixture<MainWindowFixture>
    {
    }

    /// <summary>The device jobs of the main window, run against the simulated device.</summary>
    [Collection("main window")]
    public class DeviceJobsTests
    {
        private readonly MainWindowFixture window;

        public DeviceJobsTests(MainWindowFixture window)
        {
            this.window = window;
        }

        private T Get<T>(string field) => window.Get<T>(field);

        /// <summary>
        /// Only direct children of the footer bar are searched (searchAllChildren false), and
        /// exactly one must carry the name.
        /// </summary>
        private Button FooterLink(string name) => (Button)Get<FooterBar>("footerBar1").Controls.Find(name, false).Single();

        /// <summary>
        /// The device memory holds the parameter as UTF-8 bytes; trailing NUL characters are
        /// trimmed off before comparing.
        /// </summary>
        private static string Stored(string parameter) => Encoding.UTF8.GetString(DeviceFixture.DeviceMemory()[parameter]).TrimEnd('\0');

        [Fact]
        public void ReloadReadsEveryParameterAgainWithTheSpinnersProgress()
        {
            window.Working();
            // The number is changed only in the window, so the reload can be seen putting back the
            // stored value.
            window.Ui(() => Get<PhoneTextControl>("tb_number_3").Text = "3339999999");

            // The reload asks for confirmation; Yes accepts it, and the state then passes through
            // LOADING back to WORKING.
            window.Answering(Utility.ButtonCaption.Enum_button.Yes, () => Get<ToolStripMenuItem>("reloadConfigurationToolStripMenuItem").PerformClick());
            DeviceFixture.Wait(() => window.State == Enum_state.LOADING, 10);
            DeviceFixture.Wait(() => window.State == Enum_state.WORKING, 60);

            Assert.Equal(Stored("PARAM_TELEPHONE_NUMBER_3"), window.Ui(() => Get<PhoneTextControl>("tb_number_3").Text));
            Assert.Equal("1300", window.Ui(() => Get<MetroLabel>("lbl_fwVersion").Text));
            var progress = window.Ui(() => Get<OopsSpinner>("theSpinner").Controls.OfType<ProgressBar>().Single());
            // The spinner's bar must count more than half of PARAMETERS_ASKED requests.
            Assert.True(progress.Maximum > DeviceFixture.PARAMETERS_ASKED / 2, $"{progress.Maximum} requests");
            // every request but the last, whose sending empties the queue and ends the loading
            Assert.Equal(progress.Maximum - 1, progress.Value);
        }

        [Fact]
        public void PromptAcceptsTheDevicePasswordAndRefusesAnother()
        {
            // A window left working by an earlier test is disconnected and connected again, so the
            // prompt comes back.
            if (window.State == Enum_state.WORKING)
            {
                window.Answering(Utility.ButtonCaption.Enum_button.Yes, () => FooterLink("mlink_disconnect").PerformClick());
                window.Ui(() => FooterLink("mlink_connect").PerformClick());
            }
            window.WaitForPassword();

            window.Type("4321");
            // A wrong password leaves the window at the prompt; the state is read right after Type
            // returns.
            Assert.Equal(Enum_state.PASSWORD_REQ, window.State);
            window.Type(MainWindowFixture.DEVICE_PASSWORD);
            DeviceFixture.Wait(() => window.State == Enum_state.WORKING, 10);
        }

        [Fact]
        public void FooterDisconnectEmptiesTheWindowAndConnectReadsTheDeviceAgain()
        {
            window.Working();

            // Disconnect asks once, so Answering returns exactly one box text.
            var disconnect = window.Answering(Utility.ButtonCaption.Enum_button.Yes, () => FooterLink("mlink_disconnect").PerformClick());
            Assert.Single(disconnect);
            Assert.Equal(Enum_state.IDLE, window.State);
            // A disconnected window shows "-" in place of the IMEI.
            Assert.Equal("-", window.Ui(() => Get<MetroLabel>("lbl_IMEI").Text));
            Assert.True(window.Ui(() => FooterLink("mlink_connect").Visible));

            // Connect is clicked on the window's thread; the window then reads the device again
            // and asks its password.
            window.Ui(() => FooterLink("mlink_connect").PerformClick());
            window.WaitForPassword();
            Assert.Equal("1300", window.Ui(() => Get<MetroLabel>("lbl_fwVersion").Text));
        }

        [Fact]
        public void UnpluggingEmptiesTheWindowAndPluggingConnectsAgain()
        {
            window.Working();

            // Stopping the device script plays the unplugging; the window must notice it by itself
            // within 20 seconds.
            DeviceFixture.Script("stop");
            DeviceFixture.Wait(() => window.State == Enum_state.IDLE, 20);
            // The footer's connection text is compared with the localized strings.
            Assert.Equal(Strings.USB_DISCONNECTED, window.Ui(() => Get<FooterBar>("footerBar1").ConnectionString));

            DeviceFixture.Script("start");
            window.WaitForPassword();
            Assert.Equal(Strings.USB_CONNECTED, window.Ui(() => Get<FooterBar>("footerBar1").ConnectionString));
        }

        [Fact]
        public void StatusTabShowsWhatTheDeviceReportsAndKeepsPolling()
        {
            window.Working();
            // Each call is a round trip of its own to the window thread.
            string Label(string name) => window.Ui(() => Get<MetroLabel>(name).Text);
            // the direction is the last answer of a status poll
            DeviceFixture.Wait(() => Label("lbl_IMEI").Length == 15 && Label("lbl_GPSDirection") != "-", 20);

            // The expected values are those of the simulated device; the dates are parsed with the
            // invariant culture.
            Assert.Equal("18640425", Label("lbl_serialnumber"));
            Assert.Equal(new DateTime(2018, 5, 14), DateTime.Parse(Label("lbl_productionDate"), CultureInfo.InvariantCulture));
            Assert.Equal(new DateTime(2024, 3, 15), DateTime.Parse(Label("lbl_fwDate"), CultureInfo.InvariantCulture));
            Assert.Equal("GSM module 1.0", Label("lbl_ModuleInfo"));
            Assert.InRange(double.Parse(Label("lbl_batteryVoltage"), CultureInfo.InvariantCulture), 3.4, 4.2);
            Assert.InRange(double.Parse(Label("lbl_GPSlatitude"), CultureInfo.InvariantCulture), 45.46, 45.47);
            Assert.InRange(double.Parse(Label("lbl_GPSDirection"), CultureInfo.InvariantCulture), 0, 360);
            Assert.InRange(window.Ui(() => Get<MetroProgressPlus>("progr_gsm").Value), 1, 4);
            var time = Label("lbl_UTCtime");
            // A changing UTC time shows that polling goes on after the first answers.
            DeviceFixture.Wait(() => Label("lbl_UTCtime") != time, 10);
        }

        [Fact]
        public void WriteSendsOnlyTheChangedNumberAndReadsItBack()
        {
            window.Working();
            // The device memory is taken before the edit, so every parameter can be compared
            // afterwards.
            var before = DeviceFixture.DeviceMemory();
            // The number alternates so the edit always differs from what an earlier run stored:
            // with 3331234567 stored, 3337654321 is written, otherwise 3331234567.
            var number = Stored("PARAM_TELEPHONE_NUMBER_1") == "3331234567" ? "3337654321" : "3331234567";
            window.Ui(() => Get<PhoneTextControl>("tb_number_1").Text = number);

            // Commit's confirmations are answered Yes until the device holds the new number and
            // the window is back to WORKING.
            window.Answering(Utility.ButtonCaption.Enum_button.Yes, () => Get<Button>("butt_commit").PerformClick(),
                () => Stored("PARAM_TELEPHONE_NUMBER_1") == number && window.State == Enum_state.WORKING);
            // The window's own memory must then report no pending change left.
            DeviceFixture.Wait(() => window.Ui(() => Get<DeviceMemory>("_myMemory").GetVariation().Count) == 0, 10);

            var after = DeviceFixture.DeviceMemory();
            // Only keys whose bytes differ from the earlier read are listed, and that list must be
            // just the first number.
            Assert.Equal(new[] { "PARAM_TELEPHONE_NUMBER_1" }, after.Keys.Where(k => !after[k].SequenceEqual(before[k])));
        }

        [Fact]
        public void InvalidNumberShowsItsErrorAndNoKeepsItMarked()
        {
            window.Working();
            // The control itself is fetched, so later lines can reach its text and colour, still
            // through Ui.
            var number = window.Ui(() => Get<PhoneTextControl>("tb_number_2"));
            var stored = window.Ui(() => number.Text);

            // The two-digit number fails validation, and its error box is answered No.
            var boxes = window.Answering(Utility.ButtonCaption.Enum_button.No, () => {
                number.Text = "12";
                number.ForceValidationWithoutWarning();
            });
            // The colour is read while the invalid text is still in place, before the stored text
            // is put back.
            var marked = window.Ui(() => number.BackColor);
            window.Ui(() => number.Text = stored);

            Assert.Equal(new[] { Strings.PHONE_ERROR }, boxes);
            Assert.Equal(number.ErrorBackColor, marked);
        }

        [Fact]
        public void SimLockShowsTheIccidAndARefusedLockItsError()
        {
            window.Working();
            var iccid = window.Ui(() => Get<TextControl>("param_ICCIDLock"));

            // The SIM commands join the status poll's queue, which drops what comes while it is full:
            // they are given just after a poll.
            void AfterStatusPoll()
            {
                // Waits up to 10 seconds for the direction label to differ from its current text.
                var direction = window.Ui(() => Get<MetroLabel>("lbl_GPSDirection").Text);
                DeviceFixture.Wait(() => window.Ui(() => Get<MetroLabel>("lbl_GPSDirection").Text) != direction, 10);
            }

            AfterStatusPoll();
            // Unlock is confirmed with Yes, and it counts as done once the ICCID field is empty.
            window.Answering(Utility.ButtonCaption.Enum_button.Yes, () => window.Call("butt_unlock_Click_1"), () => window.Ui(() => iccid.Value) == "");
            // The simulated device is told to answer CODE_LockWithCurrentSim with
            // ANSWER_UpdateParamFail.
            DeviceFixture.Fault("refuse CODE_LockWithCurrentSim ANSWER_UpdateParamFail");
            var boxes = new List<string>();
            AfterStatusPoll();
            // The lock's confirmation is answered Yes, and its box texts join the list.
            boxes.AddRange(window.Answering(Utility.ButtonCaption.Enum_button.Yes, () => window.Call("butt_autoLock_Click_1")));
            // Boxes that open later are answered Ok until the ICCID is filled and no Metro box is
            // left open.
            boxes.AddRange(window.Answering(Utility.ButtonCaption.Enum_button.Ok, () => { },
                () => window.Ui(() => iccid.Value != "" && !Application.OpenForms.OfType<MetroMsgBox>().Any())));

            Assert.Equal("8939100000000000001", window.Ui(() => iccid.Value));
            Assert.Contains(Strings.WRITE_COMMAND_ERROR, boxes);
            // the lock is tried again and done
            Assert.Contains(Strings.DONE, boxes);
        }

        [Fact]
        public void PhoneBookKeepsEachButton2RoleOnOneContactAndClearEmptiesARow()
        {
            window.Working();
            window.Ui(() => {
                // The contacts sit on the alarm destinations tab, which is selected before they
                // are changed.
                Get<MetroTabControl>("mTabBlock").SelectedTab = Get<MetroTabPage>("mTab_alarmsDest");
                var first = Get<PhoneContactParameters>("pb_alarm_5");
                var second = Get<PhoneContactParameters>("pb_alarm_6");
                first.Button2SMSEnabled = true;
                second.Button2CallEnabled = true;
                // Giving Button 2 calls to the second contact took Button 2 SMS away from the
                // first.
                Assert.False(first.Button2SMSEnabled);
                first.Button2CallEnabled = true;
                // Moving Button 2 calls to the first contact clears them on the second.
                Assert.False(second.Button2CallEnabled);

                var number = Get<PhoneTextControl>("tb_number_6");
                number.Text = "3331112222";
                // A number in the row makes its mode combo usable.
                Assert.True(second.Controls.Find("combo_mode", true).Single().Enabled);
                second.CallMode = Enum_CallMode.CALL;
                // Clear empties the row: the number, the call mode back to NOT_SET and the combo
                // disabled.
                Get<Button>("mbut_clear_6").PerformClick();
                Assert.Equal("", number.Text);
                Assert.Equal(Enum_CallMode.NOT_SET, second.CallMode);
                Assert.False(second.Controls.Find("combo_mode", true).Single().Enabled);
                // Clearing row 5 also takes away its Button 2 role.
                Get<Button>("mbut_clear_5").PerformClick();
                Assert.False(first.Button2CallEnabled);
            });
        }

        [Fact]
        public void FixedLineThatShouldGetSmsIsQuestionedBeforeWriting()
        {
            window.Working();
            window.Ui(() => {
                // Row 4 gets a number, CALL_AND_SMS and Button 1, so it is set to receive an SMS.
                var number = Get<PhoneTextControl>("tb_number_4");
                number.Text = "06 6982 0000";
                number.ForceValidationWithoutWarning();
                var contact = Get<PhoneContactParameters>("pb_alarm_4");
                contact.CallMode = Enum_CallMode.CALL_AND_SMS;
                contact.Button1_enabled = true;
            });

            // The commit's single question is answered No, so nothing is written.
            var boxes = window.Answering(Utility.ButtonCaption.Enum_button.No, () => Get<Button>("butt_commit").PerformClick());
            window.Ui(() => {
                Get<MetroTabControl>("mTabBlock").SelectedTab = Get<MetroTabPage>("mTab_alarmsDest");
                // Row 4 is cleared, so the tests that follow do not meet the edit.
                Get<Button>("mbut_clear_4").PerformClick();
            });

            Assert.Equal(new[] { Strings.NUMBER_MAY_MISS_SMS }, boxes);
            // The device's fourth number has stayed as it was.
            Assert.Equal("", Stored("PARAM_TELEPHONE_NUMBER_4"));
        }
    }
}
