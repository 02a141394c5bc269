/*
 * Tests four phone book controls: a phone field that validates a number against a region code, the
 * flag word of a contact, and the column widths a contact hides for old firmware. They also check
 * a password prompt. Each test builds its control inside a using block and drives it through
 * public members, events or its child controls, then checks the resulting state. The password test
 * shows a real form, which is why the class joins the shared Windows Forms collection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;
using talribex.personal.Controls;
using Xunit;

namespace OopsAssistant.Tests
{
    // Windows Forms on Mono drives the display through one shared driver: the classes that show
    // windows or run a dialog's message loop share this collection, so they never run at once.
    [Collection("Windows Forms")]
    public class PhoneBookControlsTests
    {
        /// <summary>
        /// Each flag with value n adds 2^n (n = 3 adds 8), so distinct flags give one bit each;
        /// because the values are summed rather than OR-ed, a repeated flag would carry into a
        /// higher bit.
        /// </summary>
        private static uint Bits(params Enum_configFlags[] flags) => (uint)flags.Sum(f => 1 << (int)f);

        [Fact]
        public void PhoneNumberIsCheckedForTheRegionAndAFixedLineMayMissSms()
        {
            // An Icon is attached so validation has somewhere to report the line type and SMS
            // ability.
            using (var box = new PhoneTextControl { Icon = new PhoneIcon() })
            {
                // This stays null unless PhoneNumberError fires, so null means the number passed.
                Tuple<string, string> error = null;
                box.PhoneNumberError += (s, e) => error = e.Data;
                box.RegionalCode = "+39";

                box.Text = "06 6982 0000";
                box.ForceValidationWithoutWarning();
                Assert.Null(error);
                Assert.False(box.Icon.CanReceiveSMS);
                Assert.Equal("fixed line", box.Icon.Description);

                // "12" is too short for +39, so the event carries the text and the region name,
                // and the icon goes back to claiming SMS.
                box.Text = "12";
                box.ForceValidationWithoutWarning();
                Assert.Equal(Tuple.Create("12", "Italy"), error);
                Assert.True(box.Icon.CanReceiveSMS);
            }
        }

        [Fact]
        public void ContactFlagsAreParsedAndComposedBack()
        {
            using (var contact = new PhoneContactParameters())
            {
                // Five flags: three options plus both mode bits, which together read as
                // CALL_AND_SMS.
                uint cfg = Bits(Enum_configFlags.BUTTON_1, Enum_configFlags.BATTERY, Enum_configFlags.GEOFENCE, Enum_configFlags.MODE_CALL, Enum_configFlags.MODE_SMS);
                contact.ParseConfiguration(cfg);
                Assert.Equal(Enum_CallMode.CALL_AND_SMS, contact.CallMode);
                Assert.True(contact.Button1_enabled && contact.Battery_enabled && contact.GeoFence_enabled);
                Assert.False(contact.Fall_enabled || contact.Autotest_enabled);
                // A full alarm set must round-trip to the same word.
                Assert.Equal(cfg, contact.GetConfiguration());

                // Without a main alarm the call mode is not written: the options stay, alone.
                contact.ParseConfiguration(Bits(Enum_configFlags.BATTERY, Enum_configFlags.MODE_CALL));
                Assert.Equal(Enum_CallMode.CALL, contact.CallMode);
                Assert.Equal(Bits(Enum_configFlags.BATTERY), contact.GetConfiguration());
                // Re-reading the written word, which has no mode bits, gives ONLY_OPTIONS rather
                // than CALL.
                contact.ParseConfiguration(contact.GetConfiguration());
                Assert.Equal(Enum_CallMode.ONLY_OPTIONS, contact.CallMode);

                // Choosing "not set" turns the options off, and none of them is written.
                contact.CallMode = Enum_CallMode.NOT_SET;
                Assert.Equal(0u, contact.GetConfiguration());
            }
        }

        // The column sizes come from the control's .resx (its table's LayoutSettings); the firmware
        // check of MainForm hides and shows the motion and button 2 SMS columns by index.
        [Fact]
        public void OldFirmwareHidesTheMotionAndButton2SmsColumnsOfAContact()
        {
            using (var contact = new PhoneContactParameters())
            {
                // ColumnStyles is the live collection, so reading it after the Show calls sees
                // their changes.
                var columns = contact.Controls.OfType<TableLayoutPanel>().Single().ColumnStyles;
                contact.ShowMotionToggle(false);
                contact.ShowButt2Call(false);
                // Column 3 is the motion column and column 9 is the button 2 SMS column; both
                // collapse to zero width.
                Assert.Equal((SizeType.Absolute, 0f, 0f), (columns[3].SizeType, columns[3].Width, columns[9].Width));

                contact.ShowMotionToggle(true);
                contact.ShowButt2Call(true);
                Assert.True(columns[3].Width > 0);
                // When shown again, column 9 takes the same style as column 11.
                Assert.Equal((columns[11].SizeType, columns[11].Width), (columns[9].SizeType, columns[9].Width));
            }
        }

        [Fact]
        public void PasswordControlAcceptsTheDevicePasswordOnly()
        {
            using (var form = new Form())
            {
                var control = new PasswordControl { Password = "1234" };
                form.Controls.Add(control);
                // PerformClick only acts on a button that can be selected, which needs a visible
                // parent form.
                form.Show();
                int right = 0, wrong = 0;
                control.RightPasswordEvent += (s, e) => right++;
                control.WrongPasswordEvent += (s, e) => wrong++;
                var box = control.Controls.OfType<MetroTextBox>().Single();
                var ok = control.Controls.OfType<MetroButton>().Single();

                box.Text = "4321";
                ok.PerformClick();
                // A wrong entry raises WrongPasswordEvent once and never RightPasswordEvent.
                Assert.Equal((0, 1), (right, wrong));

                box.Text = "1234";
                ok.PerformClick();
                Assert.Equal((1, 1), (right, wrong));
                // After the right password, the box is cleared.
                Assert.Equal(string.Empty, box.Text);
            }
        }
    }
}
