/*
 * Shows an About dialog. The constructor fills labels and images from ApplicationMemory, shows the
 * entry assembly version, and picks Italian or English from the current thread culture. The link
 * handlers then read that language choice to build the web addresses they pass to SystemShell.
 * Right-clicking the application picture more than 20 times in a row hides this form, shows
 * BootSettingsForm modally and then closes this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using talribex.personal.Internationalization;
using talribex.logger;
using MetroFramework.Forms;
using System.Diagnostics;
using System.Reflection;
using MetroFramework;
using System.Threading;
using talribex.personal;

namespace talribex.personal
{
    public partial class About : MetroForm
    {
        /// <summary>
        /// Counts consecutive right clicks on pict_appLogo; a left click resets it to zero.
        /// </summary>
        private int ClickCounter = 0;
        /// <summary>
        /// Set only in the constructor; it decides whether the link handlers append an English
        /// suffix to the address.
        /// </summary>
        private readonly EnumLanguage language;

        public About()
        {
            Log.Info("Application info showed");
            InitializeComponent();

            this.pict_appLogo.Image = ApplicationMemory.IMAGE_ABOUT_PICTURE;
            this.pict_logo.Image = ApplicationMemory.IMAGE_REDIM_LOGO;
            this.mlb_appversion.Text = "Ver. " + Assembly.GetEntryAssembly().GetName().Version.ToString();

            // The three-letter name is upper-cased so that "ita" matches; any other culture, such
            // as "deu", falls through to English.
            switch (Thread.CurrentThread.CurrentCulture.ThreeLetterISOLanguageName.ToUpper())
            {
                case ("ITA"):
                    this.language = EnumLanguage.ITALIAN;
                    break;
                default:
                    this.language = EnumLanguage.ENGLISH;
                    break;
            }

            this.lbl_productorName.Text = ApplicationMemory.PRODUCTOR_NAME;
            this.lbl_address.Text = ApplicationMemory.PRODUCTOR_ADDRES_FOR_ABOUT;
            this.lbl_phone.Text = ApplicationMemory.PRODUCTOR_PHONE;
            this.lbl_fax.Text = ApplicationMemory.PRODUCTOR_FAX;
            this.lbl_infoAddress.Text = ApplicationMemory.PRODUCTOR_INFO_MAIL;
            this.lbl_link1.Text = ApplicationMemory.PRODUCTOR_WEB_SITE;
            this.lbl_link2.Text = ApplicationMemory.PRODUCT_WEB_PAGE;
        }

        /// <summary>
        /// If the user right-clicks more than 20 times on the logo of the application the form for
        /// boot setting will appear
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The actions</param>
        private void secretArea_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ClickCounter++;

                // The check is strict, so the boot settings form opens on the 21st right click.
                if (ClickCounter > 20)
                {
                    // This form is hidden while the modal dialog runs and closed after it returns;
                    // the using block disposes the settings form first.
                    this.Hide();

                    using (BootSettingsForm f = new BootSettingsForm())
                    {
                        Log.Info("Boot settings form showed");
                        f.ShowDialog();
                    }

                    this.Close();
                }
            }

            // Clicks with other buttons, such as the middle one, neither count nor reset.
            if (e.Button == MouseButtons.Left)
                this.ClickCounter = 0;
        }

        private void About_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Open the link in the default browser
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The action</param>
        private void metroLink3_Click(object sender, EventArgs e)
        {
            // Wired to lbl_link1; when no site is configured, nothing opens.
            if (string.IsNullOrEmpty(ApplicationMemory.PRODUCTOR_WEB_SITE))
                return;

            Log.Info($"Opening {ApplicationMemory.PRODUCTOR_WEB_SITE} on browser");

            // Non-Italian users get "/en" appended, so a site value S opens S/en.
            if (this.language == EnumLanguage.ITALIAN)
                SystemShell.Open(String.Format("{0}", ApplicationMemory.PRODUCTOR_WEB_SITE));
            else
                SystemShell.Open(String.Format("{0}", ApplicationMemory.PRODUCTOR_WEB_SITE) + "/en");
        }

        /// <summary>
        /// Open the link in the default browser
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The action</param>
        private void metroLink1_Click(object sender, EventArgs e)
        {
            // Wired to both lbl_link2 and pict_logo; an empty page value opens nothing.
            if (string.IsNullOrEmpty(ApplicationMemory.PRODUCT_WEB_PAGE))
                return;

            Log.Info($"Opening {ApplicationMemory.PRODUCT_WEB_PAGE} on browser");

            // Non-Italian users get "/?lang=en" appended, so a page value P opens P/?lang=en.
            if (this.language == EnumLanguage.ITALIAN)
                SystemShell.Open(ApplicationMemory.PRODUCT_WEB_PAGE);
            else
                SystemShell.Open(String.Format("{0}", ApplicationMemory.PRODUCT_WEB_PAGE) + "/?lang=en");
        }

        /// <summary>
        /// Open the mailing application to write an email
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The actions</param>
        private void metroLink2_Click(object sender, EventArgs e)
        {
            // Wired to lbl_infoAddress; builds a mailto: URI from the configured address, with no
            // empty check beforehand.
            Log.Info($"Sending mail to {ApplicationMemory.PRODUCTOR_INFO_MAIL}");
            SystemShell.Open($"mailto:{ApplicationMemory.PRODUCTOR_INFO_MAIL}");
        }

        /// <summary>
        /// Close the form 
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The actions</param>
        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Has only two values, so every culture other than Italian is treated as English.
        /// </summary>
        private enum EnumLanguage
        {
            ITALIAN,
            ENGLISH
        }
    }
}
