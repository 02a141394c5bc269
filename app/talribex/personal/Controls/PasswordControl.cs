using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace talribex.personal.Controls
{
    /// <summary>
    /// Asks the device's password before its settings are shown. What is typed is confirmed with
    /// Enter or the OK button and checked in this order:
    /// <list type="bullet">
    /// <item>a special password (SetSpecialPassword) raises SpecialEvent;</item>
    /// <item>the superuser password (ApplicationMemory.SUPERPIPPO_CHECK_PASSWORD) raises
    /// SuperpippoEvent, and the same password backwards raises ServiceModeEvent; each time one of them
    /// is given its mode goes one step on: on for this session (WAITING), then on for good (ENABLE),
    /// then off (DISABLES), then on for this session again;</item>
    /// <item>the device's password (Password) raises RightPasswordEvent, anything else
    /// WrongPasswordEvent.</item>
    /// </list>
    /// </summary>
    public class PasswordControl : MetroUserControl
    {
        private readonly MetroLabel lbl_prompt;
        private readonly MetroTextBox mtb_password;
        private readonly MetroButton mbut_ok;
        private readonly List<string> specialPasswords = new List<string>();
        private SuperpippoEventArg.Enum_mode superpippoMode = SuperpippoEventArg.Enum_mode.DISABLES;
        private SuperpippoEventArg.Enum_mode serviceMode = SuperpippoEventArg.Enum_mode.DISABLES;

        public PasswordControl()
        {
            Size = new Size(300, 85);
            lbl_prompt = new MetroLabel { Name = "lbl_prompt", AutoSize = false, TextAlign = ContentAlignment.MiddleCenter, Bounds = new Rectangle(10, 10, 280, 25), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            mtb_password = new MetroTextBox { Name = "mtb_password", UseSystemPasswordChar = true, UseSelectable = true, Bounds = new Rectangle(10, 45, 200, 25), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            mbut_ok = new MetroButton { Name = "mbut_ok", Text = "OK", UseSelectable = true, Bounds = new Rectangle(220, 45, 70, 25), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            mtb_password.KeyDown += mtb_password_KeyDown;
            mbut_ok.Click += mbut_ok_Click;
            Controls.Add(lbl_prompt);
            Controls.Add(mtb_password);
            Controls.Add(mbut_ok);
        }

        /// <summary>The device's password; null or empty means it has none.</summary>
        public string Password { get; set; }

        /// <summary>The request shown above the box.</summary>
        public string Prompt
        {
            get => lbl_prompt.Text;
            set => lbl_prompt.Text = value;
        }

        public event EventHandler SpecialEvent;
        public event EventHandler RightPasswordEvent;
        public event EventHandler WrongPasswordEvent;
        public event EventHandler<SuperpippoEventArg> SuperpippoEvent;
        public event EventHandler<SuperpippoEventArg> ServiceModeEvent;

        /// <summary>Adds a password that raises SpecialEvent.</summary>
        public void SetSpecialPassword(string password)
        {
            specialPasswords.Add(password);
        }

        private void mtb_password_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            e.SuppressKeyPress = true;
            CheckPassword();
        }

        private void mbut_ok_Click(object sender, EventArgs e)
        {
            CheckPassword();
        }

        private void CheckPassword()
        {
            string typed = mtb_password.Text;
            mtb_password.Clear();

            if (specialPasswords.Contains(typed))
            {
                SpecialEvent?.Invoke(this, EventArgs.Empty);
                return;
            }

            string superuser = ApplicationMemory.SUPERPIPPO_CHECK_PASSWORD;
            if (!string.IsNullOrEmpty(superuser))
            {
                if (typed == superuser)
                {
                    superpippoMode = NextMode(superpippoMode);
                    SuperpippoEvent?.Invoke(this, new SuperpippoEventArg(superpippoMode));
                    return;
                }
                if (typed == new string(superuser.Reverse().ToArray()))
                {
                    serviceMode = NextMode(serviceMode);
                    ServiceModeEvent?.Invoke(this, new SuperpippoEventArg(serviceMode));
                    return;
                }
            }

            if (typed == (Password ?? string.Empty)) RightPasswordEvent?.Invoke(this, EventArgs.Empty);
            else WrongPasswordEvent?.Invoke(this, EventArgs.Empty);
        }

        private static SuperpippoEventArg.Enum_mode NextMode(SuperpippoEventArg.Enum_mode mode)
        {
            switch (mode)
            {
                case SuperpippoEventArg.Enum_mode.WAITING: return SuperpippoEventArg.Enum_mode.ENABLE;
                case SuperpippoEventArg.Enum_mode.ENABLE: return SuperpippoEventArg.Enum_mode.DISABLES;
                default: return SuperpippoEventArg.Enum_mode.WAITING;
            }
        }

        /// <summary>Focusing the control puts the caret in the box.</summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            mtb_password.Focus();
        }
    }
}
