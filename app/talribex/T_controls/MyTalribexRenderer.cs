/*
 * Paints ToolStrip menus from three colours given at construction (background, selection brush and
 * text), plus a border colour derived from the background. Each override replaces or wraps one
 * painting stage of ToolStripProfessionalRenderer and reads only these readonly fields.
 */
using System.Web;
using System.Drawing;
using System.Windows.Forms;
using SolvoBex;

namespace talribex.T_controls
{
    [PluginLoader]
    public class MyTalribexRenderer : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// The renderer never disposes this brush, so the caller owns it and must keep it alive
        /// while the renderer paints.
        /// </summary>
        private readonly Brush _selectedBackgroundColor;
        private readonly Color _backGroundColor;
        private readonly Color _borderColor;
        private readonly Color _foreColor;

        [PluginLoader]
        public MyTalribexRenderer(Color BackGroundColor, Brush SelectedBackgroundColor, Color ForeColor)
        {
            this._foreColor = ForeColor;
            this._backGroundColor = BackGroundColor;
            this._selectedBackgroundColor = SelectedBackgroundColor;
            // The border is the background darkened to 80% per channel, with alpha kept and the
            // int cast truncating: (200, 100, 51) gives (160, 80, 40).
            this._borderColor = Color.FromArgb(BackGroundColor.A,
                (int)(BackGroundColor.R * 0.8),
                (int)(BackGroundColor.G * 0.8),
                (int)(BackGroundColor.B * 0.8)
                );
        }


        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs myMenu)
        {
            myMenu.Item.ForeColor = _foreColor;
            base.OnRenderItemText(myMenu);
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs myMenu)
        {
            // Unselected items are filled with the background colour. Selected items are filled
            // with the selection brush and outlined by a 3-pixel pen in the background colour,
            // using item-local coordinates from Point.Empty.
            using (System.Drawing.Pen pen = new System.Drawing.Pen(this._backGroundColor, 3))
            using (SolidBrush solidBrush = new SolidBrush(this._backGroundColor))
                if (!myMenu.Item.Selected)
                {
                    Rectangle rect = new Rectangle(Point.Empty, myMenu.Item.Size);
                    myMenu.Graphics.FillRectangle(solidBrush, rect);
                }
                else
                {
                    Rectangle rect = new Rectangle(Point.Empty, myMenu.Item.Size);
                    myMenu.Graphics.FillRectangle(this._selectedBackgroundColor, rect);
                    // Width - 1 and Height - 1 keep the right and bottom edges inside the item,
                    // because DrawRectangle covers one pixel more than the given size.
                    myMenu.Graphics.DrawRectangle(pen, 0, 0, rect.Width - 1, rect.Height - 1);
            }
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs myMenu)
        {
            using (Pen pen = new Pen(_foreColor, 1))
            using (SolidBrush backBrush = new SolidBrush(this._backGroundColor))
            {
                Rectangle rect = new Rectangle(Point.Empty, myMenu.Item.Size);

                myMenu.Graphics.FillRectangle(_selectedBackgroundColor, rect);
                myMenu.Graphics.DrawRectangle(pen, 0, 0, rect.Width - 1, rect.Height - 1);
                myMenu.Graphics.FillRectangle(backBrush, rect);
                // The line runs across the vertical middle, inset 10 pixels at each end: a 100 x 7
                // separator gets a line from x 10 to x 90 at y 3.
                myMenu.Graphics.DrawLine(pen, rect.X + 10,rect.Y + rect.Height / 2,rect.X + rect.Width -10,rect.Y + rect.Height / 2);
              }
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs myMenu)
        {
            myMenu.ToolStrip.BackColor = _backGroundColor;
            base.OnRenderToolStripBackground(myMenu);
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs myMenu)
        {
            // Base is not called, so only this 3-pixel border in the darkened colour is drawn
            // around the strip.
            using(Pen pen = new Pen(this._borderColor, 3))
            {
                Rectangle rect = new Rectangle(Point.Empty, myMenu.ToolStrip.Size);
                myMenu.Graphics.DrawRectangle(pen, 0, 0, rect.Width - 1, rect.Height - 1);
            }
        }
    }
}
