using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;
using talribex.T_controls;
using Xunit;

namespace OopsAssistant.Tests
{
    /// <summary>
    /// Tests in one xunit collection run one after another; these open real forms and modal boxes.
    /// </summary>
    [Collection("Windows Forms")]
    public class ControlsTests
    {
        [Fact]
        public void TextBoxWithRulesAcceptsOnlyTextMatchingItsRule()
        {
            using (var box = new TextBoxWithRules { ValidSet = "^[0-9]+$" })
            {
                box.Text = "123";
                Assert.True(box.IsValid);
                box.Text = "12a";
                Assert.False(box.IsValid);
                Assert.Equal(box.ErrorBackColor, box.BackColor);
                box.Text = "";
                Assert.False(box.IsValid);

                // The rule is checked again when AllowEmpty changes, so the empty text turns valid
                // without a new Text.
                box.AllowEmpty = true;
                Assert.True(box.IsValid);
                // Reversed turns the verdict around: text matching the rule is now the invalid
                // one.
                box.Reversed = true;
                box.Text = "123";
                Assert.False(box.IsValid);
            }
        }

        [Fact]
        public void AdvTextBoxAcceptsOnlyTextMatchingItsCustomRule()
        {
            using (var box = new AdvTextBox { CustomRegularExpression = "^[0-9A-F]+$" })
            {
                box.ValidationMode = AdvTextBox.ContentType.CUSTOM;
                box.Text = "1F";
                Assert.True(box.IsValid);
                box.Text = "1G";
                Assert.False(box.IsValid);
                box.Text = "";
                Assert.False(box.IsValid);
                // With Reversed, text that does not match the custom rule is the valid one.
                box.Reversed = true;
                box.Text = "1G";
                Assert.True(box.IsValid);
            }
        }

        [Fact]
        public void PasswordTextBoxScoresWeakAndStrongPasswords()
        {
            using (var box = new PasswordTextBox { NeededPasswordStrength = PasswordTextBox.PasswordStrength.Strong })
            {
                var scores = new List<PasswordTextBox.PasswordStrength>();
                box.StrengthChangedEvent += (s, strength) => scores.Add(strength);

                box.Text = "abcdefgh";
                Assert.False(box.IsValid);
                box.Text = "Abcdefgh12!?";
                Assert.True(box.IsValid);

                // Exactly two scores, one per Text set, so the event fires once per text and
                // reports no step in between.
                Assert.Equal(new[] { PasswordTextBox.PasswordStrength.VeryWeak, PasswordTextBox.PasswordStrength.VeryStrong }, scores.ToArray());
            }
        }

        [Fact]
        public void T_messageBoxReturnsTheButtonPressed()
        {
            // A static switch, so it stays off for every later test in the process.
            T_messageBox.EnableSound = false;
            var answer = WhileClicking<T_Button>(Utility.ButtonCaption.Enum_button.NO,
                () => T_messageBox.Show("Overwrite the device settings?", "Question", T_MsgBoxButtons.YesNoCancel, T_MsgBoxIcon.Question));

            Assert.Equal(DialogResult.No, answer);
        }

        [Fact]
        public void TMetroMessageBoxReturnsTheAnswerClicked()
        {
            var answer = WhileClicking<MetroButton>(Utility.ButtonCaption.Enum_button.Yes,
                () => TMetroMessageBox.Show(null, "Disconnect the device?", "Warning", MetroMsgBoxButtons.YesNo, MetroMsgBoxIcon.Warning));

            Assert.Equal(DialogResult.Yes, answer);
        }

        [Fact]
        public void TMetroMessageBoxOpensCentredOverTheWindowOfItsCaller()
        {
            using (var window = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(300, 200, 600, 400) })
            using (var caller = new Panel { Dock = DockStyle.Fill })
            {
                window.Controls.Add(caller);
                window.Show();
                var box = Rectangle.Empty;
                WhileClicking<MetroButton>(Utility.ButtonCaption.Enum_button.Ok,
                    () => TMetroMessageBox.Show(caller, "Configuration saved", "Info", MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Info),
                    shown => box = shown.Bounds);

                // The window's centre is (300 + 600 / 2, 200 + 400 / 2) = (600, 400); the box's
                // centre may miss it by up to 30 pixels.
                Assert.InRange(box.X + box.Width / 2, 600 - 30, 600 + 30);
                Assert.InRange(box.Y + box.Height / 2, 400 - 30, 400 + 30);
            }
        }

        /// <summary>
        /// Runs a modal box and, once it is open, clicks its button tagged with the given caption
        /// (after handing the box to <paramref name="seen"/>, when given).
        /// </summary>
        private static DialogResult WhileClicking<TButton>(Utility.ButtonCaption.Enum_button caption, Func<DialogResult> show, Action<Form> seen = null)
            where TButton : Button
        {
            // A Windows Forms timer ticks on the thread running show's modal loop, so it can reach
            // the box while Show has not returned; it polls every 100 ms until the button appears.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Buttons are matched by the caption value in their Tag, not by their text; hidden
                // buttons are skipped.
                var button = Application.OpenForms.Cast<Form>()
                    .SelectMany(f => Descendants(f)).OfType<TButton>()
                    .FirstOrDefault(b => Equals(b.Tag, caption) && b.Visible);
                if (button == null) return;
                // Stopped before the click, so a later box with the same button is never clicked
                // by this timer.
                timer.Stop();
                // The box is handed over before the click closes it.
                seen?.Invoke(button.FindForm());
                button.PerformClick();
            };
            timer.Start();
            try
            {
                return show();
            }
            finally
            {
                // Disposed even when show throws, so a leftover timer cannot click a box of a
                // later test.
                timer.Dispose();
            }
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            // Depth first: each child comes before its own children.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (var grandChild in Descendants(child))
                    yield return grandChild;
            }
        }
    }
}
