namespace talribex.personal.Controls
{
    partial class PhoneContactParameters
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhoneContactParameters));
            this.mtof_p1 = new MetroFramework.Controls.MetroToggle();
            this.mtof_fall = new MetroFramework.Controls.MetroToggle();
            this.led_roomMonitor = new LBSoft.IndustrialCtrls.Leds.LBLed();
            this.combo_mode = new MetroFramework.Controls.MetroComboBox();
            this.led_bat = new LBSoft.IndustrialCtrls.Leds.LBLed();
            this.led_autotest = new LBSoft.IndustrialCtrls.Leds.LBLed();
            this.led_butt2_call = new LBSoft.IndustrialCtrls.Leds.LBLed();
            this.led_lowCredit = new LBSoft.IndustrialCtrls.Leds.LBLed();
            this.led_geofence = new LBSoft.IndustrialCtrls.Leds.LBLed();
            this.table_controls = new System.Windows.Forms.TableLayoutPanel();
            this.led_butt2_sms = new LBSoft.IndustrialCtrls.Leds.LBLed();
            this.mtof_motion = new MetroFramework.Controls.MetroToggle();
            this.table_controls.SuspendLayout();
            this.SuspendLayout();
            // 
            // mtof_p1
            // 
            resources.ApplyResources(this.mtof_p1, "mtof_p1");
            this.mtof_p1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mtof_p1.DisplayStatus = false;
            this.mtof_p1.Name = "mtof_p1";
            this.mtof_p1.Style = MetroFramework.MetroColorStyle.White;
            this.mtof_p1.UseSelectable = true;
            this.mtof_p1.CheckedChanged += new System.EventHandler(this.mainAlarm_CheckedChanged);
            // 
            // mtof_fall
            // 
            resources.ApplyResources(this.mtof_fall, "mtof_fall");
            this.mtof_fall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mtof_fall.DisplayStatus = false;
            this.mtof_fall.Name = "mtof_fall";
            this.mtof_fall.Style = MetroFramework.MetroColorStyle.White;
            this.mtof_fall.UseSelectable = true;
            this.mtof_fall.UseStyleColors = true;
            this.mtof_fall.CheckedChanged += new System.EventHandler(this.mainAlarm_CheckedChanged);
            this.mtof_fall.Click += new System.EventHandler(this.mtof_fall_Click);
            // 
            // led_roomMonitor
            // 
            resources.ApplyResources(this.led_roomMonitor, "led_roomMonitor");
            this.led_roomMonitor.BackColor = System.Drawing.Color.Transparent;
            this.led_roomMonitor.BlinkInterval = 500;
            this.led_roomMonitor.Label = "";
            this.led_roomMonitor.LabelPosition = LBSoft.IndustrialCtrls.Leds.LBLed.LedLabelPosition.Top;
            this.led_roomMonitor.LedColor = System.Drawing.Color.Gainsboro;
            this.led_roomMonitor.LedSize = new System.Drawing.SizeF(30F, 13F);
            this.led_roomMonitor.Name = "led_roomMonitor";
            this.led_roomMonitor.Renderer = null;
            this.led_roomMonitor.State = 0;
            this.led_roomMonitor.Style = LBSoft.IndustrialCtrls.Leds.LBLed.LedStyle.Rectangular;
            this.led_roomMonitor.Click += new System.EventHandler(this.led_roomMonitor_Click);
            // 
            // combo_mode
            // 
            resources.ApplyResources(this.combo_mode, "combo_mode");
            this.combo_mode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.combo_mode.Items.AddRange(new object[] {
            resources.GetString("combo_mode.Items"),
            resources.GetString("combo_mode.Items1"),
            resources.GetString("combo_mode.Items2"),
            resources.GetString("combo_mode.Items3"),
            resources.GetString("combo_mode.Items4")});
            this.combo_mode.Name = "combo_mode";
            this.combo_mode.UseSelectable = true;
            this.combo_mode.SelectedIndexChanged += new System.EventHandler(this.combo_mode_SelectedIndexChanged);
            // 
            // led_bat
            // 
            resources.ApplyResources(this.led_bat, "led_bat");
            this.led_bat.BackColor = System.Drawing.Color.Transparent;
            this.led_bat.BlinkInterval = 500;
            this.led_bat.Label = "";
            this.led_bat.LabelPosition = LBSoft.IndustrialCtrls.Leds.LBLed.LedLabelPosition.Top;
            this.led_bat.LedColor = System.Drawing.Color.Gainsboro;
            this.led_bat.LedSize = new System.Drawing.SizeF(30F, 13F);
            this.led_bat.Name = "led_bat";
            this.led_bat.Renderer = null;
            this.led_bat.State = 0;
            this.led_bat.Style = LBSoft.IndustrialCtrls.Leds.LBLed.LedStyle.Rectangular;
            this.led_bat.Click += new System.EventHandler(this.led_bat_Click);
            // 
            // led_autotest
            // 
            resources.ApplyResources(this.led_autotest, "led_autotest");
            this.led_autotest.BackColor = System.Drawing.Color.Transparent;
            this.led_autotest.BlinkInterval = 500;
            this.led_autotest.Label = "";
            this.led_autotest.LabelPosition = LBSoft.IndustrialCtrls.Leds.LBLed.LedLabelPosition.Top;
            this.led_autotest.LedColor = System.Drawing.Color.Gainsboro;
            this.led_autotest.LedSize = new System.Drawing.SizeF(30F, 13F);
            this.led_autotest.Name = "led_autotest";
            this.led_autotest.Renderer = null;
            this.led_autotest.State = 0;
            this.led_autotest.Style = LBSoft.IndustrialCtrls.Leds.LBLed.LedStyle.Rectangular;
            this.led_autotest.Click += new System.EventHandler(this.led_autotest_Click);
            // 
            // led_butt2_call
            // 
            resources.ApplyResources(this.led_butt2_call, "led_butt2_call");
            this.led_butt2_call.BackColor = System.Drawing.Color.Transparent;
            this.led_butt2_call.BlinkInterval = 500;
            this.led_butt2_call.Label = "";
            this.led_butt2_call.LabelPosition = LBSoft.IndustrialCtrls.Leds.LBLed.LedLabelPosition.Top;
            this.led_butt2_call.LedColor = System.Drawing.Color.Gainsboro;
            this.led_butt2_call.LedSize = new System.Drawing.SizeF(30F, 13F);
            this.led_butt2_call.Name = "led_butt2_call";
            this.led_butt2_call.Renderer = null;
            this.led_butt2_call.State = 0;
            this.led_butt2_call.Style = LBSoft.IndustrialCtrls.Leds.LBLed.LedStyle.Rectangular;
            this.led_butt2_call.Click += new System.EventHandler(this.led_butt2_call_Click);
            // 
            // led_lowCredit
            // 
            resources.ApplyResources(this.led_lowCredit, "led_lowCredit");
            this.led_lowCredit.BackColor = System.Drawing.Color.Transparent;
            this.led_lowCredit.BlinkInterval = 500;
            this.led_lowCredit.Label = "";
            this.led_lowCredit.LabelPosition = LBSoft.IndustrialCtrls.Leds.LBLed.LedLabelPosition.Top;
            this.led_lowCredit.LedColor = System.Drawing.Color.Gainsboro;
            this.led_lowCredit.LedSize = new System.Drawing.SizeF(30F, 13F);
            this.led_lowCredit.Name = "led_lowCredit";
            this.led_lowCredit.Renderer = null;
            this.led_lowCredit.State = 0;
            this.led_lowCredit.Style = LBSoft.IndustrialCtrls.Leds.LBLed.LedStyle.Rectangular;
            this.led_lowCredit.Click += new System.EventHandler(this.led_lowCredit_Click);
            // 
            // led_geofence
            // 
            resources.ApplyResources(this.led_geofence, "led_geofence");
            this.led_geofence.BackColor = System.Drawing.Color.Transparent;
            this.led_geofence.BlinkInterval = 500;
            this.led_geofence.Label = "";
            this.led_geofence.LabelPosition = LBSoft.IndustrialCtrls.Leds.LBLed.LedLabelPosition.Top;
            this.led_geofence.LedColor = System.Drawing.Color.Gainsboro;
            this.led_geofence.LedSize = new System.Drawing.SizeF(30F, 13F);
            this.led_geofence.Name = "led_geofence";
            this.led_geofence.Renderer = null;
            this.led_geofence.State = 0;
            this.led_geofence.Style = LBSoft.IndustrialCtrls.Leds.LBLed.LedStyle.Rectangular;
            this.led_geofence.Click += new System.EventHandler(this.led_geofence_Click);
            // 
            // table_controls
            // 
            resources.ApplyResources(this.table_controls, "table_controls");
            this.table_controls.Controls.Add(this.combo_mode, 0, 0);
            this.table_controls.Controls.Add(this.led_geofence, 11, 0);
            this.table_controls.Controls.Add(this.led_roomMonitor, 10, 0);
            this.table_controls.Controls.Add(this.led_butt2_call, 8, 0);
            this.table_controls.Controls.Add(this.led_lowCredit, 7, 0);
            this.table_controls.Controls.Add(this.led_autotest, 6, 0);
            this.table_controls.Controls.Add(this.led_bat, 5, 0);
            this.table_controls.Controls.Add(this.led_butt2_sms, 9, 0);
            this.table_controls.Controls.Add(this.mtof_p1, 1, 0);
            this.table_controls.Controls.Add(this.mtof_fall, 2, 0);
            this.table_controls.Controls.Add(this.mtof_motion, 3, 0);
            this.table_controls.Name = "table_controls";
            // 
            // led_butt2_sms
            // 
            resources.ApplyResources(this.led_butt2_sms, "led_butt2_sms");
            this.led_butt2_sms.BackColor = System.Drawing.Color.Transparent;
            this.led_butt2_sms.BlinkInterval = 500;
            this.led_butt2_sms.Label = "";
            this.led_butt2_sms.LabelPosition = LBSoft.IndustrialCtrls.Leds.LBLed.LedLabelPosition.Top;
            this.led_butt2_sms.LedColor = System.Drawing.Color.Gainsboro;
            this.led_butt2_sms.LedSize = new System.Drawing.SizeF(30F, 13F);
            this.led_butt2_sms.Name = "led_butt2_sms";
            this.led_butt2_sms.Renderer = null;
            this.led_butt2_sms.State = 0;
            this.led_butt2_sms.Style = LBSoft.IndustrialCtrls.Leds.LBLed.LedStyle.Rectangular;
            this.led_butt2_sms.Click += new System.EventHandler(this.led_butt2_sms_Click);
            // 
            // mtof_motion
            // 
            resources.ApplyResources(this.mtof_motion, "mtof_motion");
            this.mtof_motion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mtof_motion.DisplayStatus = false;
            this.mtof_motion.Name = "mtof_motion";
            this.mtof_motion.Style = MetroFramework.MetroColorStyle.White;
            this.mtof_motion.UseSelectable = true;
            this.mtof_motion.UseStyleColors = true;
            this.mtof_motion.CheckedChanged += new System.EventHandler(this.mainAlarm_CheckedChanged);
            // 
            // PhoneContactParameters
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.table_controls);
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "PhoneContactParameters";
            this.table_controls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroToggle mtof_fall;
        private MetroFramework.Controls.MetroToggle mtof_p1;
        private LBSoft.IndustrialCtrls.Leds.LBLed led_roomMonitor;
        private MetroFramework.Controls.MetroComboBox combo_mode;
        private LBSoft.IndustrialCtrls.Leds.LBLed led_bat;
        private LBSoft.IndustrialCtrls.Leds.LBLed led_autotest;
        private LBSoft.IndustrialCtrls.Leds.LBLed led_butt2_call;
        private LBSoft.IndustrialCtrls.Leds.LBLed led_lowCredit;
        private LBSoft.IndustrialCtrls.Leds.LBLed led_geofence;
        private System.Windows.Forms.TableLayoutPanel table_controls;
        private LBSoft.IndustrialCtrls.Leds.LBLed led_butt2_sms;
        private MetroFramework.Controls.MetroToggle mtof_motion;
    }
}
