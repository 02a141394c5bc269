using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;

namespace talribex.personal.Controls
{
    /// <summary>
    /// Progress panel shown over the window while the device is read or written, or a file is
    /// downloaded or flashed: a text and a bar. The bar counts steps up to the total given to
    /// LoadSpinner; in UPDATING mode UpdateSpinner gets the steps still to do, in PROGRESSBAR mode
    /// the steps done. LoadSpinnerMarque shows a bar that runs while the end is not known. A modal
    /// spinner disables the other controls of its window while it is shown.
    /// </summary>
    public abstract class OopsSpinner : MetroUserControl
    {
        public enum Enum_spinnerMode
        {
            UPDATING,
            PROGRESSBAR
        }

        private readonly MetroLabel lbl_text;
        private readonly MetroProgressPlus progressBar;
        private readonly List<Control> disabledControls = new List<Control>();
        private Enum_spinnerMode mode;
        private bool modal;

        protected OopsSpinner(MetroColorStyle style)
        {
            lbl_text = new MetroLabel { Name = "lbl_text", AutoSize = false, WrapToLine = true, TextAlign = ContentAlignment.MiddleCenter, FontSize = MetroLabelSize.Tall, Dock = DockStyle.Fill };
            progressBar = new MetroProgressPlus { Name = "progressBar", Style = style, NotSureColor = style, Dock = DockStyle.Bottom, Height = 30 };
            Controls.Add(lbl_text);
            Controls.Add(progressBar);
            Padding = new Padding(20);
        }

        public void LoadSpinner(int total, string text, bool modalByDefault, Enum_spinnerMode mode = Enum_spinnerMode.UPDATING)
        {
            this.mode = mode;
            modal = modalByDefault;
            lbl_text.Text = text;
            progressBar.NotSure = false;
            progressBar.Minimum = 0;
            progressBar.Maximum = Math.Max(total, 1);
            progressBar.Value = 0;
        }

        public void LoadSpinnerMarque(string text)
        {
            modal = false;
            lbl_text.Text = text;
            progressBar.NotSure = true;
        }

        public void UpdateSpinner(int value)
        {
            int done = mode == Enum_spinnerMode.UPDATING ? progressBar.Maximum - value : value;
            progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, done));
        }

        public void ChangeText(string text)
        {
            lbl_text.Text = text;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && modal && Parent != null)
            {
                foreach (Control control in Parent.Controls)
                {
                    if (control == this || !control.Enabled) continue;
                    control.Enabled = false;
                    disabledControls.Add(control);
                }
            }
            else if (!Visible)
            {
                foreach (Control control in disabledControls) control.Enabled = true;
                disabledControls.Clear();
            }
        }
    }

    /// <summary>The spinner of the standard product.</summary>
    public class Oops : OopsSpinner
    {
        public Oops() : base(MetroColorStyle.Blue)
        {
        }
    }

    /// <summary>The spinner of the BELBEDEX product.</summary>
    public class oops_belbedex : OopsSpinner
    {
        public oops_belbedex() : base(MetroColorStyle.Green)
        {
        }
    }
}
