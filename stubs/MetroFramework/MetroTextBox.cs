// Stand-in for MetroFramework.Controls.MetroTextBox (the MetroFramework UI library is not served by
// any package registry): a TextBox that shows a watermark while empty, carries a button of its own
// (CustomButton, hidden unless shown) and can show a button that clears the text.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroTextBox : TextBox
    {
        /// <summary>The small button inside the text box, at its right edge.</summary>
        public class TextBoxButton : Button
        {
            public TextBoxButton()
            {
                FlatStyle = FlatStyle.Flat;
                FlatAppearance.BorderSize = 0;
                Cursor = Cursors.Default;
            }

            public MetroColorStyle Style { get; set; } = MetroColorStyle.Blue;
            public MetroThemeStyle Theme { get; set; } = MetroThemeStyle.Light;
            public bool UseSelectable { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); } }
        }

        private const int WM_PAINT = 0x000F;

        private readonly TextBoxButton customButton;
        private readonly TextBoxButton clearButton;
        private MetroTextBoxSize fontSize = MetroTextBoxSize.Small;
        private string waterMark = "";
        private Color waterMarkColor = Color.FromArgb(109, 109, 109);
        private Font waterMarkFont = new Font("Segoe UI", 12f, FontStyle.Italic, GraphicsUnit.Pixel);
        private bool useCustomBackColor, useCustomForeColor;
        private Color customBack = SystemColors.Window, customFore = SystemColors.WindowText;

        public MetroTextBox()
        {
            BorderStyle = BorderStyle.FixedSingle;
            customButton = new TextBoxButton { Dock = DockStyle.Right, Width = 20, Visible = false };
            clearButton = new TextBoxButton { Dock = DockStyle.Right, Width = 20, Visible = false, Text = "\u00D7" };
            clearButton.Click += (s, e) => { Clear(); Focus(); };
            Controls.Add(customButton);
            Controls.Add(clearButton);
            ApplyFont();
            ApplyColors();
        }

        public TextBoxButton CustomButton { get { return customButton; } }

        /// <summary>Shows a button that empties the box.</summary>
        public bool ShowClearButton
        {
            get { return clearButton.Visible; }
            set { clearButton.Visible = value; }
        }

        public MetroTextBoxSize FontSize { get { return fontSize; } set { fontSize = value; ApplyFont(); } }
        public bool UseSelectable { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); } }

        /// <summary>Grey text shown while the box is empty.</summary>
        public string WaterMark { get { return waterMark; } set { waterMark = value ?? ""; Invalidate(); } }
        public string PromptText { get { return WaterMark; } set { WaterMark = value; } }
        public Color WaterMarkColor { get { return waterMarkColor; } set { waterMarkColor = value; Invalidate(); } }
        public Font WaterMarkFont { get { return waterMarkFont; } set { waterMarkFont = value; Invalidate(); } }

        /// <summary>False shows the theme's colours instead of the ones set in BackColor/ForeColor.</summary>
        public bool UseCustomBackColor { get { return useCustomBackColor; } set { useCustomBackColor = value; ApplyColors(); } }
        public bool UseCustomForeColor { get { return useCustomForeColor; } set { useCustomForeColor = value; ApplyColors(); } }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set { customBack = value; ApplyColors(); }
        }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { customFore = value; ApplyColors(); }
        }

        private void ApplyColors()
        {
            base.BackColor = useCustomBackColor ? customBack : MetroPaint.BackColor;
            base.ForeColor = useCustomForeColor ? customFore : MetroPaint.ForeColor;
        }

        private void ApplyFont()
        {
            Font = MetroPaint.Font((int)fontSize, false);
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnGotFocus(System.EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(System.EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && TextLength == 0 && !Focused && waterMark.Length > 0)
            {
                using (Graphics g = CreateGraphics())
                    TextRenderer.DrawText(g, waterMark, waterMarkFont, ClientRectangle, waterMarkColor,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
