using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolvoBex;

namespace talribex.T_controls
{
    /// <summary>Which corners of a button are rounded.</summary>
    public enum Corners
    {
        None,
        All
    }

    /// <summary>
    /// Flat button of the library: can have rounded corners, and treats a double click as a second
    /// click unless told otherwise.
    /// </summary>
    public class CustomButton : Button
    {
        /// <summary>Diameter of the corner arcs.</summary>
        private const int CornerDiameter = 10;

        private Corners roundCorners = Corners.None;

        public CustomButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            // Buttons do not raise DoubleClick by default; here a fast second click arrives as a
            // double click, which OnDoubleClick turns back into a click when asked.
            SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
        }

        [Category("Appearance")]
        [DefaultValue(Corners.None)]
        public Corners RoundCorners
        {
            get { return roundCorners; }
            set
            {
                roundCorners = value;
                UpdateOutline();
            }
        }

        [DefaultValue(true)]
        [Description("Un doppio click vale come un secondo click")]
        public bool DontUseDoubleClick { get; set; } = true;

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateOutline();
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            if (DontUseDoubleClick)
                OnClick(e);
            else
                base.OnDoubleClick(e);
        }

        private void UpdateOutline()
        {
            if (roundCorners == Corners.All && Width > CornerDiameter && Height > CornerDiameter)
            {
                using (var outline = RoundedRectangle.CreatePath(new Rectangle(0, 0, Width, Height), CornerDiameter))
                {
                    // Mono shapes a control only by closed figures: from the open outline the
                    // button would not show at all.
                    outline.CloseFigure();
                    Region = new Region(outline);
                }
            }
            else
            {
                Region = null;
            }
        }
    }
}
