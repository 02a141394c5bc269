/*
 * Builds single screens without a device and checks what they show: the test sequence forms list
 * contacts under their steps or options, the wizard moves between pages and asks before
 * cancelling, and the help lists the guides of one language. Texts and Sections turn a sequence's
 * list view into one line per heading with the numbers below it, so the expectations compare short
 * strings. WhileAnswering runs an action that opens a modal box while a timer on the same thread
 * clicks the wanted button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using talribex.personal;
using talribex.personal.Controls;
using talribex.personal.helper;
using talribex.personal.Internationalization;
using talribex.personal.WizardPages;
using talribex.T_controls;
using Xunit;

namespace OopsAssistant.Tests
{
    /// <summary>
    /// Sharing a collection with the other Windows Forms tests keeps them from running at the same
    /// time.
    /// </summary>
    [Collection("Windows Forms")]
    public class ScreensTests
    {
        [Fact]
        public void AlarmTestListsTheContactsOfThatAlarmByTheirCallMode()
        {
            // Contact 0 gets call and SMS on Button 1, contact 1 call request and recall on Button
            // 1, contact 2 a call only on a fall, and contact 3 a call on Button 1 but a blank
            // number.
            var contacts = Enumerable.Range(0, 4).Select(i => new PhoneContactParameters()).ToArray();
            contacts[0].CallMode = Enum_CallMode.CALL_AND_SMS;
            contacts[0].Button1_enabled = true;
            contacts[1].CallMode = Enum_CallMode.CALL_REQUEST_AND_RECALL;
            contacts[1].Button1_enabled = true;
            contacts[2].CallMode = Enum_CallMode.CALL;
            contacts[2].Fall_enabled = true;
            contacts[3].CallMode = Enum_CallMode.CALL;
            contacts[3].Button1_enabled = true;
            var numbers = new[] { "0039111", "0039222", "0039333", " " };

            // The 30 reappears in the pre-alarm step's text and the 3 in the repeat-call error
            // below.
            using (var sequence = new TestSequence(" Button 1", Enum_configFlags.BUTTON_1, numbers, contacts, 30, 10, 2, 1, 3))
            {
                var texts = Texts(sequence);
                // Traced: contact 1 gets the pre-alarm step, contact 0 the SMS step, and both 0
                // and 1 the call step; contact 2 is left out, having only the fall, and contact 3
                // for its blank number.
                Assert.Equal(new[]
                {
                    $"Step 1 - {string.Format(Strings.TESTSEQ_PREALARM_INTRO, 30)}: 0039222",
                    $"Step 2 - {Strings.TESTSEQ_SMS_INTRO}: 0039111",
                    $"Step 3 - {Strings.TESTSEQ_CALL_INTRO}: 0039111 0039222"
                }, Sections(texts, "Step "));
                // two callable contacts for three calls needed
                Assert.Contains($"     {string.Format(Strings.TESTSEQ_REPEATCALLINFOERROR, 3)}", texts);
            }
            // The contacts are disposed after the sequence's form.
            foreach (var contact in contacts) contact.Dispose();
        }

        [Fact]
        public void OptionsTestListsTheContactsOfEachOption()
        {
            // Contact 0 has battery and geofence, contact 1 low credit and geofence.
            var contacts = new[] { new PhoneContactParameters(), new PhoneContactParameters() };
            contacts[0].CallMode = contacts[1].CallMode = Enum_CallMode.ONLY_OPTIONS;
            contacts[0].Battery_enabled = true;
            contacts[0].GeoFence_enabled = true;
            contacts[1].LowCredit_enabled = true;
            contacts[1].GeoFence_enabled = true;

            // Only these three option headings are kept; each contact's number shows twice under
            // the geofence heading, as two rows.
            using (var sequence = new TestSequence(" Options", new[] { "0039111", "0039222" }, contacts, true, "out",
                new TimeSpan(9, 30, 0), false, 3, 5.5m))
            {
                Assert.Equal(new[]
                {
                    $"{Strings.TEST_SEQ__BATTERY}: 0039111",
                    $"{Strings.TEST_SEQ__LOWCREDIT}: 0039222",
                    $"{Strings.TEST_SEQ__GEO}: 0039111 0039111 0039222 0039222"
                }, Sections(Texts(sequence), Strings.TEST_SEQ__BATTERY, Strings.TEST_SEQ__LOWCREDIT, Strings.TEST_SEQ__GEO));
            }
            foreach (var contact in contacts) contact.Dispose();
        }

        [Fact]
        public void WizardStepsOnlyPastValidPagesAndCancelsOnYes()
        {
            using (var form = new Form())
            {
                var wizard = new Wizard { Dock = DockStyle.Fill };
                form.Controls.Add(wizard);
                // The wizard runs in a shown form while its buttons are clicked.
                form.Show();
                // The current page is the single control inside metroPanel_page.
                var page = (Panel)wizard.Controls.Find("metroPanel_page", true).Single();
                Button Button(string name) => (Button)wizard.Controls.Find(name, true).Single();
                var cancelled = 0;
                wizard.CancelEvent += (s, e) => cancelled++;

                Assert.IsType<WizardPage_intro>(page.Controls.Cast<Control>().Single());
                Button("butt_wizardNext").PerformClick();
                var deviceId = Assert.IsType<WizardPage_deviceID>(page.Controls.Cast<Control>().Single());

                // empty fields: a warning, and the page stays
                Assert.True(WhileAnswering(Utility.ButtonCaption.Enum_button.Ok, () => Button("butt_wizardNext").PerformClick()));
                Assert.Same(deviceId, page.Controls.Cast<Control>().Single());

                // Filled fields let Next move on to the phone book page.
                deviceId.Controls.Find("mtb_id", true).Single().Text = "Grandma";
                deviceId.Controls.Find("mtb_pwd", true).Single().Text = "1234";
                Button("butt_wizardNext").PerformClick();
                Assert.IsType<WizardPage_phonebook>(page.Controls.Cast<Control>().Single());
                Button("butt_wizardPrevious").PerformClick();
                Assert.Same(deviceId, page.Controls.Cast<Control>().Single());

                // No keeps the wizard open; only Yes raises CancelEvent.
                Assert.True(WhileAnswering(Utility.ButtonCaption.Enum_button.No, () => Button("butt_wizardCancel").PerformClick()));
                Assert.Equal(0, cancelled);
                Assert.True(WhileAnswering(Utility.ButtonCaption.Enum_button.Yes, () => Button("butt_wizardCancel").PerformClick()));
                Assert.Equal(1, cancelled);
            }
        }

        [Fact]
        public void HelpListsTheGuideOfTheLanguageAndHasNoneForAMissingOne()
        {
            // Both helpers use the same title and differ only in the file prefix; only the English
            // one finds guide data.
            using (var english = new Helper("Oops Assistant", "Ass_EN_", null, false, true))
            using (var german = new Helper("Oops Assistant", "Ass_DE_", null, false, true))
            {
                Assert.True(english.HasData);
                var list = english.Controls.OfType<ListBox>().Single();
                Assert.Equal("!!!Update and troubleshooting.htm", list.Items[0]);
                Assert.False(german.HasData);
            }
        }

        /// <summary>
        /// The texts of the form's single list view, one per row, in order.
        /// </summary>
        private static List<string> Texts(Form sequence) =>
            sequence.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text).ToList();

        /// <summary>
        /// Each heading line (starting with one of the given texts) with the numbers of the contact
        /// rows below it, as "heading: number number".
        /// </summary>
        private static IEnumerable<string> Sections(List<string> texts, params string[] headings)
        {
            var sections = new List<string>();
            foreach (var text in texts)
            {
                // A contact row starts with whitespace; the greedy .* makes the group capture the
                // last number on the row that starts with 0039.
                var number = Regex.Match(text, @"^\s.*\b(0039\d+)", RegexOptions.Singleline);
                // A heading opens a new section, and number rows before any heading are dropped:
                // ["Step 1 - x", "  a 0039222"] gives ["Step 1 - x: 0039222"].
                if (headings.Any(text.StartsWith))
                    sections.Add(text + ":");
                else if (number.Success && sections.Count > 0)
                    sections[sections.Count - 1] += " " + number.Groups[1].Value;
            }
            return sections;
        }

        /// <summary>
        /// Runs an action that opens a Metro message box and answers it with the given button;
        /// tells whether a box was answered.
        /// </summary>
        private static bool WhileAnswering(Utility.ButtonCaption.Enum_button caption, Action action)
        {
            var answered = false;
            // A Forms timer ticks on this thread, and a modal box pumps its messages, so the tick
            // can click the button while action() waits.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var button = Application.OpenForms.OfType<MetroMsgBox>().Where(f => !f.InvokeRequired)
                    .SelectMany(Descendants).OfType<Button>()
                    .FirstOrDefault(b => Equals(b.Tag, caption) && b.Visible);
                // No matching box yet: the timer tries again on its next tick.
                if (button == null) return;
                answered = true;
                button.PerformClick();
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // The timer stops even if the action throws; answered stays false when no box ever
                // matched.
                timer.Dispose();
            }
            return answered;
        }

        /// <summary>
        /// Depth first: each control is followed by its own descendants.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
    }
}
