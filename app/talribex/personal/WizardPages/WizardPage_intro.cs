/*
 * Builds the page's one control, the logo, in InitializeComponent, and on Dispose frees the
 * designer container before the base page.
 */
using System.Drawing;
using System.Windows.Forms;

namespace talribex.personal.WizardPages
{
    /// <summary>
    /// First page: the product's picture under the wizard's title and start instructions. It has
    /// no field, so it is always valid.
    /// </summary>
    public class WizardPage_intro : WizardPage_base
    {
        private System.ComponentModel.IContainer components;
        private PictureBox pict_logo;

        public WizardPage_intro()
        {
            InitializeComponent();
        }
        protected override bool Check()
        {
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The logo is docked to fill the 600 by 300 page and set to Zoom, so it scales with the
        /// page and keeps its proportions.
        /// </summary>
        private void InitializeComponent()
        {
            this.pict_logo = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pict_logo)).BeginInit();
            this.SuspendLayout();
            // 
            // pict_logo
            // 
            this.pict_logo.Dock = DockStyle.Fill;
            this.pict_logo.Image = ApplicationMemory.IMAGE_MAIN_LOGO;
            this.pict_logo.Name = "pict_logo";
            this.pict_logo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pict_logo.TabStop = false;
            // 
            // WizardPage_intro
            // 
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.pict_logo);
            this.Name = "WizardPage_intro";
            this.Size = new Size(600, 300);
            ((System.ComponentModel.ISupportInitialize)(this.pict_logo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
