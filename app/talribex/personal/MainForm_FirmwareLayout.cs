/*
 * Adjusts the alarm-destination table and parameter controls of the main form to a firmware number
 * given as text. The same partial class also holds the wizard and menu handlers and the form's
 * disposal. Firmware thresholds decide which table columns collapse and which per-contact toggles
 * and parameter rows show.
 */
using System;
using System.Windows.Forms;

using talribex.personal.Controls;
using talribex.personal.hardware;
using talribex.T_tools;
using MetroFramework.Forms;
using MetroFramework.Controls;

namespace talribex.personal
{
    public sealed partial class MainForm : MetroForm
    {
        private void SetGraphicalModsBasedOnVersion(string text)
        {
            int firmware;

            // Text that is not an integer returns at once, so the layout stays as it was.
            if (!int.TryParse(text, out firmware))
                return;

            // Below 1224 column 6 gets an absolute width of 0, which collapses it. For example,
            // "1200" hides the column and the motion toggles, while "1224" restores them.
            if (firmware < 1224)
            {
                table_alarmDestLabels.ColumnStyles[ 6].SizeType = SizeType.Absolute;
                table_alarmDestLabels.ColumnStyles[ 6].Width = 0;

                foreach (var c in _phonebookDictionaryTbContact)
                    c.Value.ShowMotionToggle(false);
            }
            else
            {
                // Column 6 copies the size type and width of column 5, so the restored column
                // matches its neighbour.
                table_alarmDestLabels.ColumnStyles[ 6].SizeType = table_alarmDestLabels.ColumnStyles[ 5].SizeType;
                table_alarmDestLabels.ColumnStyles[ 6].Width = table_alarmDestLabels.ColumnStyles[ 5].Width;

                foreach (var c in _phonebookDictionaryTbContact)
                    c.Value.ShowMotionToggle(true);
            }

            // Column 12 follows the same pattern at 1160 and copies column 11 when shown.
            if (firmware < 1160)
            {
                table_alarmDestLabels.ColumnStyles[ 12].SizeType = SizeType.Absolute;
                table_alarmDestLabels.ColumnStyles[ 12].Width = 0;

                foreach (var c in _phonebookDictionaryTbContact)
                    c.Value.ShowButt2Call(false);
            }
            else
            {
                table_alarmDestLabels.ColumnStyles[ 12].SizeType = table_alarmDestLabels.ColumnStyles[ 11].SizeType;
                table_alarmDestLabels.ColumnStyles[ 12].Width = table_alarmDestLabels.ColumnStyles[ 11].Width;

                foreach (var c in _phonebookDictionaryTbContact)
                    c.Value.ShowButt2Call(true);
            }

            // These controls show from 1236 on, and also below it when UserIsSuperpippo is true.
            subtitle_optional_functions.Visible = param_gps_enabled.Visible = (firmware >= 1236 || UserIsSuperpippo);

            subtitle_motionControl.Visible = param_motionTime.Visible = param_motionInhibition.Visible = param_motionAlgotithm.Visible = firmware >= 1236;
           }

        #region wizard & menu
        void LaunchWizard()
        {
            UpdateGuiStatus(Enum_state.WIZARD, false);
        }

        private void optionalFunctionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Test(((ToolStripMenuItem)sender).Text, Enum_testMode.OTHER);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // This runs whether or not disposing is true, unlike the components disposal above.
            TUtils.Destroy(ref _device);

            base.Dispose(disposing);
        }
    }
}
