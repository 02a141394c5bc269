using System.ComponentModel;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace talribex.personal.Controls
{
    /// <summary>
    /// A text parameter: a text box with its description. Prompt is the grey hint shown while the
    /// box is empty.
    /// </summary>
    public class TextControl : BaseControl, iResettable
    {
        private readonly MetroTextBox mtb_val;

        public TextControl()
        {
            mtb_val = new MetroTextBox { Name = "mtb_val", Dock = DockStyle.Fill, UseSelectable = true };
            ControlsPanel.Controls.Add(mtb_val);
        }

        public string Value
        {
            get => mtb_val.Text;
            set => mtb_val.Text = value;
        }

        [DefaultValue(32767)]
        public int MaxLength
        {
            get => mtb_val.MaxLength;
            set => mtb_val.MaxLength = value;
        }

        [Localizable(true)]
        public string Prompt
        {
            get => mtb_val.PromptText;
            set => mtb_val.PromptText = value;
        }

        public void ClearData()
        {
            mtb_val.Text = string.Empty;
        }
    }
}
