// Stand-in for LBSoft.IndustrialCtrls.Leds.LBLed (the LBSoft industrial controls library is not
// served by any package registry): a LED lamp that lights in its colour when its State is On and is
// greyed when Off, rectangular or triangular, with a caption above or beside it.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LBSoft.IndustrialCtrls.Leds
{
    /// <summary>Draws a LED in place of the lamp's own drawing when set on LBLed.Renderer.</summary>
    public abstract class LBLedRenderer
    {
        public abstract void Draw(Graphics g, LBLed led, RectangleF lamp);
    }

    public class LBLed : UserControl
    {
        public enum LedState { Off = 0, On }
        public enum LedLabelPosition { Top, Right }
        public enum LedStyle { Rectangular, Triangular }

        private LedState state;
        private LedStyle style;
        private LedLabelPosition labelPosition = LedLabelPosition.Top;
        private Color ledColor = Color.Red;
        private SizeF ledSize = new SizeF(10f, 10f);
        private string label = "";
        private LBLedRenderer renderer;

        public LBLed()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public LedState State { get { return state; } set { state = value; Invalidate(); } }
        public LedStyle Style { get { return style; } set { style = value; Invalidate(); } }
        public LedLabelPosition LabelPosition { get { return labelPosition; } set { labelPosition = value; Invalidate(); } }
        public Color LedColor { get { return ledColor; } set { ledColor = value; Invalidate(); } }
        public SizeF LedSize { get { return ledSize; } set { ledSize = value; Invalidate(); } }
        public string Label { get { return label; } set { label = value ?? ""; Invalidate(); } }
        public LBLedRenderer Renderer { get { return renderer; } set { renderer = value; Invalidate(); } }
        /// <summary>Milliseconds of a blink period (kept; the program uses only On and Off).</summary>
        public int BlinkInterval { get; set; } = 500;

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Size text = label.Length == 0 ? Size.Empty : TextRenderer.MeasureText(label, Font);
            RectangleF lamp;
            Rectangle caption;
            if (labelPosition == LedLabelPosition.Right)
            {
                lamp = new RectangleF(1, (Height - ledSize.Height) / 2, ledSize.Width, ledSize.Height);
                caption = new Rectangle((int)lamp.Right + 2, 0, Width - (int)lamp.Right - 2, Height);
            }
            else
            {
                lamp = new RectangleF((Width - ledSize.Width) / 2, text.Height + (Height - text.Height - ledSize.Height) / 2,
                    ledSize.Width, ledSize.Height);
                caption = new Rectangle(0, 0, Width, text.Height);
            }

            if (renderer != null)
                renderer.Draw(g, this, lamp);
            else
            {
                Color lit = state == LedState.On && Enabled ? ledColor : ControlPaint.Dark(Color.Gainsboro, 0.1f);
                using (var path = new GraphicsPath())
                {
                    if (style == LedStyle.Triangular)
                        path.AddPolygon(new[] { new PointF(lamp.Left, lamp.Bottom), new PointF(lamp.Left + lamp.Width / 2, lamp.Top),
                            new PointF(lamp.Right, lamp.Bottom) });
                    else
                        path.AddRectangle(lamp);
                    using (var brush = new SolidBrush(lit))
                        g.FillPath(brush, path);
                    using (var pen = new Pen(ControlPaint.Dark(lit)))
                        g.DrawPath(pen, path);
                }
            }

            if (label.Length > 0)
                TextRenderer.DrawText(g, label, Font, caption, Enabled ? ForeColor : SystemColors.GrayText,
                    labelPosition == LedLabelPosition.Right ? TextFormatFlags.VerticalCenter | TextFormatFlags.Left : TextFormatFlags.HorizontalCenter);
        }
    }
}
