// Stand-in for MetroFramework.Controls.MetroLabel (the MetroFramework UI library is not served by any
// package registry): a Label in the flat look's fonts, wrapping or cutting its text as asked.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroLabel : Label
    {
        private MetroLabelSize fontSize = MetroLabelSize.Medium;
        private MetroLabelWeight fontWeight = MetroLabelWeight.Regular;
        private MetroColorStyle style = MetroColorStyle.Blue;
        private bool useStyleColors, useCustomBackColor, useCustomForeColor, wrapToLine;

        public MetroLabel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            ApplyFont();
        }

        public MetroLabelSize FontSize { get { return fontSize; } set { fontSize = value; ApplyFont(); } }
        public MetroLabelWeight FontWeight { get { return fontWeight; } set { fontWeight = value; ApplyFont(); } }
        public MetroColorStyle Style { get { return style; } set { style = value; Invalidate(); } }
        /// <summary>Text in the style colour instead of the theme's.</summary>
        public bool UseStyleColors { get { return useStyleColors; } set { useStyleColors = value; Invalidate(); } }
        public bool UseCustomBackColor { get { return useCustomBackColor; } set { useCustomBackColor = value; Invalidate(); } }
        public bool UseCustomForeColor { get { return useCustomForeColor; } set { useCustomForeColor = value; Invalidate(); } }
        /// <summary>Breaks the text into lines; otherwise one line ending in an ellipsis.</summary>
        public bool WrapToLine { get { return wrapToLine; } set { wrapToLine = value; Invalidate(); } }

        private void ApplyFont()
        {
            Font = MetroPaint.Font((int)fontSize, fontWeight == MetroLabelWeight.Bold);
        }

        private Color TextColor()
        {
            if (!Enabled) return MetroPaint.DisabledForeColor;
            if (useStyleColors) return MetroPaint.StyleColor(style);
            return useCustomForeColor ? ForeColor : MetroPaint.ForeColor;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (useCustomBackColor || BackColor == Color.Transparent)
                base.OnPaintBackground(e);
            else
                e.Graphics.Clear(MetroPaint.BackColor);

            TextFormatFlags flags = wrapToLine ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            switch (TextAlign)
            {
                case ContentAlignment.TopCenter: case ContentAlignment.MiddleCenter: case ContentAlignment.BottomCenter:
                    flags |= TextFormatFlags.HorizontalCenter; break;
                case ContentAlignment.TopRight: case ContentAlignment.MiddleRight: case ContentAlignment.BottomRight:
                    flags |= TextFormatFlags.Right; break;
            }
            switch (TextAlign)
            {
                case ContentAlignment.MiddleLeft: case ContentAlignment.MiddleCenter: case ContentAlignment.MiddleRight:
                    flags |= TextFormatFlags.VerticalCenter; break;
                case ContentAlignment.BottomLeft: case ContentAlignment.BottomCenter: case ContentAlignment.BottomRight:
                    flags |= TextFormatFlags.Bottom; break;
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, TextColor(), flags);
        }
    }
}
