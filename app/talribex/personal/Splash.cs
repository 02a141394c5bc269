using System.Drawing;
using System.Windows.Forms;

namespace talribex.personal
{
    /// <summary>
    /// Borderless window with the product's splash picture, shown in the middle of the screen
    /// while the main window is being built. For the superuser it is framed in red, the colour of
    /// the superuser's main window.
    /// </summary>
    public class Splash : Form
    {
        private readonly bool superpippo;

        public Splash(bool superpippo)
        {
            this.superpippo = superpippo;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.White;
            BackgroundImage = ApplicationMemory.IMAGE_SPLASH_PICTURE;
            BackgroundImageLayout = ImageLayout.Zoom;
            ClientSize = new Size(600, 300);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!superpippo) return;
            using (var pen = new Pen(Color.Red, 6))
                e.Graphics.DrawRectangle(pen, 3, 3, ClientSize.Width - 6, ClientSize.Height - 6);
        }
    }
}
