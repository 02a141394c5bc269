/*
 * Builds a fixed sensor-readout panel as a Windows Forms user control. The constructor runs
 * InitializeComponent once, which places every bar, label, LED and the "Set zero" button on a
 * single panel that fills the control. All value labels start as "-" and all LEDs start Off and
 * disabled.
 */
namespace talribex.personal
{
    public class Collaudo_MEMS : global::System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;

        public Collaudo_MEMS()
        {
            // Every private control field stays null until this call has run.
            InitializeComponent();
        }

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned here, so it stays null and this branch is skipped; the
            // child controls are released through base.Dispose because they sit in the Controls
            // collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.led_memsTestE = new global::LBSoft.IndustrialCtrls.Leds.LBLed();
            this.mLbl_relativeAltitude = new global::MetroFramework.Controls.MetroLabel();
            this.mbut_setZero = new global::MetroFramework.Controls.MetroButton();
            this.led_memsTestD = new global::LBSoft.IndustrialCtrls.Leds.LBLed();
            this.mProg_log_altitude = new global::MetroFramework.Controls.MetroProgressBar();
            this.led_memsTestC = new global::LBSoft.IndustrialCtrls.Leds.LBLed();
            this.led_memsTestB = new global::LBSoft.IndustrialCtrls.Leds.LBLed();
            this.led_memsTestA = new global::LBSoft.IndustrialCtrls.Leds.LBLed();
            this.led_16 = new global::LBSoft.IndustrialCtrls.Leds.LBLed();
            this.led_8 = new global::LBSoft.IndustrialCtrls.Leds.LBLed();
            this.led_4 = new global::LBSoft.IndustrialCtrls.Leds.LBLed();
            this.led_2 = new global::LBSoft.IndustrialCtrls.Leds.LBLed();
            this.led_1 = new global::LBSoft.IndustrialCtrls.Leds.LBLed();
            this.led_0 = new global::LBSoft.IndustrialCtrls.Leds.LBLed();
            this.ml_log_trigger = new global::MetroFramework.Controls.MetroLabel();
            this.mProg_log_yaw = new global::MetroFramework.Controls.MetroProgressBar();
            this.mProg_log_pitch = new global::MetroFramework.Controls.MetroProgressBar();
            this.mProg_log_roll = new global::MetroFramework.Controls.MetroProgressBar();
            this.ml_log_rms = new global::MetroFramework.Controls.MetroLabel();
            this.ml_log_roll = new global::MetroFramework.Controls.MetroLabel();
            this.ml_log_pitch = new global::MetroFramework.Controls.MetroLabel();
            this.ml_log_yaw = new global::MetroFramework.Controls.MetroLabel();
            this.mProg_log_rms = new global::MetroFramework.Controls.MetroProgressBar();
            this.ml_log_fall = new global::MetroFramework.Controls.MetroLabel();
            this.ml_log_alt_filt = new global::MetroFramework.Controls.MetroLabel();
            this.ml_log_alt_row = new global::MetroFramework.Controls.MetroLabel();
            global::MetroFramework.Controls.MetroLabel metroLabel148;
            global::MetroFramework.Controls.MetroLabel metroLabel139;
            global::MetroFramework.Controls.MetroLabel metroLabel125;
            global::MetroFramework.Controls.MetroLabel metroLabel124;
            global::MetroFramework.Controls.MetroLabel metroLabel118;
            global::MetroFramework.Controls.MetroLabel metroLabel77;
            global::MetroFramework.Controls.MetroLabel metroLabel72;
            global::MetroFramework.Controls.MetroLabel metroLabel73;
            global::MetroFramework.Controls.MetroLabel metroLabel74;
            global::MetroFramework.Controls.MetroLabel metroLabel64;
            global::MetroFramework.Controls.MetroLabel metroLabel65;
            global::MetroFramework.Controls.MetroLabel metroLabel61;
            global::MetroFramework.Controls.MetroLabel metroLabel60;
            global::MetroFramework.Controls.MetroLabel metroLabel59;
            global::MetroFramework.Controls.MetroLabel metroLabel58;
            global::MetroFramework.Controls.MetroLabel metroLabel54;
            global::MetroFramework.Controls.MetroLabel metroLabel51;
            global::MetroFramework.Controls.MetroLabel metroLabel12;
            global::MetroFramework.Controls.MetroLabel metroLabel45;
            global::MetroFramework.Controls.MetroLabel metroLabel43;
            global::MetroFramework.Controls.MetroLabel metroLabel41;
            global::MetroFramework.Controls.MetroLabel metroLabel38;
            global::MetroFramework.Controls.MetroLabel metroLabel36;
            global::MetroFramework.Controls.MetroLabel metroLabel33;
            global::MetroFramework.Controls.MetroLabel metroLabel30;
            global::MetroFramework.Controls.MetroLabel metroLabel28;
            global::MetroFramework.Controls.MetroLabel metroLabel18;
            global::MetroFramework.Controls.MetroLabel metroLabel47;
            global::MetroFramework.Controls.MetroLabel metroLabel17;
            global::MetroFramework.Controls.MetroLabel metroLabel26;
            global::MetroFramework.Controls.MetroLabel metroLabel25;
            global::MetroFramework.Controls.MetroLabel metroLabel23;
            global::MetroFramework.Controls.MetroLabel metroLabel21;
            global::MetroFramework.Controls.MetroLabel metroLabel20;
            global::MetroFramework.Controls.MetroLabel metroLabel48;
            global::MetroFramework.Controls.MetroLabel metroLabel29;
            global::MetroFramework.Controls.MetroLabel metroLabel31;
            global::MetroFramework.Controls.MetroLabel metroLabel34;
            global::MetroFramework.Controls.MetroLabel metroLabel37;
            global::MetroFramework.Controls.MetroLabel metroLabel40;
            global::MetroFramework.Controls.MetroLabel metroLabel42;
            global::MetroFramework.Controls.MetroLabel metroLabel44;
            global::MetroFramework.Controls.MetroLabel metroLabel46;
            global::MetroFramework.Controls.MetroLabel metroLabel68;
            global::MetroFramework.Controls.MetroLabel metroLabel69;
            global::MetroFramework.Controls.MetroLabel metroLabel70;
            global::MetroFramework.Controls.MetroLabel metroLabel71;
            global::MetroFramework.Controls.MetroLabel metroLabel62;
            global::MetroFramework.Controls.MetroLabel metroLabel63;
            global::MetroFramework.Controls.MetroLabel metroLabel66;
            global::MetroFramework.Controls.MetroLabel metroLabel67;
            global::MetroFramework.Controls.MetroLabel metroLabel19;
            global::MetroFramework.Controls.MetroLabel metroLabel13;
            global::MetroFramework.Controls.MetroLabel metroLabel15;
            global::MetroFramework.Controls.MetroLabel metroLabel16;
            global::MetroFramework.Controls.MetroLabel metroLabel75;
            global::MetroFramework.Controls.MetroLabel metroLabel76;
            global::MetroFramework.Controls.MetroLabel metroLabel119;
            global::MetroFramework.Controls.MetroLabel metroLabel117;
            global::MetroFramework.Controls.MetroLabel metroLabel121;
            global::MetroFramework.Controls.MetroLabel metroLabel120;
            global::MetroFramework.Controls.MetroLabel ml_log_rms_;
            global::MetroFramework.Controls.MetroLabel ml_log_fall_;
            global::MetroFramework.Controls.MetroLabel ml_log_alt_filt_;
            global::MetroFramework.Controls.MetroLabel ml_log_alt_row_;
            global::MetroFramework.Controls.MetroLabel ml_log_pitch_;
            global::MetroFramework.Controls.MetroLabel ml_log_roll_;
            global::MetroFramework.Controls.MetroLabel metroLabel22;
            global::MetroFramework.Controls.MetroPanel mPanel_log_mems;
            mPanel_log_mems = new global::MetroFramework.Controls.MetroPanel();
            metroLabel148 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel139 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel125 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel124 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel118 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel77 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel72 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel73 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel74 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel64 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel65 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel61 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel60 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel59 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel58 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel54 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel51 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel12 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel45 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel43 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel41 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel38 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel36 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel33 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel30 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel28 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel18 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel47 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel17 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel26 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel25 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel23 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel21 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel20 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel48 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel29 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel31 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel34 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel37 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel40 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel42 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel44 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel46 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel68 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel69 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel70 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel71 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel62 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel63 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel66 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel67 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel19 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel13 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel15 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel16 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel75 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel76 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel119 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel117 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel121 = new global::MetroFramework.Controls.MetroLabel();
            metroLabel120 = new global::MetroFramework.Controls.MetroLabel();
            ml_log_rms_ = new global::MetroFramework.Controls.MetroLabel();
            ml_log_fall_ = new global::MetroFramework.Controls.MetroLabel();
            ml_log_alt_filt_ = new global::MetroFramework.Controls.MetroLabel();
            ml_log_alt_row_ = new global::MetroFramework.Controls.MetroLabel();
            ml_log_pitch_ = new global::MetroFramework.Controls.MetroLabel();
            ml_log_roll_ = new global::MetroFramework.Controls.MetroLabel();
            metroLabel22 = new global::MetroFramework.Controls.MetroLabel();
            mPanel_log_mems.SuspendLayout();
            this.SuspendLayout();
            // 
            // led_memsTestE
            // 
            this.led_memsTestE.BackColor = global::System.Drawing.Color.Transparent;
            this.led_memsTestE.BlinkInterval = 100;
            this.led_memsTestE.Enabled = false;
            this.led_memsTestE.Label = "";
            this.led_memsTestE.LabelPosition = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedLabelPosition.Top;
            this.led_memsTestE.LedColor = global::System.Drawing.Color.Lime;
            this.led_memsTestE.LedSize = new global::System.Drawing.SizeF(93F, 18F);
            this.led_memsTestE.Location = new global::System.Drawing.Point(102, 355);
            this.led_memsTestE.Name = "led_memsTestE";
            this.led_memsTestE.Renderer = null;
            this.led_memsTestE.Size = new global::System.Drawing.Size(90, 20);
            this.led_memsTestE.State = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedState.Off;
            this.led_memsTestE.Style = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedStyle.Triangular;
            this.led_memsTestE.TabIndex = 133;
            // 
            // metroLabel148
            // 
            metroLabel148.Location = new global::System.Drawing.Point(95, 333);
            metroLabel148.Name = "metroLabel148";
            metroLabel148.Size = new global::System.Drawing.Size(105, 19);
            metroLabel148.TabIndex = 134;
            metroLabel148.Text = "Stable RMS";
            metroLabel148.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // mLbl_relativeAltitude
            // 
            this.mLbl_relativeAltitude.Location = new global::System.Drawing.Point(566, 179);
            this.mLbl_relativeAltitude.Name = "mLbl_relativeAltitude";
            this.mLbl_relativeAltitude.Size = new global::System.Drawing.Size(51, 19);
            this.mLbl_relativeAltitude.TabIndex = 132;
            this.mLbl_relativeAltitude.Text = "0";
            this.mLbl_relativeAltitude.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mbut_setZero
            // 
            this.mbut_setZero.Anchor = global::System.Windows.Forms.AnchorStyles.Top;
            this.mbut_setZero.FontWeight = global::MetroFramework.MetroButtonWeight.Regular;
            this.mbut_setZero.Highlight = true;
            this.mbut_setZero.Location = new global::System.Drawing.Point(634, 177);
            this.mbut_setZero.Name = "mbut_setZero";
            this.mbut_setZero.Size = new global::System.Drawing.Size(52, 22);
            this.mbut_setZero.TabIndex = 131;
            this.mbut_setZero.Text = "Set zero";
            this.mbut_setZero.UseSelectable = true;
            // 
            // metroLabel139
            // 
            metroLabel139.Location = new global::System.Drawing.Point(589, 333);
            metroLabel139.Name = "metroLabel139";
            metroLabel139.Size = new global::System.Drawing.Size(107, 19);
            metroLabel139.TabIndex = 130;
            metroLabel139.Text = "Altitude";
            metroLabel139.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel125
            // 
            metroLabel125.AutoSize = true;
            metroLabel125.Location = new global::System.Drawing.Point(561, 124);
            metroLabel125.Name = "metroLabel125";
            metroLabel125.Size = new global::System.Drawing.Size(23, 19);
            metroLabel125.TabIndex = 128;
            metroLabel125.Text = "+1";
            metroLabel125.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel124
            // 
            metroLabel124.AutoSize = true;
            metroLabel124.Location = new global::System.Drawing.Point(336, 124);
            metroLabel124.Name = "metroLabel124";
            metroLabel124.Size = new global::System.Drawing.Size(20, 19);
            metroLabel124.TabIndex = 127;
            metroLabel124.Text = "-1";
            metroLabel124.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // led_memsTestD
            // 
            this.led_memsTestD.BackColor = global::System.Drawing.Color.Transparent;
            this.led_memsTestD.BlinkInterval = 100;
            this.led_memsTestD.Enabled = false;
            this.led_memsTestD.Label = "";
            this.led_memsTestD.LabelPosition = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedLabelPosition.Top;
            this.led_memsTestD.LedColor = global::System.Drawing.Color.Lime;
            this.led_memsTestD.LedSize = new global::System.Drawing.SizeF(93F, 18F);
            this.led_memsTestD.Location = new global::System.Drawing.Point(596, 355);
            this.led_memsTestD.Name = "led_memsTestD";
            this.led_memsTestD.Renderer = null;
            this.led_memsTestD.Size = new global::System.Drawing.Size(95, 20);
            this.led_memsTestD.State = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedState.Off;
            this.led_memsTestD.Style = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedStyle.Triangular;
            this.led_memsTestD.TabIndex = 129;
            // 
            // metroLabel118
            // 
            metroLabel118.AutoSize = true;
            metroLabel118.Location = new global::System.Drawing.Point(678, 123);
            metroLabel118.Name = "metroLabel118";
            metroLabel118.Size = new global::System.Drawing.Size(25, 19);
            metroLabel118.TabIndex = 124;
            metroLabel118.Text = "+2";
            metroLabel118.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel77
            // 
            metroLabel77.AutoSize = true;
            metroLabel77.Location = new global::System.Drawing.Point(222, 124);
            metroLabel77.Name = "metroLabel77";
            metroLabel77.Size = new global::System.Drawing.Size(22, 19);
            metroLabel77.TabIndex = 122;
            metroLabel77.Text = "-2";
            metroLabel77.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // mProg_log_altitude
            // 
            this.mProg_log_altitude.Location = new global::System.Drawing.Point(230, 153);
            this.mProg_log_altitude.Maximum = 40;
            this.mProg_log_altitude.Name = "mProg_log_altitude";
            this.mProg_log_altitude.Size = new global::System.Drawing.Size(457, 18);
            this.mProg_log_altitude.TabIndex = 118;
            // 
            // metroLabel72
            // 
            metroLabel72.Location = new global::System.Drawing.Point(345, 333);
            metroLabel72.Name = "metroLabel72";
            metroLabel72.Size = new global::System.Drawing.Size(105, 19);
            metroLabel72.TabIndex = 117;
            metroLabel72.Text = "Short side";
            metroLabel72.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel73
            // 
            metroLabel73.Location = new global::System.Drawing.Point(467, 333);
            metroLabel73.Name = "metroLabel73";
            metroLabel73.Size = new global::System.Drawing.Size(107, 19);
            metroLabel73.TabIndex = 116;
            metroLabel73.Text = "Long side";
            metroLabel73.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel74
            // 
            metroLabel74.Location = new global::System.Drawing.Point(223, 333);
            metroLabel74.Name = "metroLabel74";
            metroLabel74.Size = new global::System.Drawing.Size(105, 19);
            metroLabel74.TabIndex = 115;
            metroLabel74.Text = "Horizontal";
            metroLabel74.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // led_memsTestC
            // 
            this.led_memsTestC.BackColor = global::System.Drawing.Color.Transparent;
            this.led_memsTestC.BlinkInterval = 100;
            this.led_memsTestC.Enabled = false;
            this.led_memsTestC.Label = "";
            this.led_memsTestC.LabelPosition = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedLabelPosition.Top;
            this.led_memsTestC.LedColor = global::System.Drawing.Color.Lime;
            this.led_memsTestC.LedSize = new global::System.Drawing.SizeF(93F, 18F);
            this.led_memsTestC.Location = new global::System.Drawing.Point(474, 355);
            this.led_memsTestC.Name = "led_memsTestC";
            this.led_memsTestC.Renderer = null;
            this.led_memsTestC.Size = new global::System.Drawing.Size(95, 20);
            this.led_memsTestC.State = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedState.Off;
            this.led_memsTestC.Style = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedStyle.Triangular;
            this.led_memsTestC.TabIndex = 114;
            // 
            // led_memsTestB
            // 
            this.led_memsTestB.BackColor = global::System.Drawing.Color.Transparent;
            this.led_memsTestB.BlinkInterval = 100;
            this.led_memsTestB.Enabled = false;
            this.led_memsTestB.Label = "";
            this.led_memsTestB.LabelPosition = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedLabelPosition.Top;
            this.led_memsTestB.LedColor = global::System.Drawing.Color.Lime;
            this.led_memsTestB.LedSize = new global::System.Drawing.SizeF(93F, 18F);
            this.led_memsTestB.Location = new global::System.Drawing.Point(352, 355);
            this.led_memsTestB.Name = "led_memsTestB";
            this.led_memsTestB.Renderer = null;
            this.led_memsTestB.Size = new global::System.Drawing.Size(95, 20);
            this.led_memsTestB.State = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedState.Off;
            this.led_memsTestB.Style = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedStyle.Triangular;
            this.led_memsTestB.TabIndex = 113;
            // 
            // led_memsTestA
            // 
            this.led_memsTestA.BackColor = global::System.Drawing.Color.Transparent;
            this.led_memsTestA.BlinkInterval = 100;
            this.led_memsTestA.Enabled = false;
            this.led_memsTestA.Label = "";
            this.led_memsTestA.LabelPosition = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedLabelPosition.Top;
            this.led_memsTestA.LedColor = global::System.Drawing.Color.Lime;
            this.led_memsTestA.LedSize = new global::System.Drawing.SizeF(93F, 18F);
            this.led_memsTestA.Location = new global::System.Drawing.Point(230, 355);
            this.led_memsTestA.Name = "led_memsTestA";
            this.led_memsTestA.Renderer = null;
            this.led_memsTestA.Size = new global::System.Drawing.Size(95, 20);
            this.led_memsTestA.State = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedState.Off;
            this.led_memsTestA.Style = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedStyle.Triangular;
            this.led_memsTestA.TabIndex = 112;
            // 
            // metroLabel64
            // 
            metroLabel64.Location = new global::System.Drawing.Point(469, 306);
            metroLabel64.Name = "metroLabel64";
            metroLabel64.Size = new global::System.Drawing.Size(138, 19);
            metroLabel64.TabIndex = 103;
            metroLabel64.Text = "Height threshold fall";
            metroLabel64.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel65
            // 
            metroLabel65.Location = new global::System.Drawing.Point(469, 284);
            metroLabel65.Name = "metroLabel65";
            metroLabel65.Size = new global::System.Drawing.Size(138, 19);
            metroLabel65.TabIndex = 102;
            metroLabel65.Text = "Fall coherent angles";
            metroLabel65.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel61
            // 
            metroLabel61.Location = new global::System.Drawing.Point(469, 262);
            metroLabel61.Name = "metroLabel61";
            metroLabel61.Size = new global::System.Drawing.Size(138, 19);
            metroLabel61.TabIndex = 101;
            metroLabel61.Text = "Back to normal";
            metroLabel61.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel60
            // 
            metroLabel60.Location = new global::System.Drawing.Point(299, 304);
            metroLabel60.Name = "metroLabel60";
            metroLabel60.Size = new global::System.Drawing.Size(105, 19);
            metroLabel60.TabIndex = 100;
            metroLabel60.Text = "RMS threshold";
            metroLabel60.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel59
            // 
            metroLabel59.Location = new global::System.Drawing.Point(299, 282);
            metroLabel59.Name = "metroLabel59";
            metroLabel59.Size = new global::System.Drawing.Size(105, 19);
            metroLabel59.TabIndex = 99;
            metroLabel59.Text = "RMS threshold";
            metroLabel59.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel58
            // 
            metroLabel58.Location = new global::System.Drawing.Point(299, 260);
            metroLabel58.Name = "metroLabel58";
            metroLabel58.Size = new global::System.Drawing.Size(105, 19);
            metroLabel58.TabIndex = 98;
            metroLabel58.Text = "Idle";
            metroLabel58.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // led_16
            // 
            this.led_16.BackColor = global::System.Drawing.Color.Transparent;
            this.led_16.BlinkInterval = 500;
            this.led_16.Enabled = false;
            this.led_16.Label = "";
            this.led_16.LabelPosition = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedLabelPosition.Right;
            this.led_16.LedColor = global::System.Drawing.Color.Red;
            this.led_16.LedSize = new global::System.Drawing.SizeF(30F, 13F);
            this.led_16.Location = new global::System.Drawing.Point(434, 308);
            this.led_16.Name = "led_16";
            this.led_16.Renderer = null;
            this.led_16.Size = new global::System.Drawing.Size(33, 12);
            this.led_16.State = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedState.Off;
            this.led_16.Style = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedStyle.Triangular;
            this.led_16.TabIndex = 95;
            // 
            // led_8
            // 
            this.led_8.BackColor = global::System.Drawing.Color.Transparent;
            this.led_8.BlinkInterval = 500;
            this.led_8.Enabled = false;
            this.led_8.Label = "";
            this.led_8.LabelPosition = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedLabelPosition.Right;
            this.led_8.LedColor = global::System.Drawing.Color.Red;
            this.led_8.LedSize = new global::System.Drawing.SizeF(30F, 13F);
            this.led_8.Location = new global::System.Drawing.Point(434, 286);
            this.led_8.Name = "led_8";
            this.led_8.Renderer = null;
            this.led_8.Size = new global::System.Drawing.Size(33, 12);
            this.led_8.State = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedState.Off;
            this.led_8.Style = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedStyle.Triangular;
            this.led_8.TabIndex = 94;
            // 
            // ml_log_trigger
            // 
            this.ml_log_trigger.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.ml_log_trigger.Location = new global::System.Drawing.Point(124, 255);
            this.ml_log_trigger.Name = "ml_log_trigger";
            this.ml_log_trigger.Size = new global::System.Drawing.Size(98, 21);
            this.ml_log_trigger.TabIndex = 89;
            this.ml_log_trigger.Text = "-";
            this.ml_log_trigger.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroLabel54
            // 
            metroLabel54.AutoSize = true;
            metroLabel54.Location = new global::System.Drawing.Point(15, 251);
            metroLabel54.Name = "metroLabel54";
            metroLabel54.Size = new global::System.Drawing.Size(72, 19);
            metroLabel54.TabIndex = 88;
            metroLabel54.Text = "Fall trigger";
            metroLabel54.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel51
            // 
            metroLabel51.Location = new global::System.Drawing.Point(15, 15);
            metroLabel51.Name = "metroLabel51";
            metroLabel51.Size = new global::System.Drawing.Size(168, 24);
            metroLabel51.TabIndex = 87;
            metroLabel51.Text = "MEMS values";
            metroLabel51.UseStyleColors = true;
            // 
            // led_0
            // 
            this.led_0.BackColor = global::System.Drawing.Color.Transparent;
            this.led_0.BlinkInterval = 500;
            this.led_0.Enabled = false;
            this.led_0.Label = "";
            this.led_0.LabelPosition = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedLabelPosition.Right;
            this.led_0.LedColor = global::System.Drawing.Color.Lime;
            this.led_0.LedSize = new global::System.Drawing.SizeF(30F, 13F);
            this.led_0.Location = new global::System.Drawing.Point(262, 262);
            this.led_0.Name = "led_0";
            this.led_0.Renderer = null;
            this.led_0.Size = new global::System.Drawing.Size(33, 12);
            this.led_0.State = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedState.Off;
            this.led_0.Style = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedStyle.Triangular;
            this.led_0.TabIndex = 90;
            // 
            // led_1
            // 
            this.led_1.BackColor = global::System.Drawing.Color.Transparent;
            this.led_1.BlinkInterval = 500;
            this.led_1.Enabled = false;
            this.led_1.Label = "";
            this.led_1.LabelPosition = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedLabelPosition.Right;
            this.led_1.LedColor = global::System.Drawing.Color.Red;
            this.led_1.LedSize = new global::System.Drawing.SizeF(30F, 13F);
            this.led_1.Location = new global::System.Drawing.Point(262, 284);
            this.led_1.Name = "led_1";
            this.led_1.Renderer = null;
            this.led_1.Size = new global::System.Drawing.Size(33, 12);
            this.led_1.State = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedState.Off;
            this.led_1.Style = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedStyle.Triangular;
            this.led_1.TabIndex = 91;
            // 
            // led_2
            // 
            this.led_2.BackColor = global::System.Drawing.Color.Transparent;
            this.led_2.BlinkInterval = 500;
            this.led_2.Enabled = false;
            this.led_2.Label = "";
            this.led_2.LabelPosition = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedLabelPosition.Right;
            this.led_2.LedColor = global::System.Drawing.Color.Red;
            this.led_2.LedSize = new global::System.Drawing.SizeF(30F, 13F);
            this.led_2.Location = new global::System.Drawing.Point(262, 306);
            this.led_2.Name = "led_2";
            this.led_2.Renderer = null;
            this.led_2.Size = new global::System.Drawing.Size(33, 12);
            this.led_2.State = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedState.Off;
            this.led_2.Style = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedStyle.Triangular;
            this.led_2.TabIndex = 92;
            // 
            // led_4
            // 
            this.led_4.BackColor = global::System.Drawing.Color.Transparent;
            this.led_4.BlinkInterval = 500;
            this.led_4.Enabled = false;
            this.led_4.Label = "";
            this.led_4.LabelPosition = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedLabelPosition.Right;
            this.led_4.LedColor = global::System.Drawing.Color.Yellow;
            this.led_4.LedSize = new global::System.Drawing.SizeF(30F, 13F);
            this.led_4.Location = new global::System.Drawing.Point(434, 264);
            this.led_4.Name = "led_4";
            this.led_4.Renderer = null;
            this.led_4.Size = new global::System.Drawing.Size(33, 12);
            this.led_4.State = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedState.Off;
            this.led_4.Style = global::LBSoft.IndustrialCtrls.Leds.LBLed.LedStyle.Triangular;
            this.led_4.TabIndex = 93;
            // 
            // mProg_log_yaw
            // 
            this.mProg_log_yaw.Location = new global::System.Drawing.Point(230, 57);
            this.mProg_log_yaw.Maximum = 359;
            this.mProg_log_yaw.Name = "mProg_log_yaw";
            this.mProg_log_yaw.Size = new global::System.Drawing.Size(459, 18);
            this.mProg_log_yaw.TabIndex = 37;
            // 
            // mProg_log_pitch
            // 
            this.mProg_log_pitch.Location = new global::System.Drawing.Point(230, 81);
            this.mProg_log_pitch.Maximum = 359;
            this.mProg_log_pitch.Name = "mProg_log_pitch";
            this.mProg_log_pitch.Size = new global::System.Drawing.Size(459, 18);
            this.mProg_log_pitch.TabIndex = 38;
            // 
            // mProg_log_roll
            // 
            this.mProg_log_roll.Location = new global::System.Drawing.Point(230, 105);
            this.mProg_log_roll.Maximum = 359;
            this.mProg_log_roll.Name = "mProg_log_roll";
            this.mProg_log_roll.Size = new global::System.Drawing.Size(459, 18);
            this.mProg_log_roll.TabIndex = 39;
            // 
            // metroLabel12
            // 
            metroLabel12.AutoSize = true;
            metroLabel12.Location = new global::System.Drawing.Point(15, 58);
            metroLabel12.Name = "metroLabel12";
            metroLabel12.Size = new global::System.Drawing.Size(31, 19);
            metroLabel12.TabIndex = 40;
            metroLabel12.Text = "Yaw";
            metroLabel12.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // ml_log_pitch_
            // 
            ml_log_pitch_.AutoSize = true;
            ml_log_pitch_.Location = new global::System.Drawing.Point(15, 83);
            ml_log_pitch_.Name = "ml_log_pitch_";
            ml_log_pitch_.Size = new global::System.Drawing.Size(37, 19);
            ml_log_pitch_.TabIndex = 41;
            ml_log_pitch_.Text = "Pitch";
            ml_log_pitch_.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // ml_log_roll_
            // 
            ml_log_roll_.AutoSize = true;
            ml_log_roll_.Location = new global::System.Drawing.Point(15, 107);
            ml_log_roll_.Name = "ml_log_roll_";
            ml_log_roll_.Size = new global::System.Drawing.Size(31, 19);
            ml_log_roll_.TabIndex = 42;
            ml_log_roll_.Text = "Roll";
            ml_log_roll_.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // ml_log_alt_row_
            // 
            ml_log_alt_row_.AutoSize = true;
            ml_log_alt_row_.Location = new global::System.Drawing.Point(15, 140);
            ml_log_alt_row_.Name = "ml_log_alt_row_";
            ml_log_alt_row_.Size = new global::System.Drawing.Size(88, 19);
            ml_log_alt_row_.TabIndex = 43;
            ml_log_alt_row_.Text = "Altitude (row)";
            ml_log_alt_row_.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // ml_log_alt_filt_
            // 
            ml_log_alt_filt_.AutoSize = true;
            ml_log_alt_filt_.Location = new global::System.Drawing.Point(15, 164);
            ml_log_alt_filt_.Name = "ml_log_alt_filt_";
            ml_log_alt_filt_.Size = new global::System.Drawing.Size(107, 19);
            ml_log_alt_filt_.TabIndex = 45;
            ml_log_alt_filt_.Text = "Altitude (filtered)";
            ml_log_alt_filt_.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // ml_log_fall_
            // 
            ml_log_fall_.AutoSize = true;
            ml_log_fall_.Location = new global::System.Drawing.Point(15, 207);
            ml_log_fall_.Name = "ml_log_fall_";
            ml_log_fall_.Size = new global::System.Drawing.Size(68, 19);
            ml_log_fall_.TabIndex = 47;
            ml_log_fall_.Text = "Fall height";
            // 
            // ml_log_rms_
            // 
            ml_log_rms_.AutoSize = true;
            ml_log_rms_.Location = new global::System.Drawing.Point(15, 230);
            ml_log_rms_.Name = "ml_log_rms_";
            ml_log_rms_.Size = new global::System.Drawing.Size(62, 19);
            ml_log_rms_.TabIndex = 50;
            ml_log_rms_.Text = "RMS acc.";
            ml_log_rms_.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel45
            // 
            metroLabel45.AutoSize = true;
            metroLabel45.Location = new global::System.Drawing.Point(620, 208);
            metroLabel45.Name = "metroLabel45";
            metroLabel45.Size = new global::System.Drawing.Size(16, 19);
            metroLabel45.TabIndex = 84;
            metroLabel45.Text = "7";
            metroLabel45.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel43
            // 
            metroLabel43.AutoSize = true;
            metroLabel43.Location = new global::System.Drawing.Point(563, 208);
            metroLabel43.Name = "metroLabel43";
            metroLabel43.Size = new global::System.Drawing.Size(16, 19);
            metroLabel43.TabIndex = 82;
            metroLabel43.Text = "6";
            metroLabel43.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel41
            // 
            metroLabel41.AutoSize = true;
            metroLabel41.Location = new global::System.Drawing.Point(506, 208);
            metroLabel41.Name = "metroLabel41";
            metroLabel41.Size = new global::System.Drawing.Size(16, 19);
            metroLabel41.TabIndex = 80;
            metroLabel41.Text = "5";
            metroLabel41.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel38
            // 
            metroLabel38.AutoSize = true;
            metroLabel38.Location = new global::System.Drawing.Point(449, 208);
            metroLabel38.Name = "metroLabel38";
            metroLabel38.Size = new global::System.Drawing.Size(16, 19);
            metroLabel38.TabIndex = 78;
            metroLabel38.Text = "4";
            metroLabel38.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel36
            // 
            metroLabel36.AutoSize = true;
            metroLabel36.Location = new global::System.Drawing.Point(392, 208);
            metroLabel36.Name = "metroLabel36";
            metroLabel36.Size = new global::System.Drawing.Size(16, 19);
            metroLabel36.TabIndex = 76;
            metroLabel36.Text = "3";
            metroLabel36.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel33
            // 
            metroLabel33.AutoSize = true;
            metroLabel33.Location = new global::System.Drawing.Point(335, 208);
            metroLabel33.Name = "metroLabel33";
            metroLabel33.Size = new global::System.Drawing.Size(16, 19);
            metroLabel33.TabIndex = 74;
            metroLabel33.Text = "2";
            metroLabel33.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel30
            // 
            metroLabel30.AutoSize = true;
            metroLabel30.Location = new global::System.Drawing.Point(280, 208);
            metroLabel30.Name = "metroLabel30";
            metroLabel30.Size = new global::System.Drawing.Size(14, 19);
            metroLabel30.TabIndex = 72;
            metroLabel30.Text = "1";
            metroLabel30.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel28
            // 
            metroLabel28.AutoSize = true;
            metroLabel28.Location = new global::System.Drawing.Point(222, 208);
            metroLabel28.Name = "metroLabel28";
            metroLabel28.Size = new global::System.Drawing.Size(16, 19);
            metroLabel28.TabIndex = 70;
            metroLabel28.Text = "0";
            metroLabel28.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel18
            // 
            metroLabel18.AutoSize = true;
            metroLabel18.Location = new global::System.Drawing.Point(666, 23);
            metroLabel18.Name = "metroLabel18";
            metroLabel18.Size = new global::System.Drawing.Size(42, 19);
            metroLabel18.TabIndex = 67;
            metroLabel18.Text = "+180°";
            metroLabel18.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel47
            // 
            metroLabel47.AutoSize = true;
            metroLabel47.Location = new global::System.Drawing.Point(677, 208);
            metroLabel47.Name = "metroLabel47";
            metroLabel47.Size = new global::System.Drawing.Size(16, 19);
            metroLabel47.TabIndex = 86;
            metroLabel47.Text = "8";
            metroLabel47.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel17
            // 
            metroLabel17.AutoSize = true;
            metroLabel17.Location = new global::System.Drawing.Point(211, 23);
            metroLabel17.Name = "metroLabel17";
            metroLabel17.Size = new global::System.Drawing.Size(39, 19);
            metroLabel17.TabIndex = 66;
            metroLabel17.Text = "-180°";
            metroLabel17.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel26
            // 
            metroLabel26.AutoSize = true;
            metroLabel26.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel26.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel26.Location = new global::System.Drawing.Point(224, 39);
            metroLabel26.Name = "metroLabel26";
            metroLabel26.Size = new global::System.Drawing.Size(17, 25);
            metroLabel26.TabIndex = 63;
            metroLabel26.Text = "I";
            metroLabel26.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel25
            // 
            metroLabel25.AutoSize = true;
            metroLabel25.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel25.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel25.Location = new global::System.Drawing.Point(224, 64);
            metroLabel25.Name = "metroLabel25";
            metroLabel25.Size = new global::System.Drawing.Size(17, 25);
            metroLabel25.TabIndex = 64;
            metroLabel25.Text = "I";
            metroLabel25.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel23
            // 
            metroLabel23.AutoSize = true;
            metroLabel23.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel23.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel23.Location = new global::System.Drawing.Point(224, 89);
            metroLabel23.Name = "metroLabel23";
            metroLabel23.Size = new global::System.Drawing.Size(17, 25);
            metroLabel23.TabIndex = 65;
            metroLabel23.Text = "I";
            metroLabel23.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel21
            // 
            metroLabel21.AutoSize = true;
            metroLabel21.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel21.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel21.Location = new global::System.Drawing.Point(679, 39);
            metroLabel21.Name = "metroLabel21";
            metroLabel21.Size = new global::System.Drawing.Size(17, 25);
            metroLabel21.TabIndex = 59;
            metroLabel21.Text = "I";
            metroLabel21.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel20
            // 
            metroLabel20.AutoSize = true;
            metroLabel20.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel20.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel20.Location = new global::System.Drawing.Point(680, 64);
            metroLabel20.Name = "metroLabel20";
            metroLabel20.Size = new global::System.Drawing.Size(17, 25);
            metroLabel20.TabIndex = 60;
            metroLabel20.Text = "I";
            metroLabel20.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel29
            // 
            metroLabel29.AutoSize = true;
            metroLabel29.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel29.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel29.Location = new global::System.Drawing.Point(222, 220);
            metroLabel29.Name = "metroLabel29";
            metroLabel29.Size = new global::System.Drawing.Size(17, 25);
            metroLabel29.TabIndex = 69;
            metroLabel29.Text = "I";
            metroLabel29.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel31
            // 
            metroLabel31.AutoSize = true;
            metroLabel31.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel31.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel31.Location = new global::System.Drawing.Point(278, 220);
            metroLabel31.Name = "metroLabel31";
            metroLabel31.Size = new global::System.Drawing.Size(17, 25);
            metroLabel31.TabIndex = 71;
            metroLabel31.Text = "I";
            metroLabel31.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel34
            // 
            metroLabel34.AutoSize = true;
            metroLabel34.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel34.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel34.Location = new global::System.Drawing.Point(335, 220);
            metroLabel34.Name = "metroLabel34";
            metroLabel34.Size = new global::System.Drawing.Size(17, 25);
            metroLabel34.TabIndex = 73;
            metroLabel34.Text = "I";
            metroLabel34.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel37
            // 
            metroLabel37.AutoSize = true;
            metroLabel37.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel37.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel37.Location = new global::System.Drawing.Point(392, 220);
            metroLabel37.Name = "metroLabel37";
            metroLabel37.Size = new global::System.Drawing.Size(17, 25);
            metroLabel37.TabIndex = 75;
            metroLabel37.Text = "I";
            metroLabel37.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel40
            // 
            metroLabel40.AutoSize = true;
            metroLabel40.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel40.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel40.Location = new global::System.Drawing.Point(449, 220);
            metroLabel40.Name = "metroLabel40";
            metroLabel40.Size = new global::System.Drawing.Size(17, 25);
            metroLabel40.TabIndex = 77;
            metroLabel40.Text = "I";
            metroLabel40.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel42
            // 
            metroLabel42.AutoSize = true;
            metroLabel42.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel42.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel42.Location = new global::System.Drawing.Point(506, 220);
            metroLabel42.Name = "metroLabel42";
            metroLabel42.Size = new global::System.Drawing.Size(17, 25);
            metroLabel42.TabIndex = 79;
            metroLabel42.Text = "I";
            metroLabel42.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel44
            // 
            metroLabel44.AutoSize = true;
            metroLabel44.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel44.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel44.Location = new global::System.Drawing.Point(563, 220);
            metroLabel44.Name = "metroLabel44";
            metroLabel44.Size = new global::System.Drawing.Size(17, 25);
            metroLabel44.TabIndex = 81;
            metroLabel44.Text = "I";
            metroLabel44.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel46
            // 
            metroLabel46.AutoSize = true;
            metroLabel46.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel46.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel46.Location = new global::System.Drawing.Point(620, 220);
            metroLabel46.Name = "metroLabel46";
            metroLabel46.Size = new global::System.Drawing.Size(17, 25);
            metroLabel46.TabIndex = 83;
            metroLabel46.Text = "I";
            metroLabel46.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel48
            // 
            metroLabel48.AutoSize = true;
            metroLabel48.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel48.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel48.Location = new global::System.Drawing.Point(677, 220);
            metroLabel48.Name = "metroLabel48";
            metroLabel48.Size = new global::System.Drawing.Size(17, 25);
            metroLabel48.TabIndex = 85;
            metroLabel48.Text = "I";
            metroLabel48.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel68
            // 
            metroLabel68.AutoSize = true;
            metroLabel68.Location = new global::System.Drawing.Point(554, 23);
            metroLabel68.Name = "metroLabel68";
            metroLabel68.Size = new global::System.Drawing.Size(37, 19);
            metroLabel68.TabIndex = 111;
            metroLabel68.Text = "+90°";
            metroLabel68.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel69
            // 
            metroLabel69.AutoSize = true;
            metroLabel69.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel69.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel69.Location = new global::System.Drawing.Point(565, 39);
            metroLabel69.Name = "metroLabel69";
            metroLabel69.Size = new global::System.Drawing.Size(17, 25);
            metroLabel69.TabIndex = 108;
            metroLabel69.Text = "I";
            metroLabel69.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel70
            // 
            metroLabel70.AutoSize = true;
            metroLabel70.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel70.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel70.Location = new global::System.Drawing.Point(565, 64);
            metroLabel70.Name = "metroLabel70";
            metroLabel70.Size = new global::System.Drawing.Size(17, 25);
            metroLabel70.TabIndex = 109;
            metroLabel70.Text = "I";
            metroLabel70.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel71
            // 
            metroLabel71.AutoSize = true;
            metroLabel71.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel71.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel71.Location = new global::System.Drawing.Point(565, 89);
            metroLabel71.Name = "metroLabel71";
            metroLabel71.Size = new global::System.Drawing.Size(17, 25);
            metroLabel71.TabIndex = 110;
            metroLabel71.Text = "I";
            metroLabel71.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel62
            // 
            metroLabel62.AutoSize = true;
            metroLabel62.Location = new global::System.Drawing.Point(328, 23);
            metroLabel62.Name = "metroLabel62";
            metroLabel62.Size = new global::System.Drawing.Size(34, 19);
            metroLabel62.TabIndex = 107;
            metroLabel62.Text = "-90°";
            metroLabel62.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel63
            // 
            metroLabel63.AutoSize = true;
            metroLabel63.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel63.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel63.Location = new global::System.Drawing.Point(337, 39);
            metroLabel63.Name = "metroLabel63";
            metroLabel63.Size = new global::System.Drawing.Size(17, 25);
            metroLabel63.TabIndex = 104;
            metroLabel63.Text = "I";
            metroLabel63.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel66
            // 
            metroLabel66.AutoSize = true;
            metroLabel66.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel66.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel66.Location = new global::System.Drawing.Point(337, 64);
            metroLabel66.Name = "metroLabel66";
            metroLabel66.Size = new global::System.Drawing.Size(17, 25);
            metroLabel66.TabIndex = 105;
            metroLabel66.Text = "I";
            metroLabel66.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel67
            // 
            metroLabel67.AutoSize = true;
            metroLabel67.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel67.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel67.Location = new global::System.Drawing.Point(337, 89);
            metroLabel67.Name = "metroLabel67";
            metroLabel67.Size = new global::System.Drawing.Size(17, 25);
            metroLabel67.TabIndex = 106;
            metroLabel67.Text = "I";
            metroLabel67.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel19
            // 
            metroLabel19.AutoSize = true;
            metroLabel19.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel19.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel19.Location = new global::System.Drawing.Point(680, 89);
            metroLabel19.Name = "metroLabel19";
            metroLabel19.Size = new global::System.Drawing.Size(17, 25);
            metroLabel19.TabIndex = 61;
            metroLabel19.Text = "I";
            metroLabel19.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel22
            // 
            metroLabel22.AutoSize = true;
            metroLabel22.Location = new global::System.Drawing.Point(450, 23);
            metroLabel22.Name = "metroLabel22";
            metroLabel22.Size = new global::System.Drawing.Size(21, 19);
            metroLabel22.TabIndex = 68;
            metroLabel22.Text = "0°";
            metroLabel22.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel13
            // 
            metroLabel13.AutoSize = true;
            metroLabel13.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel13.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel13.Location = new global::System.Drawing.Point(451, 39);
            metroLabel13.Name = "metroLabel13";
            metroLabel13.Size = new global::System.Drawing.Size(17, 25);
            metroLabel13.TabIndex = 55;
            metroLabel13.Text = "I";
            metroLabel13.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel15
            // 
            metroLabel15.AutoSize = true;
            metroLabel15.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel15.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel15.Location = new global::System.Drawing.Point(451, 64);
            metroLabel15.Name = "metroLabel15";
            metroLabel15.Size = new global::System.Drawing.Size(17, 25);
            metroLabel15.TabIndex = 56;
            metroLabel15.Text = "I";
            metroLabel15.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel16
            // 
            metroLabel16.AutoSize = true;
            metroLabel16.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel16.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel16.Location = new global::System.Drawing.Point(451, 89);
            metroLabel16.Name = "metroLabel16";
            metroLabel16.Size = new global::System.Drawing.Size(17, 25);
            metroLabel16.TabIndex = 57;
            metroLabel16.Text = "I";
            metroLabel16.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel75
            // 
            metroLabel75.AutoSize = true;
            metroLabel75.Location = new global::System.Drawing.Point(450, 123);
            metroLabel75.Name = "metroLabel75";
            metroLabel75.Size = new global::System.Drawing.Size(16, 19);
            metroLabel75.TabIndex = 120;
            metroLabel75.Text = "0";
            metroLabel75.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel76
            // 
            metroLabel76.AutoSize = true;
            metroLabel76.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel76.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel76.Location = new global::System.Drawing.Point(450, 139);
            metroLabel76.Name = "metroLabel76";
            metroLabel76.Size = new global::System.Drawing.Size(17, 25);
            metroLabel76.TabIndex = 119;
            metroLabel76.Text = "I";
            metroLabel76.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel119
            // 
            metroLabel119.AutoSize = true;
            metroLabel119.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel119.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel119.Location = new global::System.Drawing.Point(678, 139);
            metroLabel119.Name = "metroLabel119";
            metroLabel119.Size = new global::System.Drawing.Size(17, 25);
            metroLabel119.TabIndex = 123;
            metroLabel119.Text = "I";
            metroLabel119.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel117
            // 
            metroLabel117.AutoSize = true;
            metroLabel117.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel117.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel117.Location = new global::System.Drawing.Point(224, 140);
            metroLabel117.Name = "metroLabel117";
            metroLabel117.Size = new global::System.Drawing.Size(17, 25);
            metroLabel117.TabIndex = 121;
            metroLabel117.Text = "I";
            metroLabel117.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel121
            // 
            metroLabel121.AutoSize = true;
            metroLabel121.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel121.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel121.Location = new global::System.Drawing.Point(563, 139);
            metroLabel121.Name = "metroLabel121";
            metroLabel121.Size = new global::System.Drawing.Size(17, 25);
            metroLabel121.TabIndex = 126;
            metroLabel121.Text = "I";
            metroLabel121.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // metroLabel120
            // 
            metroLabel120.AutoSize = true;
            metroLabel120.FontSize = global::MetroFramework.MetroLabelSize.Tall;
            metroLabel120.FontWeight = global::MetroFramework.MetroLabelWeight.Regular;
            metroLabel120.Location = new global::System.Drawing.Point(337, 140);
            metroLabel120.Name = "metroLabel120";
            metroLabel120.Size = new global::System.Drawing.Size(17, 25);
            metroLabel120.TabIndex = 125;
            metroLabel120.Text = "I";
            metroLabel120.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            // 
            // mPanel_log_mems
            // 
            mPanel_log_mems.Controls.Add(metroLabel148);
            mPanel_log_mems.Controls.Add(this.led_memsTestE);
            mPanel_log_mems.Controls.Add(this.mLbl_relativeAltitude);
            mPanel_log_mems.Controls.Add(this.mbut_setZero);
            mPanel_log_mems.Controls.Add(metroLabel139);
            mPanel_log_mems.Controls.Add(this.led_memsTestD);
            mPanel_log_mems.Controls.Add(metroLabel125);
            mPanel_log_mems.Controls.Add(metroLabel124);
            mPanel_log_mems.Controls.Add(metroLabel118);
            mPanel_log_mems.Controls.Add(metroLabel77);
            mPanel_log_mems.Controls.Add(this.mProg_log_altitude);
            mPanel_log_mems.Controls.Add(metroLabel72);
            mPanel_log_mems.Controls.Add(metroLabel73);
            mPanel_log_mems.Controls.Add(metroLabel74);
            mPanel_log_mems.Controls.Add(this.led_memsTestC);
            mPanel_log_mems.Controls.Add(this.led_memsTestB);
            mPanel_log_mems.Controls.Add(this.led_memsTestA);
            mPanel_log_mems.Controls.Add(metroLabel64);
            mPanel_log_mems.Controls.Add(metroLabel65);
            mPanel_log_mems.Controls.Add(metroLabel61);
            mPanel_log_mems.Controls.Add(metroLabel60);
            mPanel_log_mems.Controls.Add(metroLabel59);
            mPanel_log_mems.Controls.Add(metroLabel58);
            mPanel_log_mems.Controls.Add(this.led_16);
            mPanel_log_mems.Controls.Add(this.led_8);
            mPanel_log_mems.Controls.Add(this.led_4);
            mPanel_log_mems.Controls.Add(this.led_2);
            mPanel_log_mems.Controls.Add(this.led_1);
            mPanel_log_mems.Controls.Add(this.led_0);
            mPanel_log_mems.Controls.Add(this.ml_log_trigger);
            mPanel_log_mems.Controls.Add(metroLabel54);
            mPanel_log_mems.Controls.Add(metroLabel51);
            mPanel_log_mems.Controls.Add(this.mProg_log_yaw);
            mPanel_log_mems.Controls.Add(this.mProg_log_pitch);
            mPanel_log_mems.Controls.Add(this.mProg_log_roll);
            mPanel_log_mems.Controls.Add(metroLabel12);
            mPanel_log_mems.Controls.Add(metroLabel45);
            mPanel_log_mems.Controls.Add(metroLabel43);
            mPanel_log_mems.Controls.Add(metroLabel41);
            mPanel_log_mems.Controls.Add(metroLabel38);
            mPanel_log_mems.Controls.Add(metroLabel36);
            mPanel_log_mems.Controls.Add(metroLabel33);
            mPanel_log_mems.Controls.Add(metroLabel30);
            mPanel_log_mems.Controls.Add(metroLabel28);
            mPanel_log_mems.Controls.Add(metroLabel18);
            mPanel_log_mems.Controls.Add(metroLabel47);
            mPanel_log_mems.Controls.Add(metroLabel17);
            mPanel_log_mems.Controls.Add(metroLabel26);
            mPanel_log_mems.Controls.Add(this.ml_log_rms);
            mPanel_log_mems.Controls.Add(metroLabel25);
            mPanel_log_mems.Controls.Add(this.ml_log_roll);
            mPanel_log_mems.Controls.Add(metroLabel23);
            mPanel_log_mems.Controls.Add(this.ml_log_pitch);
            mPanel_log_mems.Controls.Add(metroLabel21);
            mPanel_log_mems.Controls.Add(this.ml_log_yaw);
            mPanel_log_mems.Controls.Add(metroLabel20);
            mPanel_log_mems.Controls.Add(ml_log_rms_);
            mPanel_log_mems.Controls.Add(metroLabel19);
            mPanel_log_mems.Controls.Add(this.mProg_log_rms);
            mPanel_log_mems.Controls.Add(this.ml_log_fall);
            mPanel_log_mems.Controls.Add(ml_log_fall_);
            mPanel_log_mems.Controls.Add(this.ml_log_alt_filt);
            mPanel_log_mems.Controls.Add(ml_log_alt_filt_);
            mPanel_log_mems.Controls.Add(this.ml_log_alt_row);
            mPanel_log_mems.Controls.Add(ml_log_alt_row_);
            mPanel_log_mems.Controls.Add(ml_log_pitch_);
            mPanel_log_mems.Controls.Add(ml_log_roll_);
            mPanel_log_mems.Controls.Add(metroLabel48);
            mPanel_log_mems.Controls.Add(metroLabel29);
            mPanel_log_mems.Controls.Add(metroLabel31);
            mPanel_log_mems.Controls.Add(metroLabel34);
            mPanel_log_mems.Controls.Add(metroLabel37);
            mPanel_log_mems.Controls.Add(metroLabel40);
            mPanel_log_mems.Controls.Add(metroLabel42);
            mPanel_log_mems.Controls.Add(metroLabel44);
            mPanel_log_mems.Controls.Add(metroLabel46);
            mPanel_log_mems.Controls.Add(metroLabel68);
            mPanel_log_mems.Controls.Add(metroLabel69);
            mPanel_log_mems.Controls.Add(metroLabel70);
            mPanel_log_mems.Controls.Add(metroLabel71);
            mPanel_log_mems.Controls.Add(metroLabel62);
            mPanel_log_mems.Controls.Add(metroLabel63);
            mPanel_log_mems.Controls.Add(metroLabel66);
            mPanel_log_mems.Controls.Add(metroLabel67);
            mPanel_log_mems.Controls.Add(metroLabel22);
            mPanel_log_mems.Controls.Add(metroLabel13);
            mPanel_log_mems.Controls.Add(metroLabel15);
            mPanel_log_mems.Controls.Add(metroLabel16);
            mPanel_log_mems.Controls.Add(metroLabel75);
            mPanel_log_mems.Controls.Add(metroLabel76);
            mPanel_log_mems.Controls.Add(metroLabel119);
            mPanel_log_mems.Controls.Add(metroLabel117);
            mPanel_log_mems.Controls.Add(metroLabel121);
            mPanel_log_mems.Controls.Add(metroLabel120);
            mPanel_log_mems.Dock = global::System.Windows.Forms.DockStyle.Fill;
            mPanel_log_mems.HorizontalScrollbarBarColor = true;
            mPanel_log_mems.HorizontalScrollbarHighlightOnWheel = false;
            mPanel_log_mems.HorizontalScrollbarSize = 10;
            mPanel_log_mems.Location = new global::System.Drawing.Point(0, 0);
            mPanel_log_mems.Name = "mPanel_log_mems";
            mPanel_log_mems.Size = new global::System.Drawing.Size(711, 414);
            mPanel_log_mems.TabIndex = 88;
            mPanel_log_mems.VerticalScrollbarBarColor = true;
            mPanel_log_mems.VerticalScrollbarHighlightOnWheel = false;
            mPanel_log_mems.VerticalScrollbarSize = 10;
            // 
            // ml_log_rms
            // 
            this.ml_log_rms.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.ml_log_rms.Location = new global::System.Drawing.Point(124, 231);
            this.ml_log_rms.Name = "ml_log_rms";
            this.ml_log_rms.Size = new global::System.Drawing.Size(98, 21);
            this.ml_log_rms.TabIndex = 54;
            this.ml_log_rms.Text = "-";
            this.ml_log_rms.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ml_log_roll
            // 
            this.ml_log_roll.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.ml_log_roll.Location = new global::System.Drawing.Point(124, 104);
            this.ml_log_roll.Name = "ml_log_roll";
            this.ml_log_roll.Size = new global::System.Drawing.Size(98, 21);
            this.ml_log_roll.TabIndex = 53;
            this.ml_log_roll.Text = "-";
            this.ml_log_roll.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ml_log_pitch
            // 
            this.ml_log_pitch.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.ml_log_pitch.Location = new global::System.Drawing.Point(124, 80);
            this.ml_log_pitch.Name = "ml_log_pitch";
            this.ml_log_pitch.Size = new global::System.Drawing.Size(98, 21);
            this.ml_log_pitch.TabIndex = 52;
            this.ml_log_pitch.Text = "-";
            this.ml_log_pitch.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ml_log_yaw
            // 
            this.ml_log_yaw.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.ml_log_yaw.Location = new global::System.Drawing.Point(124, 56);
            this.ml_log_yaw.Name = "ml_log_yaw";
            this.ml_log_yaw.Size = new global::System.Drawing.Size(98, 21);
            this.ml_log_yaw.TabIndex = 51;
            this.ml_log_yaw.Text = "-";
            this.ml_log_yaw.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mProg_log_rms
            // 
            this.mProg_log_rms.Location = new global::System.Drawing.Point(227, 231);
            this.mProg_log_rms.Maximum = 10000;
            this.mProg_log_rms.Name = "mProg_log_rms";
            this.mProg_log_rms.Size = new global::System.Drawing.Size(459, 18);
            this.mProg_log_rms.TabIndex = 49;
            // 
            // ml_log_fall
            // 
            this.ml_log_fall.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.ml_log_fall.Location = new global::System.Drawing.Point(124, 207);
            this.ml_log_fall.Name = "ml_log_fall";
            this.ml_log_fall.Size = new global::System.Drawing.Size(98, 21);
            this.ml_log_fall.TabIndex = 48;
            this.ml_log_fall.Text = "-";
            this.ml_log_fall.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ml_log_alt_filt
            // 
            this.ml_log_alt_filt.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.ml_log_alt_filt.Location = new global::System.Drawing.Point(124, 164);
            this.ml_log_alt_filt.Name = "ml_log_alt_filt";
            this.ml_log_alt_filt.Size = new global::System.Drawing.Size(98, 21);
            this.ml_log_alt_filt.TabIndex = 46;
            this.ml_log_alt_filt.Text = "-";
            this.ml_log_alt_filt.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ml_log_alt_row
            // 
            this.ml_log_alt_row.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.ml_log_alt_row.Location = new global::System.Drawing.Point(124, 140);
            this.ml_log_alt_row.Name = "ml_log_alt_row";
            this.ml_log_alt_row.Size = new global::System.Drawing.Size(98, 21);
            this.ml_log_alt_row.TabIndex = 44;
            this.ml_log_alt_row.Text = "-";
            this.ml_log_alt_row.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Collaudo_MEMS
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(mPanel_log_mems);
            this.Name = "Collaudo_MEMS";
            this.Size = new global::System.Drawing.Size(711, 414);
            mPanel_log_mems.ResumeLayout(false);
            mPanel_log_mems.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Test LEDs blink at a 100 ms interval, while led_0 to led_16 use 500 ms.
        /// </summary>
        private global::LBSoft.IndustrialCtrls.Leds.LBLed led_memsTestE;
        private global::MetroFramework.Controls.MetroLabel mLbl_relativeAltitude;
        private global::MetroFramework.Controls.MetroButton mbut_setZero;
        private global::LBSoft.IndustrialCtrls.Leds.LBLed led_memsTestD;
        /// <summary>
        /// Its Maximum is 40, while the tick labels above read -2 to +2 with 0 at the centre.
        /// </summary>
        private global::MetroFramework.Controls.MetroProgressBar mProg_log_altitude;
        private global::LBSoft.IndustrialCtrls.Leds.LBLed led_memsTestC;
        private global::LBSoft.IndustrialCtrls.Leds.LBLed led_memsTestB;
        private global::LBSoft.IndustrialCtrls.Leds.LBLed led_memsTestA;
        private global::LBSoft.IndustrialCtrls.Leds.LBLed led_16;
        private global::LBSoft.IndustrialCtrls.Leds.LBLed led_8;
        private global::LBSoft.IndustrialCtrls.Leds.LBLed led_4;
        private global::LBSoft.IndustrialCtrls.Leds.LBLed led_2;
        private global::LBSoft.IndustrialCtrls.Leds.LBLed led_1;
        private global::LBSoft.IndustrialCtrls.Leds.LBLed led_0;
        private global::MetroFramework.Controls.MetroLabel ml_log_trigger;
        /// <summary>
        /// These three bars share a Maximum of 359, under tick labels from -180° through 0° to
        /// +180°.
        /// </summary>
        private global::MetroFramework.Controls.MetroProgressBar mProg_log_yaw;
        private global::MetroFramework.Controls.MetroProgressBar mProg_log_pitch;
        private global::MetroFramework.Controls.MetroProgressBar mProg_log_roll;
        private global::MetroFramework.Controls.MetroLabel ml_log_rms;
        private global::MetroFramework.Controls.MetroLabel ml_log_roll;
        private global::MetroFramework.Controls.MetroLabel ml_log_pitch;
        private global::MetroFramework.Controls.MetroLabel ml_log_yaw;
        /// <summary>
        /// Its Maximum is 10000, under tick labels numbered 0 to 8.
        /// </summary>
        private global::MetroFramework.Controls.MetroProgressBar mProg_log_rms;
        private global::MetroFramework.Controls.MetroLabel ml_log_fall;
        private global::MetroFramework.Controls.MetroLabel ml_log_alt_filt;
        private global::MetroFramework.Controls.MetroLabel ml_log_alt_row;
    }
}
