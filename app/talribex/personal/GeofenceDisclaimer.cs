/*
 * Shows the geofencing disclaimer. When its button is pressed, it stores the "don't show again"
 * choice and closes.
 */
using talribex.logger;
using talribex.personal.Internationalization;
using MetroFramework.Forms;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace talribex.personal
{
    public partial class GeofenceDisclaimer : MetroForm
    {
        /// <summary>
        /// Can be read after the form closes; it is false unless the button was clicked with the
        /// box ticked.
        /// </summary>
        internal bool NotShowAgain { get; private set; }

        public GeofenceDisclaimer()
        {
            InitializeComponent();

            Log.Info("Geofencing disclaimer showed");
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
