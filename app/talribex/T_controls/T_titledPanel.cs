/*
 * Draws a panel with a custom-painted title bar. The header strip, HeaderHeight pixels tall, is
 * filled with a solid color or a vertical gradient. A one-rectangle border surrounds the whole
 * control, and the header shows left-aligned text with an optional icon at the right. Each
 * appearance setter stores its value and calls Invalidate, so the Paint handler attached in
 * InitializeComponent redraws with the new value. The constructor sets the user-paint and
 * double-buffer styles before that handler is attached, and it reserves top padding below the
 * header.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;
using SolvoBex;
using System.ComponentModel;
using System.Windows.Forms;
namespace talribex.T_controls {
   [Localizable(true)]
    
    public class T_titledPanel : Panel {
        /// <summary>
        /// When true, the header is a gradient split according to verticalOffsetPercent; when
        /// false, the header is filled with solid HeaderColor1.
        /// </summary>
        private bool isGradientOnBackColor = true;
        private Color borderColor = Color.DimGray;
        /// <summary>
        /// Backs HeaderColor1, not the border: it is the top gradient color and also the solid
        /// header color.
        /// </summary>
        private Color borderColor1 = Consts.DEFAULT_COLOR;
        private Color headerColor2 = Consts.CONTROL_BACK_COLOR;
        private Color transparentColor = Color.White;
        private Color textColor = Color.White;
        private float borderSize = 1f;
        private Font headerFont = new Font(PackageContext.FreeDatabase(3793), 12, FontStyle.Bold);
        private Image headerImage;
        private int headerHeight = 25;
        /// <summary>
        /// Stays between 1 and 99, because the setter rejects any other value.
        /// </summary>
        private int verticalOffsetPercent = 50;
        private string headerText = PackageContext.FreeDatabase(4037);

        private IContainer components = null;
        public T_titledPanel() {
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            
            InitializeComponent();
            // The top padding of header height + 4 (29 with the default of 25) keeps docked
            // children below the header. It is computed only here, so a later HeaderHeight change
            // does not update it.
            Padding = new Padding(5, headerHeight + 4, 5, 4);
        }
        [Category("Title bar")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool UseGradientOnColor2 {
            get => isGradientOnBackColor;
            set { isGradientOnBackColor = value; Invalidate(); }
        }
        [Category("Title bar")]
        [Browsable(true)]
        [DefaultValue(typeof(Color), "Gray")]
        public Color BorderColor {
            get => borderColor;
            set { borderColor = value; Invalidate(); }
        }
        [Browsable(true)]
        [Category("Title bar")]
        [DefaultValue(typeof(Color), "Consts.DEFAULT_COLOR")]
        public Color HeaderColor1 {
            get => borderColor1;
            set { borderColor1 = value; Invalidate(); }
        }

        [Category("Title bar")]
        [Browsable(true)]
        public Color HeaderColor2 {
            get => headerColor2;
            set { headerColor2 = value; Invalidate(); }
        }
        [Category("Title bar")]
        [Browsable(true)]
        public Color IconTransparentColor {
            get => transparentColor;
            set { transparentColor = value; Invalidate(); }
        }
        [Browsable(true)]
        [DefaultValue(typeof(Color), "White")]
        [Category("Title bar")]
        public Color TextColor {
        get => textColor;
        set { textColor = value; Invalidate(); }
        }
        [Category("Title bar")]
        [DefaultValue(1)]
        [Browsable(true)]
        public float BorderWidth {
            get => borderSize;
            set { borderSize = value; Invalidate(); }
        }
        [Browsable(true)]
        [Category("Title bar")]
        public Font Font {
            get => headerFont;
            set { headerFont = value; Invalidate(); }
        }
        [Category("Title bar")]
        [Browsable(true)]
        public Image Icon {
            get => headerImage;
            set { headerImage = value; Invalidate(); }
        }
        [Category("Title bar")]
        [DefaultValue(20)]
        [Browsable(true)]
        public int HeaderHeight {
            get => headerHeight;
            set { headerHeight = value; Invalidate(); }
        }
        [Browsable(true)]
        [DefaultValue(50)]
        [Category("Title bar")]
        public int VerticalOffsetPercent {
            get => verticalOffsetPercent;
            set {
                // Values of 0, 100 or anything outside that range are ignored silently, and no
                // repaint happens.
                if (value <100 && value>0) {
                     verticalOffsetPercent = value; Invalidate(); }
            }
        }
        [Category("Title bar")]
        [Browsable(true)]
        [Localizable(true)]
        public string HeaderText {
            get => headerText;
            set { headerText = value; Invalidate(); }
        }

        private void OnPanelPaint(object sender, PaintEventArgs e) {
            // A header height of 0 or 1 skips everything, including the border. The call order
            // matters: the border and then the text and icon are painted over the background.
            if (headerHeight > 1) {
                DrawHeaderBackground(e.Graphics);
                DrawBorder(e.Graphics);
                DrawHeaderText(e.Graphics);
                DrawIcon(e.Graphics);

            }
        }
        private void DrawBorder(Graphics graphics) {
            using (Pen pen = new Pen(borderColor, borderSize)) {
                // Width - 1 and Height - 1 keep the right and bottom edges of a 1-pixel pen inside
                // the client area.
                graphics.DrawRectangle(pen, 0, 0, Width - 1, (int)(Height - 1));
            }
        }
        private void DrawHeaderBackground(Graphics graphics) {
            if (isGradientOnBackColor) {

                // Gives the signed size of the solid band using integer division. With a height of
                // 25: 50% gives 0, a full gradient; 30% gives 25*40/100 = 10, a solid top band;
                // 70% gives -10, a solid bottom band.
                int offsetYpercent = Convert.ToInt32((headerHeight *
                    (100 - 2 * verticalOffsetPercent)) / 100); 
                // For a negative offset, the lower -offset rows are filled with solid
                // HeaderColor2, and the gradient is squeezed into the rows above.
                if (offsetYpercent < 0) {
                    Rectangle rect2 = new Rectangle(0, headerHeight + offsetYpercent , Width, -offsetYpercent);
                    using (Brush brush = new SolidBrush(headerColor2)) {
                        graphics.FillRectangle(brush, rect2);
                    }
                    // The second + is a unary plus, so the height is headerHeight +
                    // offsetYpercent. For example, 25 + (-10) gives 15 gradient rows.
                    Rectangle recto = new Rectangle(0, 0, Width, headerHeight + + offsetYpercent );
                    using (Brush brush = new LinearGradientBrush(recto, borderColor1, headerColor2, LinearGradientMode.Vertical)) {
                        graphics.FillRectangle(brush, recto);
                    }

                }
                else if (offsetYpercent > 0) {
                    // For a positive offset, the gradient starts offset rows down and runs to the
                    // header bottom.
                    Rectangle rect1 = new Rectangle(0, offsetYpercent , Width, headerHeight - offsetYpercent );
                    using (Brush brush = new LinearGradientBrush(rect1, borderColor1, headerColor2, LinearGradientMode.Vertical)) {
                        graphics.FillRectangle(brush, rect1);
                    }
                    // This band is one row taller than the offset. Because it is drawn after the
                    // gradient, it covers the gradient's first row.
                    Rectangle recto = new Rectangle(0, 0, Width, offsetYpercent +1);

                    using (Brush brush = new SolidBrush(borderColor1)) {
                        graphics.FillRectangle(brush, recto);
                    }
                }
                else {
                    Rectangle rect1 = new Rectangle(0, 0, Width, headerHeight);
                    using (Brush brush = new LinearGradientBrush(rect1, borderColor1, headerColor2, LinearGradientMode.Vertical)) {
                        graphics.FillRectangle(brush, rect1);
                    }



                }
            }
            else {
                // In non-gradient mode, the whole header is filled with HeaderColor1, and
                // HeaderColor2 is unused.
                Rectangle rect = new Rectangle(0, 0, Width, headerHeight);
                using (Brush brush = new SolidBrush(borderColor1)) {
                    graphics.FillRectangle(brush, rect);
                }
            }


        }
        private void DrawIcon(Graphics graphics) {

            if (headerImage != null) {
                // Places the icon 2 pixels from the right edge and centers it vertically with
                // integer division. For example, header 25 and icon 16 give y = 4.
                Point point = new Point(Width - headerImage.Width - 2, (headerHeight - headerImage.Height) / 2);

                // Working on a new Bitmap copy lets MakeTransparent change only the copy and not
                // the caller's Icon image. The copy is disposed after drawing.
                using (Bitmap iconBmp = new Bitmap(headerImage)) {

                    iconBmp.MakeTransparent(transparentColor);

                    graphics.DrawImage(iconBmp, point);
                }

            }
        }
        private void DrawHeaderText(Graphics graphics) {
            if (string.IsNullOrEmpty(headerText) == false) {
                if (headerFont != null) {
                    // The text sits 5 pixels from the left and is centered vertically by its
                    // measured height. For example, header 25 and text 19 give y = 3, and a font
                    // taller than the header gives a negative y.
                    SizeF textSize = graphics.MeasureString(headerText, headerFont);
                    using (Brush brushtextColor = new SolidBrush(textColor)) {
                        graphics.DrawString(headerText, headerFont, brushtextColor, 5f,
                            (headerHeight - textSize.Height) / 2);
                    }
                }
            }

        }

        protected override void Dispose(bool disposing) {
            // Disposes the components container only on explicit disposal, then lets Panel release
            // its own resources.
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(T_titledPanel));
            this.SuspendLayout();
            // 
            // T_titledPanel
            // 
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this, PackageContext.FreeDatabase(2540));
            this.Paint += OnPanelPaint;
            this.ResumeLayout(false);
        }

        #endregion

    }
}
