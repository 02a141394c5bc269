// Stand-in for MetroFramework.Controls.MetroUserControl (the MetroFramework UI library is not served
// by any package registry): a UserControl on the white background unless it keeps its own colour.
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroUserControl : UserControl
    {
        private bool useCustomBackColor;

        public MetroUserControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>Whether the control can take the focus.</summary>
        public bool UseSelectable
        {
            get { return GetStyle(ControlStyles.Selectable); }
            set { SetStyle(ControlStyles.Selectable, value); }
        }

        /// <summary>False paints the theme's background instead of BackColor.</summary>
        public bool UseCustomBackColor
        {
            get { return useCustomBackColor; }
            set { useCustomBackColor = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (useCustomBackColor || BackColor == System.Drawing.Color.Transparent)
                base.OnPaintBackground(e);
            else
                e.Graphics.Clear(MetroPaint.BackColor);
        }
    }
}
