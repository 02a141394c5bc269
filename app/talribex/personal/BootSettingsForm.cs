/*
 * Builds a fixed-size dialog in code, fills its inputs from ApplicationSettings when it is
 * constructed, and on Save writes every input back, saves the settings file once and closes with
 * OK. Cancel or Escape closes it without touching the settings. The log level is kept as the
 * combo's selected index, which equals the Enum_logLevel number.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using talribex.logger;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace talribex.personal
{
    /// <summary>
    /// Hidden service window (21 right-clicks on the logo of About): edits the settings that
    /// Program reads at start-up (log level, log to console, log to file, service mode, superuser)
    /// and saves them in the settings file. They apply from the next start.
    /// </summary>
    public class BootSettingsForm : MetroForm
    {
        private readonly MetroComboBox mcombo_logLevel;
        private readonly MetroCheckBox mcb_logToConsole;
        private readonly MetroCheckBox mcb_logToFile;
        private readonly MetroCheckBox mcb_serviceMode;
        private readonly MetroCheckBox mcb_godMode;

        public BootSettingsForm()
        {
            Text = "Boot settings";
            Resizable = false;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(340, 300);

            var lbl_logLevel = new MetroLabel { Text = "Log level", Bounds = new Rectangle(20, 65, 100, 25) };
            mcombo_logLevel = new MetroComboBox { Bounds = new Rectangle(130, 65, 190, 25), UseSelectable = true };
            // Enum.GetNames returns the names in value order, Off to Debug, and the values run 0
            // to 4 with no gaps, so an item's index equals its level number; reordering or
            // renumbering the enum would break this.
            mcombo_logLevel.Items.AddRange(Enum.GetNames(typeof(Enum_logLevel)));
            mcb_logToConsole = new MetroCheckBox { Text = "Log to console", Bounds = new Rectangle(20, 105, 300, 20), UseSelectable = true };
            mcb_logToFile = new MetroCheckBox { Text = "Log to file", Bounds = new Rectangle(20, 135, 300, 20), UseSelectable = true };
            mcb_serviceMode = new MetroCheckBox { Text = "Service mode", Bounds = new Rectangle(20, 165, 300, 20), UseSelectable = true };
            mcb_godMode = new MetroCheckBox { Text = "Superuser", Bounds = new Rectangle(20, 195, 300, 20), UseSelectable = true };
            var mbut_save = new MetroButton { Text = "Save", Bounds = new Rectangle(140, 250, 85, 25), UseSelectable = true };
            // A DialogResult on the button closes the modal dialog with Cancel without any
            // handler, so nothing is saved.
            var mbut_cancel = new MetroButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(235, 250, 85, 25), UseSelectable = true };
            mbut_save.Click += mbut_save_Click;
            Controls.AddRange(new Control[] { lbl_logLevel, mcombo_logLevel, mcb_logToConsole, mcb_logToFile, mcb_serviceMode, mcb_godMode, mbut_save, mbut_cancel });
            // Enter runs Save and Escape runs Cancel.
            AcceptButton = mbut_save;
            CancelButton = mbut_cancel;

            // The values shown are those of the settings file, as Program read them at start-up.
            mcombo_logLevel.SelectedIndex = ApplicationSettings.GetInt(ApplicationSettings.SetPar.LOGLEVEL);
            mcb_logToConsole.Checked = ApplicationSettings.GetBool(ApplicationSettings.SetPar.LOGTOCONSOLE);
            mcb_logToFile.Checked = ApplicationSettings.GetBool(ApplicationSettings.SetPar.LOGTOFILE);
            mcb_serviceMode.Checked = ApplicationSettings.GetBool(ApplicationSettings.SetPar.SERVICEMODE);
            mcb_godMode.Checked = ApplicationSettings.GetBool(ApplicationSettings.SetPar.GODMODE);
        }

        private void mbut_save_Click(object sender, EventArgs e)
        {
            // The index is stored as the level number, so Warning at index 2 is saved as 2.
            ApplicationSettings.SetParameter(ApplicationSettings.SetPar.LOGLEVEL, mcombo_logLevel.SelectedIndex);
            ApplicationSettings.SetParameter(ApplicationSettings.SetPar.LOGTOCONSOLE, mcb_logToConsole.Checked);
            ApplicationSettings.SetParameter(ApplicationSettings.SetPar.LOGTOFILE, mcb_logToFile.Checked);
            ApplicationSettings.SetParameter(ApplicationSettings.SetPar.SERVICEMODE, mcb_serviceMode.Checked);
            ApplicationSettings.SetParameter(ApplicationSettings.SetPar.GODMODE, mcb_godMode.Checked);
            // All five values are set first and then written with a single Save.
            ApplicationSettings.Save();
            // Written only when the current log level is Normal or Debug, since Log skips any
            // level above the configured one.
            Log.Info("Boot settings saved");

            // Setting DialogResult closes the modal dialog and hands OK back to the caller of
            // ShowDialog.
            DialogResult = DialogResult.OK;
        }
    }
}
