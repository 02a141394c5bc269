/*
 * Shows the fall detection disclaimer with the device name in its text. When its button is
 * pressed, it records the "don't show again" choice and closes.
 */
using talribex.logger;
using talribex.personal.Internationalization;
using MetroFramework.Forms;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace talribex.personal
{
    public partial class FallDisclaimer : MetroForm
    {
        /// <summary>
        /// The setter is internal too, so code in the same assembly can change it; it is false
        /// until the button is clicked with the box ticked.
        /// </summary>
        internal bool NotShowAgain { get; set; }

        public FallDisclaimer()
        {
            InitializeComponent();

            // The device name, upper-cased, fills the {0} placeholder of the localized
            // FALL_DISCLAIMER text.
            this.lbl_disclaimer.Text = string.Format(Strings.FALL_DISCLAIMER, ApplicationMemory.DEVICE_NAME.ToUpper());
            Log.Info("Fall detection disclaimer showed");
        }

        private void metroButton1_Click(object sender, EventArgs e)
        {
            // store user choice
            this.NotShowAgain = mcb_dontshowagain.Checked;
            Log.Info(this.NotShowAgain, "User asked not to show more the disclaimer");
            this.Close();
        }
    }
}
