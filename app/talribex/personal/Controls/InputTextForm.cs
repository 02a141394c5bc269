using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace talribex.personal.Controls
{
    /// <summary>
    /// Dialog asking for one line of text. Value is the text confirmed with OK, or null when the
    /// dialog was cancelled or closed.
    /// </summary>
    public class InputTextForm : MetroForm
    {
        private readonly MetroTextBox mtb_value;

        public InputTextForm(string title, string label, string initial)
        {
            Text = title;
            Resizable = false;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 170);

            var lbl_label = new MetroLabel { Text = label, Bounds = new Rectangle(20, 60, 320, 25) };
            mtb_value = new MetroTextBox { Text = initial, Bounds = new Rectangle(20, 90, 320, 25), UseSelectable = true };
            var mbut_ok = new MetroButton { Text = "OK", Bounds = new Rectangle(160, 130, 85, 25), UseSelectable = true };
            var mbut_cancel = new MetroButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(255, 130, 85, 25), UseSelectable = true };
            mbut_ok.Click += (s, e) =>
            {
                Value = mtb_value.Text;
                DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[] { lbl_label, mtb_value, mbut_ok, mbut_cancel });
            AcceptButton = mbut_ok;
            CancelButton = mbut_cancel;
        }

        /// <summary>The confirmed text; null until OK is pressed.</summary>
        public string Value { get; private set; }
    }
}
