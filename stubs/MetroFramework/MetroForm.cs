// Stand-in for MetroFramework.Forms.MetroForm (the MetroFramework UI library is not served by any
// package registry): a white Form with a strip in its style colour along the top edge, drawn without
// the system's frame (its size is its client size) unless it is made not resizable, and its Text
// as its title at the top left.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Forms
{
    public class MetroForm : Form
    {
        private MetroColorStyle style = MetroColorStyle.Blue;
        private bool resizable = true;

        public MetroForm()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = MetroPaint.BackColor;
            FormBorderStyle = FormBorderStyle.None;
        }

        /// <summary>Whether the user may drag the window's size.</summary>
        public bool Resizable
        {
            get { return resizable; }
            set
            {
                resizable = value;
                FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
            }
        }

        public MetroColorStyle Style
        {
            get { return style; }
            set { style = value; Invalidate(); }
        }

        /// <summary>
        /// Brings the form back in front of the user: restores it when minimized, puts it on top and
        /// gives it the focus.
        /// </summary>
        public void FocusMe()
        {
            if (IsDisposed)
                return;
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
            BringToFront();
            Activate();
            Focus();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var brush = new SolidBrush(MetroPaint.StyleColor(style)))
                e.Graphics.FillRectangle(brush, 0, 0, ClientSize.Width, 5);
            using (var font = new Font("Segoe UI Light", 24f, GraphicsUnit.Pixel))
                TextRenderer.DrawText(e.Graphics, Text, font, new Point(20, 20), MetroPaint.ForeColor);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    }
}
