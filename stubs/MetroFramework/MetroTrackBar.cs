// Stand-in for MetroFramework.Controls.MetroTrackBar (the MetroFramework UI library is not served by
// any package registry): a horizontal slider drawn on a transparent background; the mouse, the
// wheel and the arrow/page keys move it, and every change of Value raises ValueChanged.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroTrackBar : Control
    {
        private int minimum, maximum = 100, value = 50, largeChange = 5, barPartitions = 10;
        private bool displayFocus;
        private const int ThumbWidth = 6;

        public event EventHandler ValueChanged;

        public MetroTrackBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = Color.Transparent;
            Size = new Size(75, 23);
        }

        public int Minimum
        {
            get { return minimum; }
            set
            {
                minimum = value;
                if (maximum < minimum) maximum = minimum;
                if (this.value < minimum) Value = minimum;
                Invalidate();
            }
        }

        public int Maximum
        {
            get { return maximum; }
            set
            {
                maximum = value;
                if (minimum > maximum) minimum = maximum;
                if (this.value > maximum) Value = maximum;
                Invalidate();
            }
        }

        public int Value
        {
            get { return value; }
            set
            {
                int v = Math.Max(minimum, Math.Min(maximum, value));
                if (v == this.value) return;
                this.value = v;
                Invalidate();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Step of PageUp/PageDown.</summary>
        public int LargeChange { get { return largeChange; } set { largeChange = value; } }

        /// <summary>The wheel moves the bar by the range divided into this many parts.</summary>
        public int MouseWheelBarPartitions { get { return barPartitions; } set { barPartitions = Math.Max(1, value); } }

        /// <summary>Draws a dotted frame while the bar has the focus.</summary>
        public bool DisplayFocus { get { return displayFocus; } set { displayFocus = value; Invalidate(); } }

        private int ValueAt(int x)
        {
            int span = Math.Max(1, Width - ThumbWidth);
            return minimum + (int)Math.Round((double)(x - ThumbWidth / 2) * (maximum - minimum) / span);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            Focus();
            Value = ValueAt(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left) Value = ValueAt(e.X);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int step = Math.Max(1, (maximum - minimum) / barPartitions);
            Value += e.Delta > 0 ? step : -step;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Left: case Keys.Right: case Keys.Up: case Keys.Down: return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                case Keys.Left: case Keys.Down: Value -= 1; break;
                case Keys.Right: case Keys.Up: Value += 1; break;
                case Keys.PageDown: Value -= largeChange; break;
                case Keys.PageUp: Value += largeChange; break;
                case Keys.Home: Value = minimum; break;
                case Keys.End: Value = maximum; break;
            }
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color bar = Enabled ? MetroPaint.StyleColor(MetroColorStyle.Blue) : MetroPaint.DisabledForeColor;
            int span = Math.Max(1, Width - ThumbWidth);
            int x = maximum == minimum ? 0 : (int)((long)(value - minimum) * span / (maximum - minimum));
            int mid = Height / 2;
            using (var back = new SolidBrush(Color.FromArgb(204, 204, 204)))
                e.Graphics.FillRectangle(back, 0, mid - 2, Width, 4);
            using (var fill = new SolidBrush(bar))
                e.Graphics.FillRectangle(fill, 0, mid - 2, x, 4);
            using (var thumb = new SolidBrush(ForeColor))
                e.Graphics.FillRectangle(thumb, x, 0, ThumbWidth, Height);
            if (displayFocus && Focused)
                ControlPaint.DrawFocusRectangle(e.Graphics, ClientRectangle);
        }
    }
}
