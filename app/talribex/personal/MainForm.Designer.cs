namespace talribex.personal
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.progress_balLev = new talribex.personal.Controls.MetroProgressPlus();
            this.lbl_batteryVoltage = new MetroFramework.Controls.MetroLabel();
            this.bank_GPSLevel = new talribex.personal.Controls.MetroProgressPlus();
            this.lbl_GPSDate = new MetroFramework.Controls.MetroLabel();
            this.lbl_GPStime = new MetroFramework.Controls.MetroLabel();
            this.lbl_GPSDirection = new MetroFramework.Controls.MetroLabel();
            this.lbl_GPSSpeed = new MetroFramework.Controls.MetroLabel();
            this.lbl_GPSlatitude = new MetroFramework.Controls.MetroLabel();
            this.lbl_GPSlongitude = new MetroFramework.Controls.MetroLabel();
            this.lbl_UTCtime = new MetroFramework.Controls.MetroLabel();
            this.lbl_UTCdate = new MetroFramework.Controls.MetroLabel();
            this.lbl_fwVersion = new MetroFramework.Controls.MetroLabel();
            this.lbl_fwDate = new MetroFramework.Controls.MetroLabel();
            this.progr_gsm = new talribex.personal.Controls.MetroProgressPlus();
            this.lbl_GSMState = new MetroFramework.Controls.MetroLabel();
            this.lbl_IMEI = new MetroFramework.Controls.MetroLabel();
            this.tb_number_1 = new talribex.personal.Controls.PhoneTextControl();
            this.tb_number_6 = new talribex.personal.Controls.PhoneTextControl();
            this.tb_number_5 = new talribex.personal.Controls.PhoneTextControl();
            this.tb_number_4 = new talribex.personal.Controls.PhoneTextControl();
            this.tb_number_3 = new talribex.personal.Controls.PhoneTextControl();
            this.tb_number_2 = new talribex.personal.Controls.PhoneTextControl();
            this.tb_number_12 = new talribex.personal.Controls.PhoneTextControl();
            this.tb_number_11 = new talribex.personal.Controls.PhoneTextControl();
            this.tb_number_10 = new talribex.personal.Controls.PhoneTextControl();
            this.tb_number_9 = new talribex.personal.Controls.PhoneTextControl();
            this.tb_number_8 = new talribex.personal.Controls.PhoneTextControl();
            this.tb_number_7 = new talribex.personal.Controls.PhoneTextControl();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.mTabBlock = new MetroFramework.Controls.MetroTabControl();
            this.mtab_status = new MetroFramework.Controls.MetroTabPage();
            this.mTab_alarmsDest = new MetroFramework.Controls.MetroTabPage();
            this.mTab_settings = new MetroFramework.Controls.MetroTabPage();
            this.mTab_callSettings = new MetroFramework.Controls.MetroTabPage();
            this.param_alarm_timeBetweenCalls = new talribex.personal.Controls.TrackControlHide();
            this.param_alarm_converTimeout = new talribex.personal.Controls.TrackControlHide();
            this.param_alarm_callRepeat = new talribex.personal.Controls.TrackControlHide();
            this.param_alarm_recallTimeout = new talribex.personal.Controls.TrackControlHide();
            this.param_alarm_actDelay = new talribex.personal.Controls.TrackControlHide();
            this.param_smsTimes = new talribex.personal.Controls.TrackControlHide();
            this.param_genericCall_autoAnswerEnable = new talribex.personal.Controls.ToggleControl();
            this.param_genericCall_conversTimeout = new talribex.personal.Controls.TrackControlHide();
            this.param_genericCall_ringBeforeAnswer = new talribex.personal.Controls.TrackControlHide();
            this.footerBar1 = new talribex.personal.Controls.FooterBar();
            this.mTab_superpippo = new MetroFramework.Controls.MetroTabPage();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.button1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fallDetectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateApplicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.param_answerOnAlarm = new talribex.personal.Controls.ComboControl();
            this.butt_commit = new MetroFramework.Controls.MetroButton();
            this.mbut_clear_1 = new MetroFramework.Controls.MetroButton();
            this.mbut_clear_12 = new MetroFramework.Controls.MetroButton();
            this.mbut_clear_11 = new MetroFramework.Controls.MetroButton();
            this.mbut_clear_10 = new MetroFramework.Controls.MetroButton();
            this.mbut_clear_9 = new MetroFramework.Controls.MetroButton();
            this.mbut_clear_8 = new MetroFramework.Controls.MetroButton();
            this.mbut_clear_7 = new MetroFramework.Controls.MetroButton();
            this.mbut_clear_6 = new MetroFramework.Controls.MetroButton();
            this.mbut_clear_5 = new MetroFramework.Controls.MetroButton();
            this.mbut_clear_4 = new MetroFramework.Controls.MetroButton();
            this.mbut_clear_3 = new MetroFramework.Controls.MetroButton();
            this.mbut_clear_2 = new MetroFramework.Controls.MetroButton();
            this.setDefaultDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.param_RoomMonitor = new talribex.personal.Controls.ToggleControl();
            this.pict_logo = new System.Windows.Forms.PictureBox();
            this.banner_usbPlug = new talribex.personal.Controls.BannerUsbPlug();
            this.mBut_map = new MetroFramework.Controls.MetroButton();
            this.lbl_mapAddress = new MetroFramework.Controls.MetroLabel();
            this.mBut_addressRefresh = new MetroFramework.Controls.MetroButton();
            this.testQRCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.param_gps_acquisitionTimeout = new talribex.personal.Controls.TrackControlHide();
            this.param_gps_searchPeriod = new talribex.personal.Controls.TrackControlHide();
            this.param_gps_postUpdatePeriod = new talribex.personal.Controls.TrackControlHide();
            this.param_gps_OnTime = new talribex.personal.Controls.TrackControlHide();
            this.param_lowcredit = new talribex.personal.Controls.TrackControlHide();
            this.debugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.useOfflineToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.lockRefreshTimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pb_alarm_12 = new talribex.personal.Controls.PhoneContactParameters();
            this.pb_alarm_11 = new talribex.personal.Controls.PhoneContactParameters();
            this.pb_alarm_10 = new talribex.personal.Controls.PhoneContactParameters();
            this.pb_alarm_9 = new talribex.personal.Controls.PhoneContactParameters();
            this.pb_alarm_8 = new talribex.personal.Controls.PhoneContactParameters();
            this.pb_alarm_7 = new talribex.personal.Controls.PhoneContactParameters();
            this.pb_alarm_6 = new talribex.personal.Controls.PhoneContactParameters();
            this.pb_alarm_5 = new talribex.personal.Controls.PhoneContactParameters();
            this.pb_alarm_4 = new talribex.personal.Controls.PhoneContactParameters();
            this.pb_alarm_3 = new talribex.personal.Controls.PhoneContactParameters();
            this.pb_alarm_2 = new talribex.personal.Controls.PhoneContactParameters();
            this.pb_alarm_1 = new talribex.personal.Controls.PhoneContactParameters();
            this.mbut_test_resetDevice = new MetroFramework.Controls.MetroButton();
            this.mTab_collaudo = new MetroFramework.Controls.MetroTabPage();
            this.param_logmode = new talribex.personal.Controls.ComboFilteredControl();
            this.mlb_log = new MetroFramework.Controls.MetroLabel();
            this.lbl_serialnumber = new MetroFramework.Controls.MetroLabel();
            this.mtb_serial = new MetroFramework.Controls.MetroTextBox();
            this.mbut_clearSerial = new MetroFramework.Controls.MetroButton();
            this.lbl_productionDate = new MetroFramework.Controls.MetroLabel();
            this.lbl_testmode = new MetroFramework.Controls.MetroLabel();
            this.mbut_debug_forceNext = new MetroFramework.Controls.MetroButton();
            this.mcombo_test_station = new MetroFramework.Controls.MetroComboBox();
            this.mtb_test_firmware = new MetroFramework.Controls.MetroTextBox();
            this.mtb_test_numberToCall = new MetroFramework.Controls.MetroTextBox();
            this.mbutt_selectFirmware = new MetroFramework.Controls.MetroButton();
            this.mbut_test_OK = new MetroFramework.Controls.MetroButton();
            this.led_DONE = new LBSoft.IndustrialCtrls.Leds.LBLed();
            this.led_serial = new LBSoft.IndustrialCtrls.Leds.LBLed();
            this.led_call = new LBSoft.IndustrialCtrls.Leds.LBLed();
            this.led_mems = new LBSoft.IndustrialCtrls.Leds.LBLed();
            this.led_gps = new LBSoft.IndustrialCtrls.Leds.LBLed();
            this.led_firmware = new LBSoft.IndustrialCtrls.Leds.LBLed();
            this.mbutt_test_restart = new MetroFramework.Controls.MetroButton();
            this.mlbl_test_firmwareVersion = new MetroFramework.Controls.MetroLabel();
            this.mtb_matricola = new MetroFramework.Controls.MetroTextBox();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.softwareGuideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpyOopsGuideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mTab_geofence = new MetroFramework.Controls.MetroTabPage();
            this.useOfflineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.param_alarm_minCalls = new talribex.personal.Controls.TrackControlHide();
            this.param_geofeceCross = new talribex.personal.Controls.ComboControl();
            this.param_genericCall_activationdelay = new talribex.personal.Controls.TrackControlHide();
            this.manualUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lang_englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lang_italianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mTab_appSettings = new MetroFramework.Controls.MetroTabPage();
            this.mtrack_minumumFenceSize = new MetroFramework.Controls.MetroTrackBar();
            this.mtrack_inoutdistance = new MetroFramework.Controls.MetroTrackBar();
            this.lbl_minFence = new MetroFramework.Controls.MetroLabel();
            this.lbl_inoutdistance = new MetroFramework.Controls.MetroLabel();
            this.butt_appSettingsSave = new MetroFramework.Controls.MetroButton();
            this.mTog_showOuterArea = new MetroFramework.Controls.MetroToggle();
            this.mbut_redoTest = new MetroFramework.Controls.MetroButton();
            this.param_geofenceSleepTimeout = new talribex.personal.Controls.TrackControlHide();
            this.param_geofenceIntervals = new talribex.personal.Controls.TrackControlHide();
            this.lang_dutchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.param_genericCall_internationalCode = new talribex.personal.Controls.PhoneRegionControl();
            this.phoneIcon_1 = new talribex.personal.Controls.PhoneIcon();
            this.phoneIcon_4 = new talribex.personal.Controls.PhoneIcon();
            this.phoneIcon_3 = new talribex.personal.Controls.PhoneIcon();
            this.phoneIcon_2 = new talribex.personal.Controls.PhoneIcon();
            this.phoneIcon_12 = new talribex.personal.Controls.PhoneIcon();
            this.phoneIcon_11 = new talribex.personal.Controls.PhoneIcon();
            this.phoneIcon_10 = new talribex.personal.Controls.PhoneIcon();
            this.phoneIcon_9 = new talribex.personal.Controls.PhoneIcon();
            this.phoneIcon_8 = new talribex.personal.Controls.PhoneIcon();
            this.phoneIcon_7 = new talribex.personal.Controls.PhoneIcon();
            this.phoneIcon_6 = new talribex.personal.Controls.PhoneIcon();
            this.phoneIcon_5 = new talribex.personal.Controls.PhoneIcon();
            this.configurationWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lang_portugueseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.param_timeSafeBeforeAlarm = new talribex.personal.Controls.TrackControlHide();
            this.mTab_appService = new MetroFramework.Controls.MetroTabPage();
            this.butt_unlock = new MetroFramework.Controls.MetroButton();
            this.butt_autoLock = new MetroFramework.Controls.MetroButton();
            this.param_ICCIDLock = new talribex.personal.Controls.TextControl();
            this.metroToggle1 = new MetroFramework.Controls.MetroToggle();
            this.param_antiRobbery = new talribex.personal.Controls.ToggleControl();
            this.referencePanel = new System.Windows.Forms.Panel();
            this.param_customization = new talribex.personal.Controls.ComboControl();
            this.mTab_accettazione = new MetroFramework.Controls.MetroTabPage();
            this.mtb_customizationAccettazione = new MetroFramework.Controls.MetroTextBox();
            this.mtb_serialAccettazione = new MetroFramework.Controls.MetroTextBox();
            this.mbut_accetGPS = new MetroFramework.Controls.MetroButton();
            this.mbut_accetMEMS = new MetroFramework.Controls.MetroButton();
            this.mbut_resetAccettazione = new MetroFramework.Controls.MetroButton();
            this.combo_accetCustomReference = new MetroFramework.Controls.MetroComboBox();
            this.lbl_firmwareAccettazione = new MetroFramework.Controls.MetroTextBox();
            this.table_alarmDestLabels = new System.Windows.Forms.TableLayoutPanel();
            this.param_deviceID = new talribex.personal.Controls.TextControl();
            this.param_password = new talribex.personal.Controls.TextControl();
            this.p = new talribex.personal.Controls.TrackControlHide();
            this.param_ringervolume = new talribex.personal.Controls.TrackControlHide();
            this.param_speakervolume = new talribex.personal.Controls.TrackControlHide();
            this.param_autotestPeriod = new talribex.personal.Controls.AutotestControl();
            this.param_autotestTime = new talribex.personal.Controls.DateTimeControl();
            this.param_apn_psw = new talribex.personal.Controls.TextControl();
            this.param_apn_url = new talribex.personal.Controls.TextControl();
            this.param_apn_user = new talribex.personal.Controls.TextControl();
            this.param_daylight = new talribex.personal.Controls.ToggleControl();
            this.param_timezone = new talribex.personal.Controls.TimeZonesControl();
            this.optionalFunctionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.param_serverUri = new talribex.personal.Controls.TextControl();
            this.lbl_cfgFootprint = new MetroFramework.Controls.MetroLabel();
            this.lbl_cfgTimestamp = new MetroFramework.Controls.MetroLabel();
            this.param_serverPhone = new talribex.personal.Controls.TextControl();
            this.tb_imei = new MetroFramework.Controls.MetroTextBox();
            this.motionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.param_motionTime = new talribex.personal.Controls.TrackControlHide();
            this.param_motionInhibition = new talribex.personal.Controls.TrackControlHide();
            this.geoCoordinatesControl = new talribex.personal.Controls.GeofenceControl();
            this.param_motionAlgotithm = new talribex.personal.Controls.ComboControl();
            this.param_antirobberyPsw = new talribex.personal.Controls.TextControl();
            this.param_hdop = new talribex.personal.Controls.TrackControlHide();
            this.param_vocalMessageEnable = new talribex.personal.Controls.ToggleControl();
            this.param_Satellites = new talribex.personal.Controls.TrackControlHide();
            this.param_geofenceThresholdNum = new talribex.personal.Controls.TrackControlHide();
            this.mlbl_balLev = new MetroFramework.Controls.MetroLabel();
            this.mlbl_productionDate = new MetroFramework.Controls.MetroLabel();
            this.param_gps_enabled = new talribex.personal.Controls.FlagsControl();
            this.lbl_ModuleInfo = new MetroFramework.Controls.MetroLabel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_instructions = new MetroFramework.Controls.MetroLabel();
            this.lang_germanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.subtitle_optional_functions = new MetroFramework.Controls.MetroLabel();
            this.subtitle_motionControl = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel cap_fwVersion = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel cap_fwDate = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel cap_serialnumber = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel cap_IMEI = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel cap_ModuleInfo = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel cap_batteryVoltage = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel cap_gsm = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel cap_cfgFootprint = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel cap_cfgTimestamp = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel cap_GPSLevel = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel cap_GPSlatitude = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel cap_GPSlongitude = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel cap_GPSDate = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel cap_GPStime = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel cap_UTCdate = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel cap_UTCtime = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel cap_GPSSpeed = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel cap_GPSDirection = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel cap_mapAddress = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel hdr_phonenumber = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel hdr_mode = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel hdr_alarm = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel hdr_fall = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel hdr_motion = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel hdr_battery = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel hdr_autotest = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel hdr_credit = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel hdr_b2call = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel hdr_b2sms = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel hdr_monitor = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel hdr_geofence = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel cap_inoutdistance = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel cap_minFence = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel cap_showOuterArea = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel cap_editIccid = new MetroFramework.Controls.MetroLabel();
            this.mainMenu.SuspendLayout();
            this.mTabBlock.SuspendLayout();
            this.mtab_status.SuspendLayout();
            this.mTab_alarmsDest.SuspendLayout();
            this.mTab_settings.SuspendLayout();
            this.mTab_callSettings.SuspendLayout();
            this.mTab_geofence.SuspendLayout();
            this.mTab_superpippo.SuspendLayout();
            this.mTab_appSettings.SuspendLayout();
            this.mTab_appService.SuspendLayout();
            this.mTab_collaudo.SuspendLayout();
            this.mTab_accettazione.SuspendLayout();
            this.table_alarmDestLabels.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pict_logo)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.Dock = System.Windows.Forms.DockStyle.None;
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.testToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.debugToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.toolStripMenuItem1});
            this.mainMenu.Location = new System.Drawing.Point(20, 60);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(700, 24);
            this.mainMenu.TabIndex = 0;
            this.mainMenu.MouseEnter += new System.EventHandler(this.mainMenu_MouseEnter);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadConfigurationToolStripMenuItem,
            this.saveConfigurationToolStripMenuItem,
            this.useOfflineToolStripMenuItem,
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            // 
            // loadConfigurationToolStripMenuItem
            // 
            this.loadConfigurationToolStripMenuItem.Name = "loadConfigurationToolStripMenuItem";
            this.loadConfigurationToolStripMenuItem.Text = "Load configuration...";
            this.loadConfigurationToolStripMenuItem.Click += new System.EventHandler(this.loadConfigurationToolStripMenuItem_Click);
            // 
            // saveConfigurationToolStripMenuItem
            // 
            this.saveConfigurationToolStripMenuItem.Name = "saveConfigurationToolStripMenuItem";
            this.saveConfigurationToolStripMenuItem.Text = "Save configuration...";
            this.saveConfigurationToolStripMenuItem.Click += new System.EventHandler(this.saveConfigurationToolStripMenuItem_Click);
            // 
            // useOfflineToolStripMenuItem
            // 
            this.useOfflineToolStripMenuItem.Name = "useOfflineToolStripMenuItem";
            this.useOfflineToolStripMenuItem.Text = "Use offline";
            this.useOfflineToolStripMenuItem.Click += new System.EventHandler(this.useOfflineToolStripMenuItem_Click_1);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem1_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reloadConfigurationToolStripMenuItem,
            this.setDefaultDataToolStripMenuItem,
            this.configurationWizardToolStripMenuItem,
            this.testQRCodeToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // reloadConfigurationToolStripMenuItem
            // 
            this.reloadConfigurationToolStripMenuItem.Name = "reloadConfigurationToolStripMenuItem";
            this.reloadConfigurationToolStripMenuItem.Text = "Reload configuration";
            this.reloadConfigurationToolStripMenuItem.Click += new System.EventHandler(this.readAllToolStripMenuItem_Click);
            // 
            // setDefaultDataToolStripMenuItem
            // 
            this.setDefaultDataToolStripMenuItem.Name = "setDefaultDataToolStripMenuItem";
            this.setDefaultDataToolStripMenuItem.Text = "Set default data";
            this.setDefaultDataToolStripMenuItem.Click += new System.EventHandler(this.setDefaultDataToolStripMenuItem_Click);
            // 
            // configurationWizardToolStripMenuItem
            // 
            this.configurationWizardToolStripMenuItem.Name = "configurationWizardToolStripMenuItem";
            this.configurationWizardToolStripMenuItem.Text = "Configuration wizard";
            this.configurationWizardToolStripMenuItem.Click += new System.EventHandler(this.configurationWizardToolStripMenuItem_Click);
            // 
            // testQRCodeToolStripMenuItem
            // 
            this.testQRCodeToolStripMenuItem.Name = "testQRCodeToolStripMenuItem";
            this.testQRCodeToolStripMenuItem.Text = "Test QR code";
            this.testQRCodeToolStripMenuItem.Visible = false;
            this.testQRCodeToolStripMenuItem.Click += new System.EventHandler(this.testQRCodeToolStripMenuItem_Click);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.button1ToolStripMenuItem,
            this.fallDetectionToolStripMenuItem,
            this.motionToolStripMenuItem,
            this.optionalFunctionsToolStripMenuItem});
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Text = "Test";
            // 
            // button1ToolStripMenuItem
            // 
            this.button1ToolStripMenuItem.Name = "button1ToolStripMenuItem";
            this.button1ToolStripMenuItem.Text = "Alarm button";
            this.button1ToolStripMenuItem.Click += new System.EventHandler(this.button1SequenceToolStripMenuItem_Click);
            // 
            // fallDetectionToolStripMenuItem
            // 
            this.fallDetectionToolStripMenuItem.Name = "fallDetectionToolStripMenuItem";
            this.fallDetectionToolStripMenuItem.Text = "Fall detection";
            this.fallDetectionToolStripMenuItem.Click += new System.EventHandler(this.fallDetctionSequenceToolStripMenuItem_Click);
            // 
            // motionToolStripMenuItem
            // 
            this.motionToolStripMenuItem.Name = "motionToolStripMenuItem";
            this.motionToolStripMenuItem.Text = "Motion";
            this.motionToolStripMenuItem.Click += new System.EventHandler(this.motionToolStripMenuItem_Click);
            // 
            // optionalFunctionsToolStripMenuItem
            // 
            this.optionalFunctionsToolStripMenuItem.Name = "optionalFunctionsToolStripMenuItem";
            this.optionalFunctionsToolStripMenuItem.Text = "Optional functions";
            this.optionalFunctionsToolStripMenuItem.Click += new System.EventHandler(this.optionalFunctionsToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.languageToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lang_englishToolStripMenuItem,
            this.lang_italianToolStripMenuItem,
            this.lang_germanToolStripMenuItem,
            this.lang_dutchToolStripMenuItem,
            this.lang_portugueseToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Text = "Language";
            // 
            // lang_englishToolStripMenuItem
            // 
            this.lang_englishToolStripMenuItem.Name = "lang_englishToolStripMenuItem";
            this.lang_englishToolStripMenuItem.Text = "English";
            this.lang_englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // lang_italianToolStripMenuItem
            // 
            this.lang_italianToolStripMenuItem.Name = "lang_italianToolStripMenuItem";
            this.lang_italianToolStripMenuItem.Text = "Italiano";
            this.lang_italianToolStripMenuItem.Click += new System.EventHandler(this.italianToolStripMenuItem_Click);
            // 
            // lang_germanToolStripMenuItem
            // 
            this.lang_germanToolStripMenuItem.Name = "lang_germanToolStripMenuItem";
            this.lang_germanToolStripMenuItem.Text = "Deutsch";
            this.lang_germanToolStripMenuItem.Click += new System.EventHandler(this.germanToolStripMenuItem_Click);
            // 
            // lang_dutchToolStripMenuItem
            // 
            this.lang_dutchToolStripMenuItem.Name = "lang_dutchToolStripMenuItem";
            this.lang_dutchToolStripMenuItem.Text = "Nederlands";
            this.lang_dutchToolStripMenuItem.Click += new System.EventHandler(this.dutchToolStripMenuItem_Click);
            // 
            // lang_portugueseToolStripMenuItem
            // 
            this.lang_portugueseToolStripMenuItem.Name = "lang_portugueseToolStripMenuItem";
            this.lang_portugueseToolStripMenuItem.Text = "Português";
            this.lang_portugueseToolStripMenuItem.Click += new System.EventHandler(this.portugueseToolStripMenuItem_Click);
            // 
            // debugToolStripMenuItem
            // 
            this.debugToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.useOfflineToolStripMenuItem1,
            this.lockRefreshTimerToolStripMenuItem});
            this.debugToolStripMenuItem.Name = "debugToolStripMenuItem";
            this.debugToolStripMenuItem.Text = "Debug";
            // 
            // useOfflineToolStripMenuItem1
            // 
            this.useOfflineToolStripMenuItem1.Name = "useOfflineToolStripMenuItem1";
            this.useOfflineToolStripMenuItem1.Text = "Use offline";
            this.useOfflineToolStripMenuItem1.Click += new System.EventHandler(this.useOfflineToolStripMenuItem_Click);
            // 
            // lockRefreshTimerToolStripMenuItem
            // 
            this.lockRefreshTimerToolStripMenuItem.Name = "lockRefreshTimerToolStripMenuItem";
            this.lockRefreshTimerToolStripMenuItem.Text = "Lock refresh timer";
            this.lockRefreshTimerToolStripMenuItem.Click += new System.EventHandler(this.lockRefreshTimerToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.softwareGuideToolStripMenuItem,
            this.helpyOopsGuideToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // softwareGuideToolStripMenuItem
            // 
            this.softwareGuideToolStripMenuItem.Name = "softwareGuideToolStripMenuItem";
            this.softwareGuideToolStripMenuItem.Text = "Software guide";
            this.softwareGuideToolStripMenuItem.Click += new System.EventHandler(this.softwareGuideToolStripMenuItem_Click);
            // 
            // helpyOopsGuideToolStripMenuItem
            // 
            this.helpyOopsGuideToolStripMenuItem.Name = "helpyOopsGuideToolStripMenuItem";
            this.helpyOopsGuideToolStripMenuItem.Text = "[DEVICE] guide";
            this.helpyOopsGuideToolStripMenuItem.Click += new System.EventHandler(this.helpyOopsGuideToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateApplicationToolStripMenuItem,
            this.deviceUpdateToolStripMenuItem,
            this.manualUpdateToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "?";
            // 
            // updateApplicationToolStripMenuItem
            // 
            this.updateApplicationToolStripMenuItem.Name = "updateApplicationToolStripMenuItem";
            this.updateApplicationToolStripMenuItem.Text = "Update application";
            this.updateApplicationToolStripMenuItem.Click += new System.EventHandler(this.updateApplicationToolStripMenuItem_Click);
            // 
            // deviceUpdateToolStripMenuItem
            // 
            this.deviceUpdateToolStripMenuItem.Name = "deviceUpdateToolStripMenuItem";
            this.deviceUpdateToolStripMenuItem.Text = "Update device firmware";
            this.deviceUpdateToolStripMenuItem.Click += new System.EventHandler(this.deviceUpdateToolStripMenuItem_Click);
            // 
            // manualUpdateToolStripMenuItem
            // 
            this.manualUpdateToolStripMenuItem.Name = "manualUpdateToolStripMenuItem";
            this.manualUpdateToolStripMenuItem.Text = "Load firmware from file...";
            this.manualUpdateToolStripMenuItem.Visible = false;
            this.manualUpdateToolStripMenuItem.Click += new System.EventHandler(this.AskForFirmwareFile);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // pict_logo
            // 
            this.pict_logo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pict_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pict_logo.TabStop = false;
            this.pict_logo.Location = new System.Drawing.Point(760, 8);
            this.pict_logo.Name = "pict_logo";
            this.pict_logo.Size = new System.Drawing.Size(200, 46);
            // 
            // butt_commit
            // 
            this.butt_commit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butt_commit.UseSelectable = true;
            this.butt_commit.Location = new System.Drawing.Point(936, 58);
            this.butt_commit.Name = "butt_commit";
            this.butt_commit.Size = new System.Drawing.Size(130, 28);
            this.butt_commit.TabIndex = 0;
            this.butt_commit.Text = "Write to device";
            this.butt_commit.Click += new System.EventHandler(this.butt_commit_Click);
            // 
            // mTabBlock
            // 
            this.mTabBlock.Controls.Add(this.mtab_status);
            this.mTabBlock.Controls.Add(this.mTab_alarmsDest);
            this.mTabBlock.Controls.Add(this.mTab_settings);
            this.mTabBlock.Controls.Add(this.mTab_callSettings);
            this.mTabBlock.Controls.Add(this.mTab_geofence);
            this.mTabBlock.Controls.Add(this.mTab_superpippo);
            this.mTabBlock.Controls.Add(this.mTab_appSettings);
            this.mTabBlock.Controls.Add(this.mTab_appService);
            this.mTabBlock.Controls.Add(this.mTab_collaudo);
            this.mTabBlock.Controls.Add(this.mTab_accettazione);
            this.mTabBlock.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.mTabBlock.Location = new System.Drawing.Point(5, 90);
            this.mTabBlock.Name = "mTabBlock";
            this.mTabBlock.SelectedIndex = 0;
            this.mTabBlock.Size = new System.Drawing.Size(1076, 470);
            this.mTabBlock.TabIndex = 2;
            // 
            // cap_fwVersion
            // 
            cap_fwVersion.Location = new System.Drawing.Point(10, 10);
            cap_fwVersion.Name = "cap_fwVersion";
            cap_fwVersion.Size = new System.Drawing.Size(190, 23);
            cap_fwVersion.Text = "Firmware version";
            // 
            // lbl_fwVersion
            // 
            this.lbl_fwVersion.Location = new System.Drawing.Point(210, 10);
            this.lbl_fwVersion.Name = "lbl_fwVersion";
            this.lbl_fwVersion.Size = new System.Drawing.Size(300, 23);
            this.lbl_fwVersion.TabIndex = 0;
            this.lbl_fwVersion.Text = "-";
            // 
            // cap_fwDate
            // 
            cap_fwDate.Location = new System.Drawing.Point(10, 44);
            cap_fwDate.Name = "cap_fwDate";
            cap_fwDate.Size = new System.Drawing.Size(190, 23);
            cap_fwDate.Text = "Firmware date";
            // 
            // lbl_fwDate
            // 
            this.lbl_fwDate.Location = new System.Drawing.Point(210, 44);
            this.lbl_fwDate.Name = "lbl_fwDate";
            this.lbl_fwDate.Size = new System.Drawing.Size(300, 23);
            this.lbl_fwDate.TabIndex = 1;
            this.lbl_fwDate.Text = "-";
            this.lbl_fwDate.TextChanged += new System.EventHandler(this.lbl_fwDate_TextChanged);
            // 
            // cap_serialnumber
            // 
            cap_serialnumber.Location = new System.Drawing.Point(10, 78);
            cap_serialnumber.Name = "cap_serialnumber";
            cap_serialnumber.Size = new System.Drawing.Size(190, 23);
            cap_serialnumber.Text = "Serial number";
            // 
            // lbl_serialnumber
            // 
            this.lbl_serialnumber.Location = new System.Drawing.Point(210, 78);
            this.lbl_serialnumber.Name = "lbl_serialnumber";
            this.lbl_serialnumber.Size = new System.Drawing.Size(300, 23);
            this.lbl_serialnumber.TabIndex = 2;
            this.lbl_serialnumber.Tag = "PARAM_USB_SERIAL_NUMBER";
            this.lbl_serialnumber.Text = "-";
            this.lbl_serialnumber.TextChanged += new System.EventHandler(this.lbl_serialnumber_TextChanged);
            // 
            // mlbl_productionDate
            // 
            this.mlbl_productionDate.Location = new System.Drawing.Point(10, 112);
            this.mlbl_productionDate.Name = "mlbl_productionDate";
            this.mlbl_productionDate.Size = new System.Drawing.Size(190, 23);
            this.mlbl_productionDate.TabIndex = 3;
            this.mlbl_productionDate.Text = "Production date";
            // 
            // lbl_productionDate
            // 
            this.lbl_productionDate.Location = new System.Drawing.Point(210, 112);
            this.lbl_productionDate.Name = "lbl_productionDate";
            this.lbl_productionDate.Size = new System.Drawing.Size(300, 23);
            this.lbl_productionDate.TabIndex = 4;
            this.lbl_productionDate.Text = "-";
            // 
            // cap_IMEI
            // 
            cap_IMEI.Location = new System.Drawing.Point(10, 146);
            cap_IMEI.Name = "cap_IMEI";
            cap_IMEI.Size = new System.Drawing.Size(190, 23);
            cap_IMEI.Text = "IMEI";
            // 
            // lbl_IMEI
            // 
            this.lbl_IMEI.Location = new System.Drawing.Point(210, 146);
            this.lbl_IMEI.Name = "lbl_IMEI";
            this.lbl_IMEI.Size = new System.Drawing.Size(300, 23);
            this.lbl_IMEI.TabIndex = 5;
            this.lbl_IMEI.Text = "-";
            // 
            // cap_ModuleInfo
            // 
            cap_ModuleInfo.Location = new System.Drawing.Point(10, 180);
            cap_ModuleInfo.Name = "cap_ModuleInfo";
            cap_ModuleInfo.Size = new System.Drawing.Size(190, 23);
            cap_ModuleInfo.Text = "GSM module";
            // 
            // lbl_ModuleInfo
            // 
            this.lbl_ModuleInfo.Location = new System.Drawing.Point(210, 180);
            this.lbl_ModuleInfo.Name = "lbl_ModuleInfo";
            this.lbl_ModuleInfo.Size = new System.Drawing.Size(300, 23);
            this.lbl_ModuleInfo.TabIndex = 6;
            this.lbl_ModuleInfo.Text = "-";
            // 
            // cap_batteryVoltage
            // 
            cap_batteryVoltage.Location = new System.Drawing.Point(10, 214);
            cap_batteryVoltage.Name = "cap_batteryVoltage";
            cap_batteryVoltage.Size = new System.Drawing.Size(190, 23);
            cap_batteryVoltage.Text = "Battery";
            // 
            // lbl_batteryVoltage
            // 
            this.lbl_batteryVoltage.Location = new System.Drawing.Point(210, 214);
            this.lbl_batteryVoltage.Name = "lbl_batteryVoltage";
            this.lbl_batteryVoltage.Size = new System.Drawing.Size(300, 23);
            this.lbl_batteryVoltage.TabIndex = 7;
            this.lbl_batteryVoltage.Text = "-";
            // 
            // cap_gsm
            // 
            cap_gsm.Location = new System.Drawing.Point(10, 248);
            cap_gsm.Name = "cap_gsm";
            cap_gsm.Size = new System.Drawing.Size(190, 23);
            cap_gsm.Text = "GSM level";
            // 
            // progr_gsm
            // 
            this.progr_gsm.Maximum = 4;
            this.progr_gsm.Location = new System.Drawing.Point(210, 252);
            this.progr_gsm.Name = "progr_gsm";
            this.progr_gsm.Size = new System.Drawing.Size(150, 15);
            this.progr_gsm.TabIndex = 8;
            // 
            // lbl_GSMState
            // 
            this.lbl_GSMState.Location = new System.Drawing.Point(370, 248);
            this.lbl_GSMState.Name = "lbl_GSMState";
            this.lbl_GSMState.Size = new System.Drawing.Size(140, 23);
            this.lbl_GSMState.TabIndex = 9;
            this.lbl_GSMState.Text = "-";
            // 
            // mlbl_balLev
            // 
            this.mlbl_balLev.Location = new System.Drawing.Point(10, 282);
            this.mlbl_balLev.Name = "mlbl_balLev";
            this.mlbl_balLev.Size = new System.Drawing.Size(190, 23);
            this.mlbl_balLev.TabIndex = 10;
            this.mlbl_balLev.Text = "Balance level";
            // 
            // progress_balLev
            // 
            this.progress_balLev.Maximum = 4;
            this.progress_balLev.Location = new System.Drawing.Point(210, 286);
            this.progress_balLev.Name = "progress_balLev";
            this.progress_balLev.Size = new System.Drawing.Size(150, 15);
            this.progress_balLev.TabIndex = 11;
            // 
            // cap_cfgFootprint
            // 
            cap_cfgFootprint.Location = new System.Drawing.Point(10, 316);
            cap_cfgFootprint.Name = "cap_cfgFootprint";
            cap_cfgFootprint.Size = new System.Drawing.Size(190, 23);
            cap_cfgFootprint.Text = "Configuration footprint";
            // 
            // lbl_cfgFootprint
            // 
            this.lbl_cfgFootprint.Location = new System.Drawing.Point(210, 316);
            this.lbl_cfgFootprint.Name = "lbl_cfgFootprint";
            this.lbl_cfgFootprint.Size = new System.Drawing.Size(300, 23);
            this.lbl_cfgFootprint.TabIndex = 12;
            this.lbl_cfgFootprint.Tag = "PARAM_LAST_CFG_FOOTPRINT";
            this.lbl_cfgFootprint.Text = "-";
            // 
            // cap_cfgTimestamp
            // 
            cap_cfgTimestamp.Location = new System.Drawing.Point(10, 350);
            cap_cfgTimestamp.Name = "cap_cfgTimestamp";
            cap_cfgTimestamp.Size = new System.Drawing.Size(190, 23);
            cap_cfgTimestamp.Text = "Configuration time";
            // 
            // lbl_cfgTimestamp
            // 
            this.lbl_cfgTimestamp.Location = new System.Drawing.Point(210, 350);
            this.lbl_cfgTimestamp.Name = "lbl_cfgTimestamp";
            this.lbl_cfgTimestamp.Size = new System.Drawing.Size(300, 23);
            this.lbl_cfgTimestamp.TabIndex = 13;
            this.lbl_cfgTimestamp.Tag = "PARAM_LAST_CFG_TIMESTAMP";
            this.lbl_cfgTimestamp.Text = "-";
            // 
            // cap_GPSLevel
            // 
            cap_GPSLevel.Location = new System.Drawing.Point(540, 10);
            cap_GPSLevel.Name = "cap_GPSLevel";
            cap_GPSLevel.Size = new System.Drawing.Size(190, 23);
            cap_GPSLevel.Text = "GPS level";
            // 
            // bank_GPSLevel
            // 
            this.bank_GPSLevel.Maximum = 4;
            this.bank_GPSLevel.Location = new System.Drawing.Point(740, 14);
            this.bank_GPSLevel.Name = "bank_GPSLevel";
            this.bank_GPSLevel.Size = new System.Drawing.Size(150, 15);
            this.bank_GPSLevel.TabIndex = 14;
            // 
            // cap_GPSlatitude
            // 
            cap_GPSlatitude.Location = new System.Drawing.Point(540, 44);
            cap_GPSlatitude.Name = "cap_GPSlatitude";
            cap_GPSlatitude.Size = new System.Drawing.Size(190, 23);
            cap_GPSlatitude.Text = "Latitude";
            // 
            // lbl_GPSlatitude
            // 
            this.lbl_GPSlatitude.Location = new System.Drawing.Point(740, 44);
            this.lbl_GPSlatitude.Name = "lbl_GPSlatitude";
            this.lbl_GPSlatitude.Size = new System.Drawing.Size(300, 23);
            this.lbl_GPSlatitude.TabIndex = 15;
            this.lbl_GPSlatitude.Text = "-";
            // 
            // cap_GPSlongitude
            // 
            cap_GPSlongitude.Location = new System.Drawing.Point(540, 78);
            cap_GPSlongitude.Name = "cap_GPSlongitude";
            cap_GPSlongitude.Size = new System.Drawing.Size(190, 23);
            cap_GPSlongitude.Text = "Longitude";
            // 
            // lbl_GPSlongitude
            // 
            this.lbl_GPSlongitude.Location = new System.Drawing.Point(740, 78);
            this.lbl_GPSlongitude.Name = "lbl_GPSlongitude";
            this.lbl_GPSlongitude.Size = new System.Drawing.Size(300, 23);
            this.lbl_GPSlongitude.TabIndex = 16;
            this.lbl_GPSlongitude.Text = "-";
            this.lbl_GPSlongitude.TextChanged += new System.EventHandler(this.lbl_GPSlongitude_TextChanged);
            // 
            // cap_GPSDate
            // 
            cap_GPSDate.Location = new System.Drawing.Point(540, 112);
            cap_GPSDate.Name = "cap_GPSDate";
            cap_GPSDate.Size = new System.Drawing.Size(190, 23);
            cap_GPSDate.Text = "GPS date";
            // 
            // lbl_GPSDate
            // 
            this.lbl_GPSDate.Location = new System.Drawing.Point(740, 112);
            this.lbl_GPSDate.Name = "lbl_GPSDate";
            this.lbl_GPSDate.Size = new System.Drawing.Size(300, 23);
            this.lbl_GPSDate.TabIndex = 17;
            this.lbl_GPSDate.Text = "-";
            // 
            // cap_GPStime
            // 
            cap_GPStime.Location = new System.Drawing.Point(540, 146);
            cap_GPStime.Name = "cap_GPStime";
            cap_GPStime.Size = new System.Drawing.Size(190, 23);
            cap_GPStime.Text = "GPS time";
            // 
            // lbl_GPStime
            // 
            this.lbl_GPStime.Location = new System.Drawing.Point(740, 146);
            this.lbl_GPStime.Name = "lbl_GPStime";
            this.lbl_GPStime.Size = new System.Drawing.Size(300, 23);
            this.lbl_GPStime.TabIndex = 18;
            this.lbl_GPStime.Text = "-";
            // 
            // cap_UTCdate
            // 
            cap_UTCdate.Location = new System.Drawing.Point(540, 180);
            cap_UTCdate.Name = "cap_UTCdate";
            cap_UTCdate.Size = new System.Drawing.Size(190, 23);
            cap_UTCdate.Text = "UTC date";
            // 
            // lbl_UTCdate
            // 
            this.lbl_UTCdate.Location = new System.Drawing.Point(740, 180);
            this.lbl_UTCdate.Name = "lbl_UTCdate";
            this.lbl_UTCdate.Size = new System.Drawing.Size(300, 23);
            this.lbl_UTCdate.TabIndex = 19;
            this.lbl_UTCdate.Text = "-";
            // 
            // cap_UTCtime
            // 
            cap_UTCtime.Location = new System.Drawing.Point(540, 214);
            cap_UTCtime.Name = "cap_UTCtime";
            cap_UTCtime.Size = new System.Drawing.Size(190, 23);
            cap_UTCtime.Text = "UTC time";
            // 
            // lbl_UTCtime
            // 
            this.lbl_UTCtime.Location = new System.Drawing.Point(740, 214);
            this.lbl_UTCtime.Name = "lbl_UTCtime";
            this.lbl_UTCtime.Size = new System.Drawing.Size(300, 23);
            this.lbl_UTCtime.TabIndex = 20;
            this.lbl_UTCtime.Text = "-";
            // 
            // cap_GPSSpeed
            // 
            cap_GPSSpeed.Location = new System.Drawing.Point(540, 248);
            cap_GPSSpeed.Name = "cap_GPSSpeed";
            cap_GPSSpeed.Size = new System.Drawing.Size(190, 23);
            cap_GPSSpeed.Text = "Speed";
            // 
            // lbl_GPSSpeed
            // 
            this.lbl_GPSSpeed.Location = new System.Drawing.Point(740, 248);
            this.lbl_GPSSpeed.Name = "lbl_GPSSpeed";
            this.lbl_GPSSpeed.Size = new System.Drawing.Size(300, 23);
            this.lbl_GPSSpeed.TabIndex = 21;
            this.lbl_GPSSpeed.Text = "-";
            // 
            // cap_GPSDirection
            // 
            cap_GPSDirection.Location = new System.Drawing.Point(540, 282);
            cap_GPSDirection.Name = "cap_GPSDirection";
            cap_GPSDirection.Size = new System.Drawing.Size(190, 23);
            cap_GPSDirection.Text = "Direction";
            // 
            // lbl_GPSDirection
            // 
            this.lbl_GPSDirection.Location = new System.Drawing.Point(740, 282);
            this.lbl_GPSDirection.Name = "lbl_GPSDirection";
            this.lbl_GPSDirection.Size = new System.Drawing.Size(300, 23);
            this.lbl_GPSDirection.TabIndex = 22;
            this.lbl_GPSDirection.Text = "-";
            // 
            // cap_mapAddress
            // 
            cap_mapAddress.Location = new System.Drawing.Point(540, 316);
            cap_mapAddress.Name = "cap_mapAddress";
            cap_mapAddress.Size = new System.Drawing.Size(190, 23);
            cap_mapAddress.Text = "Address";
            // 
            // lbl_mapAddress
            // 
            this.lbl_mapAddress.Location = new System.Drawing.Point(740, 316);
            this.lbl_mapAddress.Name = "lbl_mapAddress";
            this.lbl_mapAddress.Size = new System.Drawing.Size(300, 46);
            this.lbl_mapAddress.TabIndex = 23;
            this.lbl_mapAddress.Text = "-";
            this.lbl_mapAddress.WrapToLine = true;
            // 
            // mBut_map
            // 
            this.mBut_map.UseSelectable = true;
            this.mBut_map.Location = new System.Drawing.Point(740, 368);
            this.mBut_map.Name = "mBut_map";
            this.mBut_map.Size = new System.Drawing.Size(150, 28);
            this.mBut_map.TabIndex = 24;
            this.mBut_map.Text = "Show on map";
            this.mBut_map.Click += new System.EventHandler(this.mBut_map_Click);
            // 
            // mBut_addressRefresh
            // 
            this.mBut_addressRefresh.UseSelectable = true;
            this.mBut_addressRefresh.Location = new System.Drawing.Point(900, 368);
            this.mBut_addressRefresh.Name = "mBut_addressRefresh";
            this.mBut_addressRefresh.Size = new System.Drawing.Size(150, 28);
            this.mBut_addressRefresh.TabIndex = 25;
            this.mBut_addressRefresh.Text = "Refresh address";
            this.mBut_addressRefresh.Click += new System.EventHandler(this.mBut_addressRefresh_Click);
            // 
            // lbl_instructions
            // 
            this.lbl_instructions.Location = new System.Drawing.Point(5, 5);
            this.lbl_instructions.Name = "lbl_instructions";
            this.lbl_instructions.Size = new System.Drawing.Size(560, 23);
            this.lbl_instructions.TabIndex = 0;
            this.lbl_instructions.Text = "Enter the numbers to call and choose what each number receives.";
            // 
            // param_genericCall_internationalCode
            // 
            this.param_genericCall_internationalCode.Description = "International code";
            this.param_genericCall_internationalCode.Name = "param_genericCall_internationalCode";
            this.param_genericCall_internationalCode.Size = new System.Drawing.Size(470, 30);
            this.param_genericCall_internationalCode.TabIndex = 1;
            this.param_genericCall_internationalCode.Tag = "PARAM_INTERNATIONAL_CODE";
            this.param_genericCall_internationalCode.Location = new System.Drawing.Point(580, 2);
            this.param_genericCall_internationalCode.SelectedIndexChanged += new System.EventHandler(this.regionControl_internationalCode_SelectedIndexChanged);
            // 
            // referencePanel
            // 
            this.referencePanel.BackColor = System.Drawing.Color.Silver;
            this.referencePanel.Location = new System.Drawing.Point(5, 36);
            this.referencePanel.Name = "referencePanel";
            this.referencePanel.Size = new System.Drawing.Size(1050, 2);
            this.referencePanel.TabIndex = 2;
            // 
            // table_alarmDestLabels
            // 
            this.table_alarmDestLabels.ColumnCount = 15;
            this.table_alarmDestLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.table_alarmDestLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.table_alarmDestLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.table_alarmDestLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 168F));
            this.table_alarmDestLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.table_alarmDestLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.table_alarmDestLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.table_alarmDestLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.table_alarmDestLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.table_alarmDestLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.table_alarmDestLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.table_alarmDestLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.table_alarmDestLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.table_alarmDestLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.table_alarmDestLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.table_alarmDestLabels.Controls.Add(hdr_phonenumber, 2, 0);
            this.table_alarmDestLabels.Controls.Add(hdr_mode, 3, 0);
            this.table_alarmDestLabels.Controls.Add(hdr_alarm, 4, 0);
            this.table_alarmDestLabels.Controls.Add(hdr_fall, 5, 0);
            this.table_alarmDestLabels.Controls.Add(hdr_motion, 6, 0);
            this.table_alarmDestLabels.Controls.Add(hdr_battery, 8, 0);
            this.table_alarmDestLabels.Controls.Add(hdr_autotest, 9, 0);
            this.table_alarmDestLabels.Controls.Add(hdr_credit, 10, 0);
            this.table_alarmDestLabels.Controls.Add(hdr_b2call, 11, 0);
            this.table_alarmDestLabels.Controls.Add(hdr_b2sms, 12, 0);
            this.table_alarmDestLabels.Controls.Add(hdr_monitor, 13, 0);
            this.table_alarmDestLabels.Controls.Add(hdr_geofence, 14, 0);
            this.table_alarmDestLabels.Controls.Add(this.mbut_clear_1, 0, 1);
            this.table_alarmDestLabels.Controls.Add(this.phoneIcon_1, 1, 1);
            this.table_alarmDestLabels.Controls.Add(this.tb_number_1, 2, 1);
            this.table_alarmDestLabels.Controls.Add(this.pb_alarm_1, 3, 1);
            this.table_alarmDestLabels.SetColumnSpan(this.pb_alarm_1, 12);
            this.table_alarmDestLabels.Controls.Add(this.mbut_clear_2, 0, 2);
            this.table_alarmDestLabels.Controls.Add(this.phoneIcon_2, 1, 2);
            this.table_alarmDestLabels.Controls.Add(this.tb_number_2, 2, 2);
            this.table_alarmDestLabels.Controls.Add(this.pb_alarm_2, 3, 2);
            this.table_alarmDestLabels.SetColumnSpan(this.pb_alarm_2, 12);
            this.table_alarmDestLabels.Controls.Add(this.mbut_clear_3, 0, 3);
            this.table_alarmDestLabels.Controls.Add(this.phoneIcon_3, 1, 3);
            this.table_alarmDestLabels.Controls.Add(this.tb_number_3, 2, 3);
            this.table_alarmDestLabels.Controls.Add(this.pb_alarm_3, 3, 3);
            this.table_alarmDestLabels.SetColumnSpan(this.pb_alarm_3, 12);
            this.table_alarmDestLabels.Controls.Add(this.mbut_clear_4, 0, 4);
            this.table_alarmDestLabels.Controls.Add(this.phoneIcon_4, 1, 4);
            this.table_alarmDestLabels.Controls.Add(this.tb_number_4, 2, 4);
            this.table_alarmDestLabels.Controls.Add(this.pb_alarm_4, 3, 4);
            this.table_alarmDestLabels.SetColumnSpan(this.pb_alarm_4, 12);
            this.table_alarmDestLabels.Controls.Add(this.mbut_clear_5, 0, 5);
            this.table_alarmDestLabels.Controls.Add(this.phoneIcon_5, 1, 5);
            this.table_alarmDestLabels.Controls.Add(this.tb_number_5, 2, 5);
            this.table_alarmDestLabels.Controls.Add(this.pb_alarm_5, 3, 5);
            this.table_alarmDestLabels.SetColumnSpan(this.pb_alarm_5, 12);
            this.table_alarmDestLabels.Controls.Add(this.mbut_clear_6, 0, 6);
            this.table_alarmDestLabels.Controls.Add(this.phoneIcon_6, 1, 6);
            this.table_alarmDestLabels.Controls.Add(this.tb_number_6, 2, 6);
            this.table_alarmDestLabels.Controls.Add(this.pb_alarm_6, 3, 6);
            this.table_alarmDestLabels.SetColumnSpan(this.pb_alarm_6, 12);
            this.table_alarmDestLabels.Controls.Add(this.mbut_clear_7, 0, 7);
            this.table_alarmDestLabels.Controls.Add(this.phoneIcon_7, 1, 7);
            this.table_alarmDestLabels.Controls.Add(this.tb_number_7, 2, 7);
            this.table_alarmDestLabels.Controls.Add(this.pb_alarm_7, 3, 7);
            this.table_alarmDestLabels.SetColumnSpan(this.pb_alarm_7, 12);
            this.table_alarmDestLabels.Controls.Add(this.mbut_clear_8, 0, 8);
            this.table_alarmDestLabels.Controls.Add(this.phoneIcon_8, 1, 8);
            this.table_alarmDestLabels.Controls.Add(this.tb_number_8, 2, 8);
            this.table_alarmDestLabels.Controls.Add(this.pb_alarm_8, 3, 8);
            this.table_alarmDestLabels.SetColumnSpan(this.pb_alarm_8, 12);
            this.table_alarmDestLabels.Controls.Add(this.mbut_clear_9, 0, 9);
            this.table_alarmDestLabels.Controls.Add(this.phoneIcon_9, 1, 9);
            this.table_alarmDestLabels.Controls.Add(this.tb_number_9, 2, 9);
            this.table_alarmDestLabels.Controls.Add(this.pb_alarm_9, 3, 9);
            this.table_alarmDestLabels.SetColumnSpan(this.pb_alarm_9, 12);
            this.table_alarmDestLabels.Controls.Add(this.mbut_clear_10, 0, 10);
            this.table_alarmDestLabels.Controls.Add(this.phoneIcon_10, 1, 10);
            this.table_alarmDestLabels.Controls.Add(this.tb_number_10, 2, 10);
            this.table_alarmDestLabels.Controls.Add(this.pb_alarm_10, 3, 10);
            this.table_alarmDestLabels.SetColumnSpan(this.pb_alarm_10, 12);
            this.table_alarmDestLabels.Controls.Add(this.mbut_clear_11, 0, 11);
            this.table_alarmDestLabels.Controls.Add(this.phoneIcon_11, 1, 11);
            this.table_alarmDestLabels.Controls.Add(this.tb_number_11, 2, 11);
            this.table_alarmDestLabels.Controls.Add(this.pb_alarm_11, 3, 11);
            this.table_alarmDestLabels.SetColumnSpan(this.pb_alarm_11, 12);
            this.table_alarmDestLabels.Controls.Add(this.mbut_clear_12, 0, 12);
            this.table_alarmDestLabels.Controls.Add(this.phoneIcon_12, 1, 12);
            this.table_alarmDestLabels.Controls.Add(this.tb_number_12, 2, 12);
            this.table_alarmDestLabels.Controls.Add(this.pb_alarm_12, 3, 12);
            this.table_alarmDestLabels.SetColumnSpan(this.pb_alarm_12, 12);
            this.table_alarmDestLabels.Location = new System.Drawing.Point(5, 42);
            this.table_alarmDestLabels.Name = "table_alarmDestLabels";
            this.table_alarmDestLabels.RowCount = 13;
            this.table_alarmDestLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.table_alarmDestLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.table_alarmDestLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.table_alarmDestLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.table_alarmDestLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.table_alarmDestLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.table_alarmDestLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.table_alarmDestLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.table_alarmDestLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.table_alarmDestLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.table_alarmDestLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.table_alarmDestLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.table_alarmDestLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.table_alarmDestLabels.Size = new System.Drawing.Size(988, 360);
            this.table_alarmDestLabels.TabIndex = 3;
            // 
            // hdr_phonenumber
            // 
            hdr_phonenumber.Dock = System.Windows.Forms.DockStyle.Fill;
            hdr_phonenumber.FontSize = MetroFramework.MetroLabelSize.Small;
            hdr_phonenumber.Name = "hdr_phonenumber";
            hdr_phonenumber.Text = "Phone number";
            // 
            // hdr_mode
            // 
            hdr_mode.Dock = System.Windows.Forms.DockStyle.Fill;
            hdr_mode.FontSize = MetroFramework.MetroLabelSize.Small;
            hdr_mode.Name = "hdr_mode";
            hdr_mode.Text = "Mode";
            // 
            // hdr_alarm
            // 
            hdr_alarm.Dock = System.Windows.Forms.DockStyle.Fill;
            hdr_alarm.FontSize = MetroFramework.MetroLabelSize.Small;
            hdr_alarm.Name = "hdr_alarm";
            hdr_alarm.Text = "Alarm";
            // 
            // hdr_fall
            // 
            hdr_fall.Dock = System.Windows.Forms.DockStyle.Fill;
            hdr_fall.FontSize = MetroFramework.MetroLabelSize.Small;
            hdr_fall.Name = "hdr_fall";
            hdr_fall.Text = "Fall";
            // 
            // hdr_motion
            // 
            hdr_motion.Dock = System.Windows.Forms.DockStyle.Fill;
            hdr_motion.FontSize = MetroFramework.MetroLabelSize.Small;
            hdr_motion.Name = "hdr_motion";
            hdr_motion.Text = "Motion";
            // 
            // hdr_battery
            // 
            hdr_battery.Dock = System.Windows.Forms.DockStyle.Fill;
            hdr_battery.FontSize = MetroFramework.MetroLabelSize.Small;
            hdr_battery.Name = "hdr_battery";
            hdr_battery.Text = "Battery";
            // 
            // hdr_autotest
            // 
            hdr_autotest.Dock = System.Windows.Forms.DockStyle.Fill;
            hdr_autotest.FontSize = MetroFramework.MetroLabelSize.Small;
            hdr_autotest.Name = "hdr_autotest";
            hdr_autotest.Text = "Autotest";
            // 
            // hdr_credit
            // 
            hdr_credit.Dock = System.Windows.Forms.DockStyle.Fill;
            hdr_credit.FontSize = MetroFramework.MetroLabelSize.Small;
            hdr_credit.Name = "hdr_credit";
            hdr_credit.Text = "Credit";
            // 
            // hdr_b2call
            // 
            hdr_b2call.Dock = System.Windows.Forms.DockStyle.Fill;
            hdr_b2call.FontSize = MetroFramework.MetroLabelSize.Small;
            hdr_b2call.Name = "hdr_b2call";
            hdr_b2call.Text = "B2 call";
            // 
            // hdr_b2sms
            // 
            hdr_b2sms.Dock = System.Windows.Forms.DockStyle.Fill;
            hdr_b2sms.FontSize = MetroFramework.MetroLabelSize.Small;
            hdr_b2sms.Name = "hdr_b2sms";
            hdr_b2sms.Text = "B2 SMS";
            // 
            // hdr_monitor
            // 
            hdr_monitor.Dock = System.Windows.Forms.DockStyle.Fill;
            hdr_monitor.FontSize = MetroFramework.MetroLabelSize.Small;
            hdr_monitor.Name = "hdr_monitor";
            hdr_monitor.Text = "Monitor";
            // 
            // hdr_geofence
            // 
            hdr_geofence.Dock = System.Windows.Forms.DockStyle.Fill;
            hdr_geofence.FontSize = MetroFramework.MetroLabelSize.Small;
            hdr_geofence.Name = "hdr_geofence";
            hdr_geofence.Text = "Geofence";
            // 
            // mbut_clear_1
            // 
            this.mbut_clear_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mbut_clear_1.UseSelectable = true;
            this.mbut_clear_1.Name = "mbut_clear_1";
            this.mbut_clear_1.TabIndex = 0;
            this.mbut_clear_1.Text = "X";
            this.mbut_clear_1.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // phoneIcon_1
            // 
            this.phoneIcon_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.phoneIcon_1.Name = "phoneIcon_1";
            this.phoneIcon_1.TabIndex = 1;
            // 
            // tb_number_1
            // 
            this.tb_number_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_number_1.AllowEmpty = true;
            this.tb_number_1.UseCustomBackColor = true;
            this.tb_number_1.Name = "tb_number_1";
            this.tb_number_1.TabIndex = 2;
            this.tb_number_1.Tag = "PARAM_TELEPHONE_NUMBER_1";
            this.tb_number_1.TextChanged += new System.EventHandler(this.tb_number_TextChanged);
            // 
            // pb_alarm_1
            // 
            this.pb_alarm_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_alarm_1.Margin = new System.Windows.Forms.Padding(0);
            this.pb_alarm_1.Name = "pb_alarm_1";
            this.pb_alarm_1.TabIndex = 3;
            this.pb_alarm_1.Tag = "PARAM_TELEPHONE_ACTIVATIONS_1";
            this.pb_alarm_1.Button2CallSelectedEvent += new System.EventHandler(this.PhoneContactButton2CallEnabled_eventHandler);
            this.pb_alarm_1.Button2SMSSelectedEvent += new System.EventHandler(this.PhoneContactButton2SMSEnabled_eventHandler);
            this.pb_alarm_1.AutotestSelectedEvent += new System.EventHandler(this.PhoneContactAutotestEnabled_eventHandler);
            this.pb_alarm_1.BatterySelectedEvent += new System.EventHandler(this.PhoneContactBatteryEnabled_eventHandler);
            this.pb_alarm_1.LowCreditSelectedEvent += new System.EventHandler(this.pb_alarm_1_LowCreditSelectedEvent);
            this.pb_alarm_1.GeoFenceSelectedEvent += new System.EventHandler(this.pb_alarm_1_GeoFenceSelectedEvent);
            this.pb_alarm_1.GeoFenceClickedEvent += new System.EventHandler(this.pb_alarm_12_GeoFenceClickedEvent);
            this.pb_alarm_1.FallAlarmSelectedEvent += new System.EventHandler(this.PhoneContactFallDisclaimerSelected_eventHandler);
            this.pb_alarm_1.CreditClickedEvent += new System.EventHandler(this.pb_alarm_CreditClickedEvent);
            // 
            // mbut_clear_2
            // 
            this.mbut_clear_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mbut_clear_2.UseSelectable = true;
            this.mbut_clear_2.Name = "mbut_clear_2";
            this.mbut_clear_2.TabIndex = 4;
            this.mbut_clear_2.Text = "X";
            this.mbut_clear_2.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // phoneIcon_2
            // 
            this.phoneIcon_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.phoneIcon_2.Name = "phoneIcon_2";
            this.phoneIcon_2.TabIndex = 5;
            // 
            // tb_number_2
            // 
            this.tb_number_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_number_2.AllowEmpty = true;
            this.tb_number_2.UseCustomBackColor = true;
            this.tb_number_2.Name = "tb_number_2";
            this.tb_number_2.TabIndex = 6;
            this.tb_number_2.Tag = "PARAM_TELEPHONE_NUMBER_2";
            this.tb_number_2.TextChanged += new System.EventHandler(this.tb_number_TextChanged);
            // 
            // pb_alarm_2
            // 
            this.pb_alarm_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_alarm_2.Margin = new System.Windows.Forms.Padding(0);
            this.pb_alarm_2.Name = "pb_alarm_2";
            this.pb_alarm_2.TabIndex = 7;
            this.pb_alarm_2.Tag = "PARAM_TELEPHONE_ACTIVATIONS_2";
            this.pb_alarm_2.Button2CallSelectedEvent += new System.EventHandler(this.PhoneContactButton2CallEnabled_eventHandler);
            this.pb_alarm_2.Button2SMSSelectedEvent += new System.EventHandler(this.PhoneContactButton2SMSEnabled_eventHandler);
            this.pb_alarm_2.AutotestSelectedEvent += new System.EventHandler(this.PhoneContactAutotestEnabled_eventHandler);
            this.pb_alarm_2.BatterySelectedEvent += new System.EventHandler(this.PhoneContactBatteryEnabled_eventHandler);
            this.pb_alarm_2.LowCreditSelectedEvent += new System.EventHandler(this.pb_alarm_1_LowCreditSelectedEvent);
            this.pb_alarm_2.GeoFenceSelectedEvent += new System.EventHandler(this.pb_alarm_1_GeoFenceSelectedEvent);
            this.pb_alarm_2.GeoFenceClickedEvent += new System.EventHandler(this.pb_alarm_12_GeoFenceClickedEvent);
            this.pb_alarm_2.FallAlarmSelectedEvent += new System.EventHandler(this.PhoneContactFallDisclaimerSelected_eventHandler);
            this.pb_alarm_2.CreditClickedEvent += new System.EventHandler(this.pb_alarm_CreditClickedEvent);
            // 
            // mbut_clear_3
            // 
            this.mbut_clear_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mbut_clear_3.UseSelectable = true;
            this.mbut_clear_3.Name = "mbut_clear_3";
            this.mbut_clear_3.TabIndex = 8;
            this.mbut_clear_3.Text = "X";
            this.mbut_clear_3.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // phoneIcon_3
            // 
            this.phoneIcon_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.phoneIcon_3.Name = "phoneIcon_3";
            this.phoneIcon_3.TabIndex = 9;
            // 
            // tb_number_3
            // 
            this.tb_number_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_number_3.AllowEmpty = true;
            this.tb_number_3.UseCustomBackColor = true;
            this.tb_number_3.Name = "tb_number_3";
            this.tb_number_3.TabIndex = 10;
            this.tb_number_3.Tag = "PARAM_TELEPHONE_NUMBER_3";
            this.tb_number_3.TextChanged += new System.EventHandler(this.tb_number_TextChanged);
            // 
            // pb_alarm_3
            // 
            this.pb_alarm_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_alarm_3.Margin = new System.Windows.Forms.Padding(0);
            this.pb_alarm_3.Name = "pb_alarm_3";
            this.pb_alarm_3.TabIndex = 11;
            this.pb_alarm_3.Tag = "PARAM_TELEPHONE_ACTIVATIONS_3";
            this.pb_alarm_3.Button2CallSelectedEvent += new System.EventHandler(this.PhoneContactButton2CallEnabled_eventHandler);
            this.pb_alarm_3.Button2SMSSelectedEvent += new System.EventHandler(this.PhoneContactButton2SMSEnabled_eventHandler);
            this.pb_alarm_3.AutotestSelectedEvent += new System.EventHandler(this.PhoneContactAutotestEnabled_eventHandler);
            this.pb_alarm_3.BatterySelectedEvent += new System.EventHandler(this.PhoneContactBatteryEnabled_eventHandler);
            this.pb_alarm_3.LowCreditSelectedEvent += new System.EventHandler(this.pb_alarm_1_LowCreditSelectedEvent);
            this.pb_alarm_3.GeoFenceSelectedEvent += new System.EventHandler(this.pb_alarm_1_GeoFenceSelectedEvent);
            this.pb_alarm_3.GeoFenceClickedEvent += new System.EventHandler(this.pb_alarm_12_GeoFenceClickedEvent);
            this.pb_alarm_3.FallAlarmSelectedEvent += new System.EventHandler(this.PhoneContactFallDisclaimerSelected_eventHandler);
            this.pb_alarm_3.CreditClickedEvent += new System.EventHandler(this.pb_alarm_CreditClickedEvent);
            // 
            // mbut_clear_4
            // 
            this.mbut_clear_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mbut_clear_4.UseSelectable = true;
            this.mbut_clear_4.Name = "mbut_clear_4";
            this.mbut_clear_4.TabIndex = 12;
            this.mbut_clear_4.Text = "X";
            this.mbut_clear_4.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // phoneIcon_4
            // 
            this.phoneIcon_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.phoneIcon_4.Name = "phoneIcon_4";
            this.phoneIcon_4.TabIndex = 13;
            // 
            // tb_number_4
            // 
            this.tb_number_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_number_4.AllowEmpty = true;
            this.tb_number_4.UseCustomBackColor = true;
            this.tb_number_4.Name = "tb_number_4";
            this.tb_number_4.TabIndex = 14;
            this.tb_number_4.Tag = "PARAM_TELEPHONE_NUMBER_4";
            this.tb_number_4.TextChanged += new System.EventHandler(this.tb_number_TextChanged);
            // 
            // pb_alarm_4
            // 
            this.pb_alarm_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_alarm_4.Margin = new System.Windows.Forms.Padding(0);
            this.pb_alarm_4.Name = "pb_alarm_4";
            this.pb_alarm_4.TabIndex = 15;
            this.pb_alarm_4.Tag = "PARAM_TELEPHONE_ACTIVATIONS_4";
            this.pb_alarm_4.Button2CallSelectedEvent += new System.EventHandler(this.PhoneContactButton2CallEnabled_eventHandler);
            this.pb_alarm_4.Button2SMSSelectedEvent += new System.EventHandler(this.PhoneContactButton2SMSEnabled_eventHandler);
            this.pb_alarm_4.AutotestSelectedEvent += new System.EventHandler(this.PhoneContactAutotestEnabled_eventHandler);
            this.pb_alarm_4.BatterySelectedEvent += new System.EventHandler(this.PhoneContactBatteryEnabled_eventHandler);
            this.pb_alarm_4.LowCreditSelectedEvent += new System.EventHandler(this.pb_alarm_1_LowCreditSelectedEvent);
            this.pb_alarm_4.GeoFenceSelectedEvent += new System.EventHandler(this.pb_alarm_1_GeoFenceSelectedEvent);
            this.pb_alarm_4.GeoFenceClickedEvent += new System.EventHandler(this.pb_alarm_12_GeoFenceClickedEvent);
            this.pb_alarm_4.FallAlarmSelectedEvent += new System.EventHandler(this.PhoneContactFallDisclaimerSelected_eventHandler);
            this.pb_alarm_4.CreditClickedEvent += new System.EventHandler(this.pb_alarm_CreditClickedEvent);
            // 
            // mbut_clear_5
            // 
            this.mbut_clear_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mbut_clear_5.UseSelectable = true;
            this.mbut_clear_5.Name = "mbut_clear_5";
            this.mbut_clear_5.TabIndex = 16;
            this.mbut_clear_5.Text = "X";
            this.mbut_clear_5.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // phoneIcon_5
            // 
            this.phoneIcon_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.phoneIcon_5.Name = "phoneIcon_5";
            this.phoneIcon_5.TabIndex = 17;
            // 
            // tb_number_5
            // 
            this.tb_number_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_number_5.AllowEmpty = true;
            this.tb_number_5.UseCustomBackColor = true;
            this.tb_number_5.Name = "tb_number_5";
            this.tb_number_5.TabIndex = 18;
            this.tb_number_5.Tag = "PARAM_TELEPHONE_NUMBER_5";
            this.tb_number_5.TextChanged += new System.EventHandler(this.tb_number_TextChanged);
            // 
            // pb_alarm_5
            // 
            this.pb_alarm_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_alarm_5.Margin = new System.Windows.Forms.Padding(0);
            this.pb_alarm_5.Name = "pb_alarm_5";
            this.pb_alarm_5.TabIndex = 19;
            this.pb_alarm_5.Tag = "PARAM_TELEPHONE_ACTIVATIONS_5";
            this.pb_alarm_5.Button2CallSelectedEvent += new System.EventHandler(this.PhoneContactButton2CallEnabled_eventHandler);
            this.pb_alarm_5.Button2SMSSelectedEvent += new System.EventHandler(this.PhoneContactButton2SMSEnabled_eventHandler);
            this.pb_alarm_5.AutotestSelectedEvent += new System.EventHandler(this.PhoneContactAutotestEnabled_eventHandler);
            this.pb_alarm_5.BatterySelectedEvent += new System.EventHandler(this.PhoneContactBatteryEnabled_eventHandler);
            this.pb_alarm_5.LowCreditSelectedEvent += new System.EventHandler(this.pb_alarm_1_LowCreditSelectedEvent);
            this.pb_alarm_5.GeoFenceSelectedEvent += new System.EventHandler(this.pb_alarm_1_GeoFenceSelectedEvent);
            this.pb_alarm_5.GeoFenceClickedEvent += new System.EventHandler(this.pb_alarm_12_GeoFenceClickedEvent);
            this.pb_alarm_5.FallAlarmSelectedEvent += new System.EventHandler(this.PhoneContactFallDisclaimerSelected_eventHandler);
            this.pb_alarm_5.CreditClickedEvent += new System.EventHandler(this.pb_alarm_CreditClickedEvent);
            // 
            // mbut_clear_6
            // 
            this.mbut_clear_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mbut_clear_6.UseSelectable = true;
            this.mbut_clear_6.Name = "mbut_clear_6";
            this.mbut_clear_6.TabIndex = 20;
            this.mbut_clear_6.Text = "X";
            this.mbut_clear_6.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // phoneIcon_6
            // 
            this.phoneIcon_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.phoneIcon_6.Name = "phoneIcon_6";
            this.phoneIcon_6.TabIndex = 21;
            // 
            // tb_number_6
            // 
            this.tb_number_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_number_6.AllowEmpty = true;
            this.tb_number_6.UseCustomBackColor = true;
            this.tb_number_6.Name = "tb_number_6";
            this.tb_number_6.TabIndex = 22;
            this.tb_number_6.Tag = "PARAM_TELEPHONE_NUMBER_6";
            this.tb_number_6.TextChanged += new System.EventHandler(this.tb_number_TextChanged);
            // 
            // pb_alarm_6
            // 
            this.pb_alarm_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_alarm_6.Margin = new System.Windows.Forms.Padding(0);
            this.pb_alarm_6.Name = "pb_alarm_6";
            this.pb_alarm_6.TabIndex = 23;
            this.pb_alarm_6.Tag = "PARAM_TELEPHONE_ACTIVATIONS_6";
            this.pb_alarm_6.Button2CallSelectedEvent += new System.EventHandler(this.PhoneContactButton2CallEnabled_eventHandler);
            this.pb_alarm_6.Button2SMSSelectedEvent += new System.EventHandler(this.PhoneContactButton2SMSEnabled_eventHandler);
            this.pb_alarm_6.AutotestSelectedEvent += new System.EventHandler(this.PhoneContactAutotestEnabled_eventHandler);
            this.pb_alarm_6.BatterySelectedEvent += new System.EventHandler(this.PhoneContactBatteryEnabled_eventHandler);
            this.pb_alarm_6.LowCreditSelectedEvent += new System.EventHandler(this.pb_alarm_1_LowCreditSelectedEvent);
            this.pb_alarm_6.GeoFenceSelectedEvent += new System.EventHandler(this.pb_alarm_1_GeoFenceSelectedEvent);
            this.pb_alarm_6.GeoFenceClickedEvent += new System.EventHandler(this.pb_alarm_12_GeoFenceClickedEvent);
            this.pb_alarm_6.FallAlarmSelectedEvent += new System.EventHandler(this.PhoneContactFallDisclaimerSelected_eventHandler);
            this.pb_alarm_6.CreditClickedEvent += new System.EventHandler(this.pb_alarm_CreditClickedEvent);
            // 
            // mbut_clear_7
            // 
            this.mbut_clear_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mbut_clear_7.UseSelectable = true;
            this.mbut_clear_7.Name = "mbut_clear_7";
            this.mbut_clear_7.TabIndex = 24;
            this.mbut_clear_7.Text = "X";
            this.mbut_clear_7.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // phoneIcon_7
            // 
            this.phoneIcon_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.phoneIcon_7.Name = "phoneIcon_7";
            this.phoneIcon_7.TabIndex = 25;
            // 
            // tb_number_7
            // 
            this.tb_number_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_number_7.AllowEmpty = true;
            this.tb_number_7.UseCustomBackColor = true;
            this.tb_number_7.Name = "tb_number_7";
            this.tb_number_7.TabIndex = 26;
            this.tb_number_7.Tag = "PARAM_TELEPHONE_NUMBER_7";
            this.tb_number_7.TextChanged += new System.EventHandler(this.tb_number_TextChanged);
            // 
            // pb_alarm_7
            // 
            this.pb_alarm_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_alarm_7.Margin = new System.Windows.Forms.Padding(0);
            this.pb_alarm_7.Name = "pb_alarm_7";
            this.pb_alarm_7.TabIndex = 27;
            this.pb_alarm_7.Tag = "PARAM_TELEPHONE_ACTIVATIONS_7";
            this.pb_alarm_7.Button2CallSelectedEvent += new System.EventHandler(this.PhoneContactButton2CallEnabled_eventHandler);
            this.pb_alarm_7.Button2SMSSelectedEvent += new System.EventHandler(this.PhoneContactButton2SMSEnabled_eventHandler);
            this.pb_alarm_7.AutotestSelectedEvent += new System.EventHandler(this.PhoneContactAutotestEnabled_eventHandler);
            this.pb_alarm_7.BatterySelectedEvent += new System.EventHandler(this.PhoneContactBatteryEnabled_eventHandler);
            this.pb_alarm_7.LowCreditSelectedEvent += new System.EventHandler(this.pb_alarm_1_LowCreditSelectedEvent);
            this.pb_alarm_7.GeoFenceSelectedEvent += new System.EventHandler(this.pb_alarm_1_GeoFenceSelectedEvent);
            this.pb_alarm_7.GeoFenceClickedEvent += new System.EventHandler(this.pb_alarm_12_GeoFenceClickedEvent);
            this.pb_alarm_7.FallAlarmSelectedEvent += new System.EventHandler(this.PhoneContactFallDisclaimerSelected_eventHandler);
            this.pb_alarm_7.CreditClickedEvent += new System.EventHandler(this.pb_alarm_CreditClickedEvent);
            // 
            // mbut_clear_8
            // 
            this.mbut_clear_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mbut_clear_8.UseSelectable = true;
            this.mbut_clear_8.Name = "mbut_clear_8";
            this.mbut_clear_8.TabIndex = 28;
            this.mbut_clear_8.Text = "X";
            this.mbut_clear_8.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // phoneIcon_8
            // 
            this.phoneIcon_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.phoneIcon_8.Name = "phoneIcon_8";
            this.phoneIcon_8.TabIndex = 29;
            // 
            // tb_number_8
            // 
            this.tb_number_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_number_8.AllowEmpty = true;
            this.tb_number_8.UseCustomBackColor = true;
            this.tb_number_8.Name = "tb_number_8";
            this.tb_number_8.TabIndex = 30;
            this.tb_number_8.Tag = "PARAM_TELEPHONE_NUMBER_8";
            this.tb_number_8.TextChanged += new System.EventHandler(this.tb_number_TextChanged);
            // 
            // pb_alarm_8
            // 
            this.pb_alarm_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_alarm_8.Margin = new System.Windows.Forms.Padding(0);
            this.pb_alarm_8.Name = "pb_alarm_8";
            this.pb_alarm_8.TabIndex = 31;
            this.pb_alarm_8.Tag = "PARAM_TELEPHONE_ACTIVATIONS_8";
            this.pb_alarm_8.Button2CallSelectedEvent += new System.EventHandler(this.PhoneContactButton2CallEnabled_eventHandler);
            this.pb_alarm_8.Button2SMSSelectedEvent += new System.EventHandler(this.PhoneContactButton2SMSEnabled_eventHandler);
            this.pb_alarm_8.AutotestSelectedEvent += new System.EventHandler(this.PhoneContactAutotestEnabled_eventHandler);
            this.pb_alarm_8.BatterySelectedEvent += new System.EventHandler(this.PhoneContactBatteryEnabled_eventHandler);
            this.pb_alarm_8.LowCreditSelectedEvent += new System.EventHandler(this.pb_alarm_1_LowCreditSelectedEvent);
            this.pb_alarm_8.GeoFenceSelectedEvent += new System.EventHandler(this.pb_alarm_1_GeoFenceSelectedEvent);
            this.pb_alarm_8.GeoFenceClickedEvent += new System.EventHandler(this.pb_alarm_12_GeoFenceClickedEvent);
            this.pb_alarm_8.FallAlarmSelectedEvent += new System.EventHandler(this.PhoneContactFallDisclaimerSelected_eventHandler);
            this.pb_alarm_8.CreditClickedEvent += new System.EventHandler(this.pb_alarm_CreditClickedEvent);
            // 
            // mbut_clear_9
            // 
            this.mbut_clear_9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mbut_clear_9.UseSelectable = true;
            this.mbut_clear_9.Name = "mbut_clear_9";
            this.mbut_clear_9.TabIndex = 32;
            this.mbut_clear_9.Text = "X";
            this.mbut_clear_9.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // phoneIcon_9
            // 
            this.phoneIcon_9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.phoneIcon_9.Name = "phoneIcon_9";
            this.phoneIcon_9.TabIndex = 33;
            // 
            // tb_number_9
            // 
            this.tb_number_9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_number_9.AllowEmpty = true;
            this.tb_number_9.UseCustomBackColor = true;
            this.tb_number_9.Name = "tb_number_9";
            this.tb_number_9.TabIndex = 34;
            this.tb_number_9.Tag = "PARAM_TELEPHONE_NUMBER_9";
            this.tb_number_9.TextChanged += new System.EventHandler(this.tb_number_TextChanged);
            // 
            // pb_alarm_9
            // 
            this.pb_alarm_9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_alarm_9.Margin = new System.Windows.Forms.Padding(0);
            this.pb_alarm_9.Name = "pb_alarm_9";
            this.pb_alarm_9.TabIndex = 35;
            this.pb_alarm_9.Tag = "PARAM_TELEPHONE_ACTIVATIONS_9";
            this.pb_alarm_9.Button2CallSelectedEvent += new System.EventHandler(this.PhoneContactButton2CallEnabled_eventHandler);
            this.pb_alarm_9.Button2SMSSelectedEvent += new System.EventHandler(this.PhoneContactButton2SMSEnabled_eventHandler);
            this.pb_alarm_9.AutotestSelectedEvent += new System.EventHandler(this.PhoneContactAutotestEnabled_eventHandler);
            this.pb_alarm_9.BatterySelectedEvent += new System.EventHandler(this.PhoneContactBatteryEnabled_eventHandler);
            this.pb_alarm_9.LowCreditSelectedEvent += new System.EventHandler(this.pb_alarm_1_LowCreditSelectedEvent);
            this.pb_alarm_9.GeoFenceSelectedEvent += new System.EventHandler(this.pb_alarm_1_GeoFenceSelectedEvent);
            this.pb_alarm_9.GeoFenceClickedEvent += new System.EventHandler(this.pb_alarm_12_GeoFenceClickedEvent);
            this.pb_alarm_9.FallAlarmSelectedEvent += new System.EventHandler(this.PhoneContactFallDisclaimerSelected_eventHandler);
            this.pb_alarm_9.CreditClickedEvent += new System.EventHandler(this.pb_alarm_CreditClickedEvent);
            // 
            // mbut_clear_10
            // 
            this.mbut_clear_10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mbut_clear_10.UseSelectable = true;
            this.mbut_clear_10.Name = "mbut_clear_10";
            this.mbut_clear_10.TabIndex = 36;
            this.mbut_clear_10.Text = "X";
            this.mbut_clear_10.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // phoneIcon_10
            // 
            this.phoneIcon_10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.phoneIcon_10.Name = "phoneIcon_10";
            this.phoneIcon_10.TabIndex = 37;
            // 
            // tb_number_10
            // 
            this.tb_number_10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_number_10.AllowEmpty = true;
            this.tb_number_10.UseCustomBackColor = true;
            this.tb_number_10.Name = "tb_number_10";
            this.tb_number_10.TabIndex = 38;
            this.tb_number_10.Tag = "PARAM_TELEPHONE_NUMBER_10";
            this.tb_number_10.TextChanged += new System.EventHandler(this.tb_number_TextChanged);
            // 
            // pb_alarm_10
            // 
            this.pb_alarm_10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_alarm_10.Margin = new System.Windows.Forms.Padding(0);
            this.pb_alarm_10.Name = "pb_alarm_10";
            this.pb_alarm_10.TabIndex = 39;
            this.pb_alarm_10.Tag = "PARAM_TELEPHONE_ACTIVATIONS_10";
            this.pb_alarm_10.Button2CallSelectedEvent += new System.EventHandler(this.PhoneContactButton2CallEnabled_eventHandler);
            this.pb_alarm_10.Button2SMSSelectedEvent += new System.EventHandler(this.PhoneContactButton2SMSEnabled_eventHandler);
            this.pb_alarm_10.AutotestSelectedEvent += new System.EventHandler(this.PhoneContactAutotestEnabled_eventHandler);
            this.pb_alarm_10.BatterySelectedEvent += new System.EventHandler(this.PhoneContactBatteryEnabled_eventHandler);
            this.pb_alarm_10.LowCreditSelectedEvent += new System.EventHandler(this.pb_alarm_1_LowCreditSelectedEvent);
            this.pb_alarm_10.GeoFenceSelectedEvent += new System.EventHandler(this.pb_alarm_1_GeoFenceSelectedEvent);
            this.pb_alarm_10.GeoFenceClickedEvent += new System.EventHandler(this.pb_alarm_12_GeoFenceClickedEvent);
            this.pb_alarm_10.FallAlarmSelectedEvent += new System.EventHandler(this.PhoneContactFallDisclaimerSelected_eventHandler);
            this.pb_alarm_10.CreditClickedEvent += new System.EventHandler(this.pb_alarm_CreditClickedEvent);
            // 
            // mbut_clear_11
            // 
            this.mbut_clear_11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mbut_clear_11.UseSelectable = true;
            this.mbut_clear_11.Name = "mbut_clear_11";
            this.mbut_clear_11.TabIndex = 40;
            this.mbut_clear_11.Text = "X";
            this.mbut_clear_11.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // phoneIcon_11
            // 
            this.phoneIcon_11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.phoneIcon_11.Name = "phoneIcon_11";
            this.phoneIcon_11.TabIndex = 41;
            // 
            // tb_number_11
            // 
            this.tb_number_11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_number_11.AllowEmpty = true;
            this.tb_number_11.UseCustomBackColor = true;
            this.tb_number_11.Name = "tb_number_11";
            this.tb_number_11.TabIndex = 42;
            this.tb_number_11.Tag = "PARAM_TELEPHONE_NUMBER_11";
            this.tb_number_11.TextChanged += new System.EventHandler(this.tb_number_TextChanged);
            // 
            // pb_alarm_11
            // 
            this.pb_alarm_11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_alarm_11.Margin = new System.Windows.Forms.Padding(0);
            this.pb_alarm_11.Name = "pb_alarm_11";
            this.pb_alarm_11.TabIndex = 43;
            this.pb_alarm_11.Tag = "PARAM_TELEPHONE_ACTIVATIONS_11";
            this.pb_alarm_11.Button2CallSelectedEvent += new System.EventHandler(this.PhoneContactButton2CallEnabled_eventHandler);
            this.pb_alarm_11.Button2SMSSelectedEvent += new System.EventHandler(this.PhoneContactButton2SMSEnabled_eventHandler);
            this.pb_alarm_11.AutotestSelectedEvent += new System.EventHandler(this.PhoneContactAutotestEnabled_eventHandler);
            this.pb_alarm_11.BatterySelectedEvent += new System.EventHandler(this.PhoneContactBatteryEnabled_eventHandler);
            this.pb_alarm_11.LowCreditSelectedEvent += new System.EventHandler(this.pb_alarm_1_LowCreditSelectedEvent);
            this.pb_alarm_11.GeoFenceSelectedEvent += new System.EventHandler(this.pb_alarm_1_GeoFenceSelectedEvent);
            this.pb_alarm_11.GeoFenceClickedEvent += new System.EventHandler(this.pb_alarm_12_GeoFenceClickedEvent);
            this.pb_alarm_11.FallAlarmSelectedEvent += new System.EventHandler(this.PhoneContactFallDisclaimerSelected_eventHandler);
            this.pb_alarm_11.CreditClickedEvent += new System.EventHandler(this.pb_alarm_CreditClickedEvent);
            // 
            // mbut_clear_12
            // 
            this.mbut_clear_12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mbut_clear_12.UseSelectable = true;
            this.mbut_clear_12.Name = "mbut_clear_12";
            this.mbut_clear_12.TabIndex = 44;
            this.mbut_clear_12.Text = "X";
            this.mbut_clear_12.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // phoneIcon_12
            // 
            this.phoneIcon_12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.phoneIcon_12.Name = "phoneIcon_12";
            this.phoneIcon_12.TabIndex = 45;
            // 
            // tb_number_12
            // 
            this.tb_number_12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_number_12.AllowEmpty = true;
            this.tb_number_12.UseCustomBackColor = true;
            this.tb_number_12.Name = "tb_number_12";
            this.tb_number_12.TabIndex = 46;
            this.tb_number_12.Tag = "PARAM_TELEPHONE_NUMBER_12";
            this.tb_number_12.TextChanged += new System.EventHandler(this.tb_number_TextChanged);
            // 
            // pb_alarm_12
            // 
            this.pb_alarm_12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_alarm_12.Margin = new System.Windows.Forms.Padding(0);
            this.pb_alarm_12.Name = "pb_alarm_12";
            this.pb_alarm_12.TabIndex = 47;
            this.pb_alarm_12.Tag = "PARAM_TELEPHONE_ACTIVATIONS_12";
            this.pb_alarm_12.Button2CallSelectedEvent += new System.EventHandler(this.PhoneContactButton2CallEnabled_eventHandler);
            this.pb_alarm_12.Button2SMSSelectedEvent += new System.EventHandler(this.PhoneContactButton2SMSEnabled_eventHandler);
            this.pb_alarm_12.AutotestSelectedEvent += new System.EventHandler(this.PhoneContactAutotestEnabled_eventHandler);
            this.pb_alarm_12.BatterySelectedEvent += new System.EventHandler(this.PhoneContactBatteryEnabled_eventHandler);
            this.pb_alarm_12.LowCreditSelectedEvent += new System.EventHandler(this.pb_alarm_1_LowCreditSelectedEvent);
            this.pb_alarm_12.GeoFenceSelectedEvent += new System.EventHandler(this.pb_alarm_1_GeoFenceSelectedEvent);
            this.pb_alarm_12.GeoFenceClickedEvent += new System.EventHandler(this.pb_alarm_12_GeoFenceClickedEvent);
            this.pb_alarm_12.FallAlarmSelectedEvent += new System.EventHandler(this.PhoneContactFallDisclaimerSelected_eventHandler);
            this.pb_alarm_12.CreditClickedEvent += new System.EventHandler(this.pb_alarm_CreditClickedEvent);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.param_alarm_actDelay, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.param_alarm_timeBetweenCalls, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.param_alarm_converTimeout, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.param_alarm_callRepeat, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.param_alarm_minCalls, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.param_smsTimes, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.param_alarm_recallTimeout, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.param_answerOnAlarm, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.param_timeSafeBeforeAlarm, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.param_lowcredit, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.param_geofeceCross, 0, 10);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 11;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(525, 405);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // param_alarm_actDelay
            // 
            this.param_alarm_actDelay.Description = "Alarm activation delay (s)";
            this.param_alarm_actDelay.Name = "param_alarm_actDelay";
            this.param_alarm_actDelay.Size = new System.Drawing.Size(510, 30);
            this.param_alarm_actDelay.TabIndex = 0;
            this.param_alarm_actDelay.Tag = "PARAM_BUTTON_1_LATE";
            // 
            // param_alarm_timeBetweenCalls
            // 
            this.param_alarm_timeBetweenCalls.Description = "Time between calls (s)";
            this.param_alarm_timeBetweenCalls.Name = "param_alarm_timeBetweenCalls";
            this.param_alarm_timeBetweenCalls.Size = new System.Drawing.Size(510, 30);
            this.param_alarm_timeBetweenCalls.TabIndex = 1;
            this.param_alarm_timeBetweenCalls.Tag = "PARAM_DELAY_BETWEEN_CALLS";
            // 
            // param_alarm_converTimeout
            // 
            this.param_alarm_converTimeout.Description = "Alarm call duration (s)";
            this.param_alarm_converTimeout.Name = "param_alarm_converTimeout";
            this.param_alarm_converTimeout.Size = new System.Drawing.Size(510, 30);
            this.param_alarm_converTimeout.TabIndex = 2;
            this.param_alarm_converTimeout.Tag = "PARAM_ALARM_VOICE_CALL_CONVERSATION_TIMEOUT";
            // 
            // param_alarm_callRepeat
            // 
            this.param_alarm_callRepeat.Description = "Call cycles";
            this.param_alarm_callRepeat.Name = "param_alarm_callRepeat";
            this.param_alarm_callRepeat.Size = new System.Drawing.Size(510, 30);
            this.param_alarm_callRepeat.TabIndex = 3;
            this.param_alarm_callRepeat.Tag = "PARAM_CYCLES_CALLS_SOS_VOICE_CALL";
            // 
            // param_alarm_minCalls
            // 
            this.param_alarm_minCalls.Description = "Numbers to call";
            this.param_alarm_minCalls.Name = "param_alarm_minCalls";
            this.param_alarm_minCalls.Size = new System.Drawing.Size(510, 30);
            this.param_alarm_minCalls.TabIndex = 4;
            this.param_alarm_minCalls.Tag = "PARAM_VOICE_CALL_ALARM_NUMBERS_TO_CALL";
            // 
            // param_smsTimes
            // 
            this.param_smsTimes.Description = "SMS cycles";
            this.param_smsTimes.Name = "param_smsTimes";
            this.param_smsTimes.Size = new System.Drawing.Size(510, 30);
            this.param_smsTimes.TabIndex = 5;
            this.param_smsTimes.Tag = "PARAM_CYCLES_CALLS_SOS_SMS";
            // 
            // param_alarm_recallTimeout
            // 
            this.param_alarm_recallTimeout.Description = "Wait after SMS (s)";
            this.param_alarm_recallTimeout.Name = "param_alarm_recallTimeout";
            this.param_alarm_recallTimeout.Size = new System.Drawing.Size(510, 30);
            this.param_alarm_recallTimeout.TabIndex = 6;
            this.param_alarm_recallTimeout.Tag = "PARAM_SOS_SMS_WAIT_TIME";
            // 
            // param_answerOnAlarm
            // 
            this.param_answerOnAlarm.Description = "Answer calls during alarm";
            this.param_answerOnAlarm.ComboStringsString = "Never|Always|Only phone book numbers";
            this.param_answerOnAlarm.Name = "param_answerOnAlarm";
            this.param_answerOnAlarm.Size = new System.Drawing.Size(510, 30);
            this.param_answerOnAlarm.TabIndex = 7;
            this.param_answerOnAlarm.Tag = "PARAM_DURING_ALARM_INCOMING_CALL_ANSWER";
            // 
            // param_timeSafeBeforeAlarm
            // 
            this.param_timeSafeBeforeAlarm.Description = "Time before alarm (s)";
            this.param_timeSafeBeforeAlarm.Name = "param_timeSafeBeforeAlarm";
            this.param_timeSafeBeforeAlarm.Size = new System.Drawing.Size(510, 30);
            this.param_timeSafeBeforeAlarm.TabIndex = 8;
            this.param_timeSafeBeforeAlarm.Tag = "PARAM_TIME_BEFORE_START_ALARM";
            // 
            // param_lowcredit
            // 
            this.param_lowcredit.Description = "Low credit limit";
            this.param_lowcredit.Name = "param_lowcredit";
            this.param_lowcredit.Size = new System.Drawing.Size(510, 30);
            this.param_lowcredit.TabIndex = 9;
            this.param_lowcredit.Tag = "PARAM_CREDIT_ALARM_LIMIT";
            // 
            // param_geofeceCross
            // 
            this.param_geofeceCross.Description = "Geofence crossing";
            this.param_geofeceCross.ComboStringsString = "SMS only|SMS and call";
            this.param_geofeceCross.Name = "param_geofeceCross";
            this.param_geofeceCross.Size = new System.Drawing.Size(510, 30);
            this.param_geofeceCross.TabIndex = 10;
            this.param_geofeceCross.Tag = "PARAM_GEOFENCE_ENABLE_VOICE_CALL";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoScroll = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.param_autotestPeriod, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.param_autotestTime, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.subtitle_optional_functions, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.param_gps_enabled, 0, 3);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(535, 5);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(525, 405);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // param_autotestPeriod
            // 
            this.param_autotestPeriod.Description = "Autotest period";
            this.param_autotestPeriod.Name = "param_autotestPeriod";
            this.param_autotestPeriod.Size = new System.Drawing.Size(510, 30);
            this.param_autotestPeriod.TabIndex = 0;
            this.param_autotestPeriod.Tag = "PARAM_AUTOTEST_PERIOD";
            this.param_autotestPeriod.HourModeEnabled += new System.EventHandler<bool>(this.autotestControl1_HourModeEnabled);
            // 
            // param_autotestTime
            // 
            this.param_autotestTime.Description = "Autotest time";
            this.param_autotestTime.Name = "param_autotestTime";
            this.param_autotestTime.Size = new System.Drawing.Size(510, 30);
            this.param_autotestTime.TabIndex = 1;
            this.param_autotestTime.Tag = "PARAM_AUTOTEST_BEGIN";
            // 
            // subtitle_optional_functions
            // 
            this.subtitle_optional_functions.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.subtitle_optional_functions.Name = "subtitle_optional_functions";
            this.subtitle_optional_functions.Size = new System.Drawing.Size(510, 25);
            this.subtitle_optional_functions.TabIndex = 2;
            this.subtitle_optional_functions.Text = "Optional functions";
            // 
            // param_gps_enabled
            // 
            this.param_gps_enabled.Description_1 = "GPS";
            this.param_gps_enabled.Description_2 = "Function 2";
            this.param_gps_enabled.Description_3 = "Function 3";
            this.param_gps_enabled.Description_4 = "Function 4";
            this.param_gps_enabled.Description_5 = "Function 5";
            this.param_gps_enabled.Description_6 = "Function 6";
            this.param_gps_enabled.Description_7 = "Function 7";
            this.param_gps_enabled.Description_8 = "Function 8";
            this.param_gps_enabled.Name = "param_gps_enabled";
            this.param_gps_enabled.Size = new System.Drawing.Size(510, 290);
            this.param_gps_enabled.TabIndex = 3;
            this.param_gps_enabled.Tag = "PARAM_HW_ABILITATION_FLAGS";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoScroll = true;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.param_genericCall_autoAnswerEnable, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.param_genericCall_ringBeforeAnswer, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.param_genericCall_conversTimeout, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.param_genericCall_activationdelay, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.param_RoomMonitor, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.param_vocalMessageEnable, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.param_timezone, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.param_daylight, 0, 7);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(5, 5);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 8;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(525, 405);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // param_genericCall_autoAnswerEnable
            // 
            this.param_genericCall_autoAnswerEnable.Description = "Automatic answer";
            this.param_genericCall_autoAnswerEnable.Name = "param_genericCall_autoAnswerEnable";
            this.param_genericCall_autoAnswerEnable.Size = new System.Drawing.Size(510, 30);
            this.param_genericCall_autoAnswerEnable.TabIndex = 0;
            this.param_genericCall_autoAnswerEnable.Tag = "PARAM_AUTOMATIC_ANSWER";
            this.param_genericCall_autoAnswerEnable.CheckStateChanged += new System.EventHandler(this.toggleControl2_CheckStateChanged);
            // 
            // param_genericCall_ringBeforeAnswer
            // 
            this.param_genericCall_ringBeforeAnswer.Description = "Rings before answer";
            this.param_genericCall_ringBeforeAnswer.Name = "param_genericCall_ringBeforeAnswer";
            this.param_genericCall_ringBeforeAnswer.Size = new System.Drawing.Size(510, 30);
            this.param_genericCall_ringBeforeAnswer.TabIndex = 1;
            this.param_genericCall_ringBeforeAnswer.Tag = "PARAM_INCOMING_CALL_RINGS";
            // 
            // param_genericCall_conversTimeout
            // 
            this.param_genericCall_conversTimeout.Description = "Call duration (s)";
            this.param_genericCall_conversTimeout.Name = "param_genericCall_conversTimeout";
            this.param_genericCall_conversTimeout.Size = new System.Drawing.Size(510, 30);
            this.param_genericCall_conversTimeout.TabIndex = 2;
            this.param_genericCall_conversTimeout.Tag = "PARAM_GENERIC_VOICE_CALL_CONVERSATION_TIMEOUT";
            // 
            // param_genericCall_activationdelay
            // 
            this.param_genericCall_activationdelay.Description = "Button 2 activation delay (s)";
            this.param_genericCall_activationdelay.Name = "param_genericCall_activationdelay";
            this.param_genericCall_activationdelay.Size = new System.Drawing.Size(510, 30);
            this.param_genericCall_activationdelay.TabIndex = 3;
            this.param_genericCall_activationdelay.Tag = "PARAM_BUTTON_2_LATE";
            // 
            // param_RoomMonitor
            // 
            this.param_RoomMonitor.Description = "Room monitor";
            this.param_RoomMonitor.Name = "param_RoomMonitor";
            this.param_RoomMonitor.Size = new System.Drawing.Size(510, 30);
            this.param_RoomMonitor.TabIndex = 4;
            this.param_RoomMonitor.Tag = "PARAM_ROOM_MONITOR";
            // 
            // param_vocalMessageEnable
            // 
            this.param_vocalMessageEnable.Description = "Voice messages";
            this.param_vocalMessageEnable.Name = "param_vocalMessageEnable";
            this.param_vocalMessageEnable.Size = new System.Drawing.Size(510, 30);
            this.param_vocalMessageEnable.TabIndex = 5;
            this.param_vocalMessageEnable.Tag = "PARAM_ENABLE_MELODY";
            // 
            // param_timezone
            // 
            this.param_timezone.Description = "Time zone";
            this.param_timezone.Name = "param_timezone";
            this.param_timezone.Size = new System.Drawing.Size(510, 30);
            this.param_timezone.TabIndex = 6;
            this.param_timezone.Tag = "PARAM_TIME_ZONE";
            // 
            // param_daylight
            // 
            this.param_daylight.Description = "Daylight saving time";
            this.param_daylight.Name = "param_daylight";
            this.param_daylight.Size = new System.Drawing.Size(510, 30);
            this.param_daylight.TabIndex = 7;
            this.param_daylight.Tag = "PARAM_DAYLIGHT_SAVING";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoScroll = true;
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.param_deviceID, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.param_password, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.param_ringervolume, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.param_speakervolume, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.p, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.subtitle_motionControl, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.param_motionTime, 0, 6);
            this.tableLayoutPanel4.Controls.Add(this.param_motionInhibition, 0, 7);
            this.tableLayoutPanel4.Controls.Add(this.param_motionAlgotithm, 0, 8);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(535, 5);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 9;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(525, 405);
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // param_deviceID
            // 
            this.param_deviceID.Prompt = "Name of the [DEVICE]";
            this.param_deviceID.Description = "Device name";
            this.param_deviceID.Name = "param_deviceID";
            this.param_deviceID.Size = new System.Drawing.Size(510, 30);
            this.param_deviceID.TabIndex = 0;
            this.param_deviceID.Tag = "PARAM_TELEPHONE_ID_STRING";
            // 
            // param_password
            // 
            this.param_password.Description = "Password";
            this.param_password.Name = "param_password";
            this.param_password.Size = new System.Drawing.Size(510, 30);
            this.param_password.TabIndex = 1;
            this.param_password.Tag = "PARAM_SMS_PASSWORD";
            // 
            // param_ringervolume
            // 
            this.param_ringervolume.Description = "Ringer volume";
            this.param_ringervolume.Name = "param_ringervolume";
            this.param_ringervolume.Size = new System.Drawing.Size(510, 30);
            this.param_ringervolume.TabIndex = 2;
            this.param_ringervolume.Tag = "PARAM_RING_VOLUME";
            // 
            // param_speakervolume
            // 
            this.param_speakervolume.Description = "Speaker volume";
            this.param_speakervolume.Name = "param_speakervolume";
            this.param_speakervolume.Size = new System.Drawing.Size(510, 30);
            this.param_speakervolume.TabIndex = 3;
            this.param_speakervolume.Tag = "PARAM_VOICE_VOLUME";
            // 
            // p
            // 
            this.p.Description = "Microphone volume";
            this.p.Name = "p";
            this.p.Size = new System.Drawing.Size(510, 30);
            this.p.TabIndex = 4;
            this.p.Tag = "PARAM_MICROPHONE_VOLUME";
            // 
            // subtitle_motionControl
            // 
            this.subtitle_motionControl.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.subtitle_motionControl.Name = "subtitle_motionControl";
            this.subtitle_motionControl.Size = new System.Drawing.Size(510, 25);
            this.subtitle_motionControl.TabIndex = 5;
            this.subtitle_motionControl.Text = "Motion control";
            // 
            // param_motionTime
            // 
            this.param_motionTime.Description = "No-motion alarm time (s)";
            this.param_motionTime.Name = "param_motionTime";
            this.param_motionTime.Size = new System.Drawing.Size(510, 30);
            this.param_motionTime.TabIndex = 6;
            this.param_motionTime.Tag = "PARAM_MANDOWN_DETECTION_TIMEOUT";
            // 
            // param_motionInhibition
            // 
            this.param_motionInhibition.Description = "No-motion restart time (s)";
            this.param_motionInhibition.Name = "param_motionInhibition";
            this.param_motionInhibition.Size = new System.Drawing.Size(510, 30);
            this.param_motionInhibition.TabIndex = 7;
            this.param_motionInhibition.Tag = "PARAM_MANDOWN_RESTART_TIMEOUT";
            // 
            // param_motionAlgotithm
            // 
            this.param_motionAlgotithm.Description = "Detection mode";
            this.param_motionAlgotithm.ComboStringsString = "Off|Fall|Man down|Fall and man down";
            this.param_motionAlgotithm.Name = "param_motionAlgotithm";
            this.param_motionAlgotithm.Size = new System.Drawing.Size(510, 30);
            this.param_motionAlgotithm.TabIndex = 8;
            this.param_motionAlgotithm.Tag = "PARAM_FALL_DETECTION_MODE";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AutoScroll = true;
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.param_gps_OnTime, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.param_gps_searchPeriod, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.param_gps_acquisitionTimeout, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.param_gps_postUpdatePeriod, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.param_geofenceIntervals, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.param_geofenceSleepTimeout, 0, 5);
            this.tableLayoutPanel5.Controls.Add(this.param_geofenceThresholdNum, 0, 6);
            this.tableLayoutPanel5.Controls.Add(this.param_hdop, 0, 7);
            this.tableLayoutPanel5.Controls.Add(this.param_Satellites, 0, 8);
            this.tableLayoutPanel5.Controls.Add(this.param_logmode, 0, 9);
            this.tableLayoutPanel5.Location = new System.Drawing.Point(5, 5);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 10;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(525, 405);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // param_gps_OnTime
            // 
            this.param_gps_OnTime.Description = "GPS on time (min)";
            this.param_gps_OnTime.Name = "param_gps_OnTime";
            this.param_gps_OnTime.Size = new System.Drawing.Size(510, 30);
            this.param_gps_OnTime.TabIndex = 0;
            this.param_gps_OnTime.Tag = "PARAM_GPS_ON_OFF_WAKE_MINUTES";
            // 
            // param_gps_searchPeriod
            // 
            this.param_gps_searchPeriod.Description = "GPS search period (min)";
            this.param_gps_searchPeriod.Name = "param_gps_searchPeriod";
            this.param_gps_searchPeriod.Size = new System.Drawing.Size(510, 30);
            this.param_gps_searchPeriod.TabIndex = 1;
            this.param_gps_searchPeriod.Tag = "PARAM_GPS_CYCLE_TRACK_SEARCH_PERIOD_MINUTES";
            // 
            // param_gps_acquisitionTimeout
            // 
            this.param_gps_acquisitionTimeout.Description = "GPS acquisition time (min)";
            this.param_gps_acquisitionTimeout.Name = "param_gps_acquisitionTimeout";
            this.param_gps_acquisitionTimeout.Size = new System.Drawing.Size(510, 30);
            this.param_gps_acquisitionTimeout.TabIndex = 2;
            this.param_gps_acquisitionTimeout.Tag = "PARAM_GPS_CYCLE_TRACK_MIN_ACQ_TIME_MINUTES";
            // 
            // param_gps_postUpdatePeriod
            // 
            this.param_gps_postUpdatePeriod.Description = "GPS update period (s)";
            this.param_gps_postUpdatePeriod.Name = "param_gps_postUpdatePeriod";
            this.param_gps_postUpdatePeriod.Size = new System.Drawing.Size(510, 30);
            this.param_gps_postUpdatePeriod.TabIndex = 3;
            this.param_gps_postUpdatePeriod.Tag = "PARAM_GPS_CYCLE_TRACK_UPDATE_PERIOD_SECONDS";
            // 
            // param_geofenceIntervals
            // 
            this.param_geofenceIntervals.Description = "Geofence check period";
            this.param_geofenceIntervals.Name = "param_geofenceIntervals";
            this.param_geofenceIntervals.Size = new System.Drawing.Size(510, 30);
            this.param_geofenceIntervals.TabIndex = 4;
            this.param_geofenceIntervals.Tag = "PARAM_GEOFENCE_PERIOD";
            // 
            // param_geofenceSleepTimeout
            // 
            this.param_geofenceSleepTimeout.Description = "Geofence not-moving period";
            this.param_geofenceSleepTimeout.Name = "param_geofenceSleepTimeout";
            this.param_geofenceSleepTimeout.Size = new System.Drawing.Size(510, 30);
            this.param_geofenceSleepTimeout.TabIndex = 5;
            this.param_geofenceSleepTimeout.Tag = "PARAM_GEOFENCE_NOT_MOVING_PERIOD";
            // 
            // param_geofenceThresholdNum
            // 
            this.param_geofenceThresholdNum.Description = "Geofence same-area count";
            this.param_geofenceThresholdNum.Name = "param_geofenceThresholdNum";
            this.param_geofenceThresholdNum.Size = new System.Drawing.Size(510, 30);
            this.param_geofenceThresholdNum.TabIndex = 6;
            this.param_geofenceThresholdNum.Tag = "PARAM_GEOFENCE_SAME_AREA_COUNTER";
            // 
            // param_hdop
            // 
            this.param_hdop.Description = "Geofence maximum HDOP";
            this.param_hdop.Name = "param_hdop";
            this.param_hdop.Size = new System.Drawing.Size(510, 30);
            this.param_hdop.TabIndex = 7;
            this.param_hdop.Tag = "PARAM_GEOFENCE_MAX_HDOP";
            // 
            // param_Satellites
            // 
            this.param_Satellites.Description = "Geofence minimum satellites";
            this.param_Satellites.Name = "param_Satellites";
            this.param_Satellites.Size = new System.Drawing.Size(510, 30);
            this.param_Satellites.TabIndex = 8;
            this.param_Satellites.Tag = "PARAM_GEOFENCE_MIN_SATELLITES";
            // 
            // param_logmode
            // 
            this.param_logmode.Description = "Debug log";
            this.param_logmode.ComboFilteredStrings = new string[] {"Off", "On"};
            this.param_logmode.ComboValues = new int[] {0, 1};
            this.param_logmode.Name = "param_logmode";
            this.param_logmode.Size = new System.Drawing.Size(510, 30);
            this.param_logmode.TabIndex = 9;
            this.param_logmode.Tag = "PARAM_UART_DEBUG_FLAGS";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.AutoScroll = true;
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.param_apn_url, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.param_apn_user, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.param_apn_psw, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.param_serverUri, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.param_serverPhone, 0, 4);
            this.tableLayoutPanel6.Controls.Add(this.param_antiRobbery, 0, 5);
            this.tableLayoutPanel6.Controls.Add(this.param_antirobberyPsw, 0, 6);
            this.tableLayoutPanel6.Controls.Add(this.param_customization, 0, 7);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(535, 5);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 8;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(525, 405);
            this.tableLayoutPanel6.TabIndex = 1;
            // 
            // param_apn_url
            // 
            this.param_apn_url.Description = "APN";
            this.param_apn_url.Name = "param_apn_url";
            this.param_apn_url.Size = new System.Drawing.Size(510, 30);
            this.param_apn_url.TabIndex = 0;
            this.param_apn_url.Tag = "PARAM_GPRS_APN";
            // 
            // param_apn_user
            // 
            this.param_apn_user.Description = "APN user";
            this.param_apn_user.Name = "param_apn_user";
            this.param_apn_user.Size = new System.Drawing.Size(510, 30);
            this.param_apn_user.TabIndex = 1;
            this.param_apn_user.Tag = "PARAM_GPRS_USER";
            // 
            // param_apn_psw
            // 
            this.param_apn_psw.Description = "APN password";
            this.param_apn_psw.Name = "param_apn_psw";
            this.param_apn_psw.Size = new System.Drawing.Size(510, 30);
            this.param_apn_psw.TabIndex = 2;
            this.param_apn_psw.Tag = "PARAM_GPRS_PASSWORD";
            // 
            // param_serverUri
            // 
            this.param_serverUri.Description = "Server URL";
            this.param_serverUri.Name = "param_serverUri";
            this.param_serverUri.Size = new System.Drawing.Size(510, 30);
            this.param_serverUri.TabIndex = 3;
            this.param_serverUri.Tag = "PARAM_SERVER_CLOUD_URL";
            // 
            // param_serverPhone
            // 
            this.param_serverPhone.Description = "Server phone number";
            this.param_serverPhone.Name = "param_serverPhone";
            this.param_serverPhone.Size = new System.Drawing.Size(510, 30);
            this.param_serverPhone.TabIndex = 4;
            this.param_serverPhone.Tag = "PARAM_COMNET_SERVER_TELEPHONE_NUMBER";
            // 
            // param_antiRobbery
            // 
            this.param_antiRobbery.Description = "Anti-robbery";
            this.param_antiRobbery.Name = "param_antiRobbery";
            this.param_antiRobbery.Size = new System.Drawing.Size(510, 30);
            this.param_antiRobbery.TabIndex = 5;
            this.param_antiRobbery.Tag = "PARAM_ANTIROBBERY_ENABLE";
            // 
            // param_antirobberyPsw
            // 
            this.param_antirobberyPsw.Description = "Anti-robbery password";
            this.param_antirobberyPsw.Name = "param_antirobberyPsw";
            this.param_antirobberyPsw.Size = new System.Drawing.Size(510, 30);
            this.param_antirobberyPsw.TabIndex = 6;
            this.param_antirobberyPsw.Tag = "PARAM_ANTIROBBERY_PASSWORD";
            // 
            // param_customization
            // 
            this.param_customization.Description = "Customization";
            this.param_customization.ComboStringsString = "Talribex|Belbedex";
            this.param_customization.Name = "param_customization";
            this.param_customization.Size = new System.Drawing.Size(510, 30);
            this.param_customization.TabIndex = 7;
            this.param_customization.Tag = "PARAM_CUSTOMIZATION_TYPE";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 320F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel7.Controls.Add(cap_inoutdistance, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.mtrack_inoutdistance, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.lbl_inoutdistance, 2, 0);
            this.tableLayoutPanel7.Controls.Add(cap_minFence, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.mtrack_minumumFenceSize, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.lbl_minFence, 2, 1);
            this.tableLayoutPanel7.Controls.Add(cap_showOuterArea, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.mTog_showOuterArea, 1, 2);
            this.tableLayoutPanel7.Controls.Add(this.butt_appSettingsSave, 0, 3);
            this.tableLayoutPanel7.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 4;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(680, 165);
            this.tableLayoutPanel7.TabIndex = 0;
            // 
            // cap_inoutdistance
            // 
            cap_inoutdistance.Name = "cap_inoutdistance";
            cap_inoutdistance.Size = new System.Drawing.Size(240, 23);
            cap_inoutdistance.Text = "Inner/outer fence distance (m)";
            // 
            // cap_minFence
            // 
            cap_minFence.Name = "cap_minFence";
            cap_minFence.Size = new System.Drawing.Size(240, 23);
            cap_minFence.Text = "Minimum fence side (m)";
            // 
            // cap_showOuterArea
            // 
            cap_showOuterArea.Name = "cap_showOuterArea";
            cap_showOuterArea.Size = new System.Drawing.Size(240, 23);
            cap_showOuterArea.Text = "Show outer area";
            // 
            // mtrack_inoutdistance
            // 
            this.mtrack_inoutdistance.BackColor = System.Drawing.Color.Transparent;
            this.mtrack_inoutdistance.Maximum = 1000;
            this.mtrack_inoutdistance.Minimum = 0;
            this.mtrack_inoutdistance.Name = "mtrack_inoutdistance";
            this.mtrack_inoutdistance.Size = new System.Drawing.Size(310, 25);
            this.mtrack_inoutdistance.TabIndex = 0;
            this.mtrack_inoutdistance.ValueChanged += new System.EventHandler(this.metroTrackBar1_ValueChanged);
            // 
            // lbl_inoutdistance
            // 
            this.lbl_inoutdistance.Name = "lbl_inoutdistance";
            this.lbl_inoutdistance.Size = new System.Drawing.Size(90, 23);
            this.lbl_inoutdistance.TabIndex = 1;
            this.lbl_inoutdistance.Text = "-";
            // 
            // mtrack_minumumFenceSize
            // 
            this.mtrack_minumumFenceSize.BackColor = System.Drawing.Color.Transparent;
            this.mtrack_minumumFenceSize.Maximum = 1000;
            this.mtrack_minumumFenceSize.Minimum = 0;
            this.mtrack_minumumFenceSize.Name = "mtrack_minumumFenceSize";
            this.mtrack_minumumFenceSize.Size = new System.Drawing.Size(310, 25);
            this.mtrack_minumumFenceSize.TabIndex = 2;
            this.mtrack_minumumFenceSize.ValueChanged += new System.EventHandler(this.metroTrackBar2_ValueChanged);
            // 
            // lbl_minFence
            // 
            this.lbl_minFence.Name = "lbl_minFence";
            this.lbl_minFence.Size = new System.Drawing.Size(90, 23);
            this.lbl_minFence.TabIndex = 3;
            this.lbl_minFence.Text = "-";
            // 
            // mTog_showOuterArea
            // 
            this.mTog_showOuterArea.UseSelectable = true;
            this.mTog_showOuterArea.Name = "mTog_showOuterArea";
            this.mTog_showOuterArea.Size = new System.Drawing.Size(80, 23);
            this.mTog_showOuterArea.TabIndex = 4;
            this.mTog_showOuterArea.CheckedChanged += new System.EventHandler(this.mTog_showOuterArea_CheckedChanged);
            this.mTog_showOuterArea.CheckStateChanged += new System.EventHandler(this.mTog_showOuterArea_CheckStateChanged);
            // 
            // butt_appSettingsSave
            // 
            this.butt_appSettingsSave.UseSelectable = true;
            this.butt_appSettingsSave.Name = "butt_appSettingsSave";
            this.butt_appSettingsSave.Size = new System.Drawing.Size(150, 30);
            this.butt_appSettingsSave.TabIndex = 5;
            this.butt_appSettingsSave.Text = "Save";
            this.butt_appSettingsSave.Click += new System.EventHandler(this.butt_appSettingsSave_Click);
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
            this.tableLayoutPanel8.Controls.Add(this.butt_autoLock, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.butt_unlock, 1, 0);
            this.tableLayoutPanel8.Controls.Add(cap_editIccid, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.metroToggle1, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.param_ICCIDLock, 0, 2);
            this.tableLayoutPanel8.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 3;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(520, 125);
            this.tableLayoutPanel8.TabIndex = 0;
            this.tableLayoutPanel8.SetColumnSpan(this.param_ICCIDLock, 2);
            // 
            // butt_autoLock
            // 
            this.butt_autoLock.UseSelectable = true;
            this.butt_autoLock.Name = "butt_autoLock";
            this.butt_autoLock.Size = new System.Drawing.Size(250, 30);
            this.butt_autoLock.TabIndex = 0;
            this.butt_autoLock.Text = "Lock to the current SIM";
            this.butt_autoLock.Click += new System.EventHandler(this.butt_autoLock_Click_1);
            // 
            // butt_unlock
            // 
            this.butt_unlock.UseSelectable = true;
            this.butt_unlock.Name = "butt_unlock";
            this.butt_unlock.Size = new System.Drawing.Size(250, 30);
            this.butt_unlock.TabIndex = 1;
            this.butt_unlock.Text = "Unlock SIM";
            this.butt_unlock.Click += new System.EventHandler(this.butt_unlock_Click_1);
            // 
            // cap_editIccid
            // 
            cap_editIccid.Name = "cap_editIccid";
            cap_editIccid.Size = new System.Drawing.Size(250, 23);
            cap_editIccid.Text = "Edit ICCID";
            // 
            // metroToggle1
            // 
            this.metroToggle1.UseSelectable = true;
            this.metroToggle1.Name = "metroToggle1";
            this.metroToggle1.Size = new System.Drawing.Size(80, 23);
            this.metroToggle1.TabIndex = 2;
            this.metroToggle1.CheckedChanged += new System.EventHandler(this.metroToggle1_CheckedChanged);
            // 
            // param_ICCIDLock
            // 
            this.param_ICCIDLock.Description = "ICCID";
            this.param_ICCIDLock.Name = "param_ICCIDLock";
            this.param_ICCIDLock.Size = new System.Drawing.Size(510, 30);
            this.param_ICCIDLock.TabIndex = 3;
            this.param_ICCIDLock.Tag = "PARAM_SIM_ICCID";
            this.param_ICCIDLock.Enabled = false;
            // 
            // geoCoordinatesControl
            // 
            this.geoCoordinatesControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.geoCoordinatesControl.Name = "geoCoordinatesControl";
            this.geoCoordinatesControl.TabIndex = 0;
            this.geoCoordinatesControl.Tag = "PARAM_GEOFENCE_AREAS";
            // 
            // mtb_matricola
            // 
            this.mtb_matricola.UseSelectable = true;
            this.mtb_matricola.Location = new System.Drawing.Point(10, 10);
            this.mtb_matricola.Name = "mtb_matricola";
            this.mtb_matricola.Size = new System.Drawing.Size(250, 30);
            this.mtb_matricola.TabIndex = 0;
            // 
            // mtb_serial
            // 
            this.mtb_serial.UseSelectable = true;
            this.mtb_serial.Location = new System.Drawing.Point(270, 10);
            this.mtb_serial.Name = "mtb_serial";
            this.mtb_serial.Size = new System.Drawing.Size(250, 30);
            this.mtb_serial.TabIndex = 1;
            // 
            // mbut_clearSerial
            // 
            this.mbut_clearSerial.UseSelectable = true;
            this.mbut_clearSerial.Location = new System.Drawing.Point(530, 10);
            this.mbut_clearSerial.Name = "mbut_clearSerial";
            this.mbut_clearSerial.Size = new System.Drawing.Size(250, 30);
            this.mbut_clearSerial.TabIndex = 2;
            this.mbut_clearSerial.Text = "Clear serial";
            // 
            // mcombo_test_station
            // 
            this.mcombo_test_station.UseSelectable = true;
            this.mcombo_test_station.Location = new System.Drawing.Point(790, 10);
            this.mcombo_test_station.Name = "mcombo_test_station";
            this.mcombo_test_station.Size = new System.Drawing.Size(250, 30);
            this.mcombo_test_station.TabIndex = 3;
            // 
            // mtb_test_firmware
            // 
            this.mtb_test_firmware.UseSelectable = true;
            this.mtb_test_firmware.Location = new System.Drawing.Point(10, 50);
            this.mtb_test_firmware.Name = "mtb_test_firmware";
            this.mtb_test_firmware.Size = new System.Drawing.Size(250, 30);
            this.mtb_test_firmware.TabIndex = 4;
            // 
            // mbutt_selectFirmware
            // 
            this.mbutt_selectFirmware.UseSelectable = true;
            this.mbutt_selectFirmware.Location = new System.Drawing.Point(270, 50);
            this.mbutt_selectFirmware.Name = "mbutt_selectFirmware";
            this.mbutt_selectFirmware.Size = new System.Drawing.Size(250, 30);
            this.mbutt_selectFirmware.TabIndex = 5;
            this.mbutt_selectFirmware.Text = "Select firmware";
            // 
            // mlbl_test_firmwareVersion
            // 
            this.mlbl_test_firmwareVersion.Location = new System.Drawing.Point(530, 50);
            this.mlbl_test_firmwareVersion.Name = "mlbl_test_firmwareVersion";
            this.mlbl_test_firmwareVersion.Size = new System.Drawing.Size(250, 30);
            this.mlbl_test_firmwareVersion.TabIndex = 6;
            this.mlbl_test_firmwareVersion.Text = "-";
            // 
            // mtb_test_numberToCall
            // 
            this.mtb_test_numberToCall.UseSelectable = true;
            this.mtb_test_numberToCall.Location = new System.Drawing.Point(790, 50);
            this.mtb_test_numberToCall.Name = "mtb_test_numberToCall";
            this.mtb_test_numberToCall.Size = new System.Drawing.Size(250, 30);
            this.mtb_test_numberToCall.TabIndex = 7;
            // 
            // tb_imei
            // 
            this.tb_imei.UseSelectable = true;
            this.tb_imei.Location = new System.Drawing.Point(10, 90);
            this.tb_imei.Name = "tb_imei";
            this.tb_imei.Size = new System.Drawing.Size(250, 30);
            this.tb_imei.TabIndex = 8;
            // 
            // mbut_test_OK
            // 
            this.mbut_test_OK.UseSelectable = true;
            this.mbut_test_OK.Location = new System.Drawing.Point(270, 90);
            this.mbut_test_OK.Name = "mbut_test_OK";
            this.mbut_test_OK.Size = new System.Drawing.Size(250, 30);
            this.mbut_test_OK.TabIndex = 9;
            this.mbut_test_OK.Text = "OK";
            // 
            // mbut_test_resetDevice
            // 
            this.mbut_test_resetDevice.UseSelectable = true;
            this.mbut_test_resetDevice.Location = new System.Drawing.Point(530, 90);
            this.mbut_test_resetDevice.Name = "mbut_test_resetDevice";
            this.mbut_test_resetDevice.Size = new System.Drawing.Size(250, 30);
            this.mbut_test_resetDevice.TabIndex = 10;
            this.mbut_test_resetDevice.Text = "Reset device";
            // 
            // mbutt_test_restart
            // 
            this.mbutt_test_restart.UseSelectable = true;
            this.mbutt_test_restart.Location = new System.Drawing.Point(790, 90);
            this.mbutt_test_restart.Name = "mbutt_test_restart";
            this.mbutt_test_restart.Size = new System.Drawing.Size(250, 30);
            this.mbutt_test_restart.TabIndex = 11;
            this.mbutt_test_restart.Text = "Restart";
            // 
            // mbut_debug_forceNext
            // 
            this.mbut_debug_forceNext.UseSelectable = true;
            this.mbut_debug_forceNext.Location = new System.Drawing.Point(10, 130);
            this.mbut_debug_forceNext.Name = "mbut_debug_forceNext";
            this.mbut_debug_forceNext.Size = new System.Drawing.Size(250, 30);
            this.mbut_debug_forceNext.TabIndex = 12;
            this.mbut_debug_forceNext.Text = "Force next";
            // 
            // mbut_redoTest
            // 
            this.mbut_redoTest.UseSelectable = true;
            this.mbut_redoTest.Location = new System.Drawing.Point(270, 130);
            this.mbut_redoTest.Name = "mbut_redoTest";
            this.mbut_redoTest.Size = new System.Drawing.Size(250, 30);
            this.mbut_redoTest.TabIndex = 13;
            this.mbut_redoTest.Text = "Redo test";
            // 
            // metroButton1
            // 
            this.metroButton1.UseSelectable = true;
            this.metroButton1.Location = new System.Drawing.Point(530, 130);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(250, 30);
            this.metroButton1.TabIndex = 14;
            this.metroButton1.Text = "Test";
            // 
            // mlb_log
            // 
            this.mlb_log.Location = new System.Drawing.Point(790, 130);
            this.mlb_log.Name = "mlb_log";
            this.mlb_log.Size = new System.Drawing.Size(250, 30);
            this.mlb_log.TabIndex = 15;
            this.mlb_log.Text = "-";
            // 
            // led_serial
            // 
            this.led_serial.Label = "Serial";
            this.led_serial.Location = new System.Drawing.Point(10, 170);
            this.led_serial.Name = "led_serial";
            this.led_serial.Size = new System.Drawing.Size(250, 30);
            this.led_serial.TabIndex = 16;
            // 
            // led_call
            // 
            this.led_call.Label = "Call";
            this.led_call.Location = new System.Drawing.Point(270, 170);
            this.led_call.Name = "led_call";
            this.led_call.Size = new System.Drawing.Size(250, 30);
            this.led_call.TabIndex = 17;
            // 
            // led_mems
            // 
            this.led_mems.Label = "MEMS";
            this.led_mems.Location = new System.Drawing.Point(530, 170);
            this.led_mems.Name = "led_mems";
            this.led_mems.Size = new System.Drawing.Size(250, 30);
            this.led_mems.TabIndex = 18;
            // 
            // led_gps
            // 
            this.led_gps.Label = "GPS";
            this.led_gps.Location = new System.Drawing.Point(790, 170);
            this.led_gps.Name = "led_gps";
            this.led_gps.Size = new System.Drawing.Size(250, 30);
            this.led_gps.TabIndex = 19;
            // 
            // led_firmware
            // 
            this.led_firmware.Label = "Firmware";
            this.led_firmware.Location = new System.Drawing.Point(10, 210);
            this.led_firmware.Name = "led_firmware";
            this.led_firmware.Size = new System.Drawing.Size(250, 30);
            this.led_firmware.TabIndex = 20;
            // 
            // led_DONE
            // 
            this.led_DONE.Label = "Done";
            this.led_DONE.Location = new System.Drawing.Point(270, 210);
            this.led_DONE.Name = "led_DONE";
            this.led_DONE.Size = new System.Drawing.Size(250, 30);
            this.led_DONE.TabIndex = 21;
            // 
            // mtb_serialAccettazione
            // 
            this.mtb_serialAccettazione.UseSelectable = true;
            this.mtb_serialAccettazione.Location = new System.Drawing.Point(10, 10);
            this.mtb_serialAccettazione.Name = "mtb_serialAccettazione";
            this.mtb_serialAccettazione.Size = new System.Drawing.Size(250, 30);
            this.mtb_serialAccettazione.TabIndex = 0;
            // 
            // mtb_customizationAccettazione
            // 
            this.mtb_customizationAccettazione.UseSelectable = true;
            this.mtb_customizationAccettazione.Location = new System.Drawing.Point(270, 10);
            this.mtb_customizationAccettazione.Name = "mtb_customizationAccettazione";
            this.mtb_customizationAccettazione.Size = new System.Drawing.Size(250, 30);
            this.mtb_customizationAccettazione.TabIndex = 1;
            // 
            // combo_accetCustomReference
            // 
            this.combo_accetCustomReference.UseSelectable = true;
            this.combo_accetCustomReference.Location = new System.Drawing.Point(530, 10);
            this.combo_accetCustomReference.Name = "combo_accetCustomReference";
            this.combo_accetCustomReference.Size = new System.Drawing.Size(250, 30);
            this.combo_accetCustomReference.TabIndex = 2;
            // 
            // lbl_firmwareAccettazione
            // 
            this.lbl_firmwareAccettazione.UseSelectable = true;
            this.lbl_firmwareAccettazione.Location = new System.Drawing.Point(790, 10);
            this.lbl_firmwareAccettazione.Name = "lbl_firmwareAccettazione";
            this.lbl_firmwareAccettazione.Size = new System.Drawing.Size(250, 30);
            this.lbl_firmwareAccettazione.TabIndex = 3;
            // 
            // mbut_accetGPS
            // 
            this.mbut_accetGPS.UseSelectable = true;
            this.mbut_accetGPS.Location = new System.Drawing.Point(10, 50);
            this.mbut_accetGPS.Name = "mbut_accetGPS";
            this.mbut_accetGPS.Size = new System.Drawing.Size(250, 30);
            this.mbut_accetGPS.TabIndex = 4;
            this.mbut_accetGPS.Text = "GPS";
            // 
            // mbut_accetMEMS
            // 
            this.mbut_accetMEMS.UseSelectable = true;
            this.mbut_accetMEMS.Location = new System.Drawing.Point(270, 50);
            this.mbut_accetMEMS.Name = "mbut_accetMEMS";
            this.mbut_accetMEMS.Size = new System.Drawing.Size(250, 30);
            this.mbut_accetMEMS.TabIndex = 5;
            this.mbut_accetMEMS.Text = "MEMS";
            // 
            // mbut_resetAccettazione
            // 
            this.mbut_resetAccettazione.UseSelectable = true;
            this.mbut_resetAccettazione.Location = new System.Drawing.Point(530, 50);
            this.mbut_resetAccettazione.Name = "mbut_resetAccettazione";
            this.mbut_resetAccettazione.Size = new System.Drawing.Size(250, 30);
            this.mbut_resetAccettazione.TabIndex = 6;
            this.mbut_resetAccettazione.Text = "Reset";
            // 
            // mtab_status
            // 
            this.mtab_status.Controls.Add(cap_fwVersion);
            this.mtab_status.Controls.Add(this.lbl_fwVersion);
            this.mtab_status.Controls.Add(cap_fwDate);
            this.mtab_status.Controls.Add(this.lbl_fwDate);
            this.mtab_status.Controls.Add(cap_serialnumber);
            this.mtab_status.Controls.Add(this.lbl_serialnumber);
            this.mtab_status.Controls.Add(this.mlbl_productionDate);
            this.mtab_status.Controls.Add(this.lbl_productionDate);
            this.mtab_status.Controls.Add(cap_IMEI);
            this.mtab_status.Controls.Add(this.lbl_IMEI);
            this.mtab_status.Controls.Add(cap_ModuleInfo);
            this.mtab_status.Controls.Add(this.lbl_ModuleInfo);
            this.mtab_status.Controls.Add(cap_batteryVoltage);
            this.mtab_status.Controls.Add(this.lbl_batteryVoltage);
            this.mtab_status.Controls.Add(cap_gsm);
            this.mtab_status.Controls.Add(this.progr_gsm);
            this.mtab_status.Controls.Add(this.lbl_GSMState);
            this.mtab_status.Controls.Add(this.mlbl_balLev);
            this.mtab_status.Controls.Add(this.progress_balLev);
            this.mtab_status.Controls.Add(cap_cfgFootprint);
            this.mtab_status.Controls.Add(this.lbl_cfgFootprint);
            this.mtab_status.Controls.Add(cap_cfgTimestamp);
            this.mtab_status.Controls.Add(this.lbl_cfgTimestamp);
            this.mtab_status.Controls.Add(cap_GPSLevel);
            this.mtab_status.Controls.Add(this.bank_GPSLevel);
            this.mtab_status.Controls.Add(cap_GPSlatitude);
            this.mtab_status.Controls.Add(this.lbl_GPSlatitude);
            this.mtab_status.Controls.Add(cap_GPSlongitude);
            this.mtab_status.Controls.Add(this.lbl_GPSlongitude);
            this.mtab_status.Controls.Add(cap_GPSDate);
            this.mtab_status.Controls.Add(this.lbl_GPSDate);
            this.mtab_status.Controls.Add(cap_GPStime);
            this.mtab_status.Controls.Add(this.lbl_GPStime);
            this.mtab_status.Controls.Add(cap_UTCdate);
            this.mtab_status.Controls.Add(this.lbl_UTCdate);
            this.mtab_status.Controls.Add(cap_UTCtime);
            this.mtab_status.Controls.Add(this.lbl_UTCtime);
            this.mtab_status.Controls.Add(cap_GPSSpeed);
            this.mtab_status.Controls.Add(this.lbl_GPSSpeed);
            this.mtab_status.Controls.Add(cap_GPSDirection);
            this.mtab_status.Controls.Add(this.lbl_GPSDirection);
            this.mtab_status.Controls.Add(cap_mapAddress);
            this.mtab_status.Controls.Add(this.lbl_mapAddress);
            this.mtab_status.Controls.Add(this.mBut_map);
            this.mtab_status.Controls.Add(this.mBut_addressRefresh);
            this.mtab_status.Name = "mtab_status";
            this.mtab_status.Text = "Status";
            // 
            // mTab_alarmsDest
            // 
            this.mTab_alarmsDest.Controls.Add(this.lbl_instructions);
            this.mTab_alarmsDest.Controls.Add(this.param_genericCall_internationalCode);
            this.mTab_alarmsDest.Controls.Add(this.referencePanel);
            this.mTab_alarmsDest.Controls.Add(this.table_alarmDestLabels);
            this.mTab_alarmsDest.Name = "mTab_alarmsDest";
            this.mTab_alarmsDest.Text = "Phone book";
            // 
            // mTab_settings
            // 
            this.mTab_settings.Controls.Add(this.tableLayoutPanel1);
            this.mTab_settings.Controls.Add(this.tableLayoutPanel2);
            this.mTab_settings.Name = "mTab_settings";
            this.mTab_settings.Text = "Alarms";
            // 
            // mTab_callSettings
            // 
            this.mTab_callSettings.Controls.Add(this.tableLayoutPanel3);
            this.mTab_callSettings.Controls.Add(this.tableLayoutPanel4);
            this.mTab_callSettings.Name = "mTab_callSettings";
            this.mTab_callSettings.Text = "Device and calls";
            // 
            // mTab_geofence
            // 
            this.mTab_geofence.Controls.Add(this.geoCoordinatesControl);
            this.mTab_geofence.Name = "mTab_geofence";
            this.mTab_geofence.Text = "Geofence";
            // 
            // mTab_superpippo
            // 
            this.mTab_superpippo.Controls.Add(this.tableLayoutPanel5);
            this.mTab_superpippo.Controls.Add(this.tableLayoutPanel6);
            this.mTab_superpippo.Name = "mTab_superpippo";
            this.mTab_superpippo.Text = "Advanced";
            // 
            // mTab_appSettings
            // 
            this.mTab_appSettings.Controls.Add(this.tableLayoutPanel7);
            this.mTab_appSettings.Name = "mTab_appSettings";
            this.mTab_appSettings.Text = "Application settings";
            this.mTab_appSettings.Enter += new System.EventHandler(this.mTab_appSettings_Enter);
            // 
            // mTab_appService
            // 
            this.mTab_appService.Controls.Add(this.tableLayoutPanel8);
            this.mTab_appService.Name = "mTab_appService";
            this.mTab_appService.Text = "Service";
            // 
            // mTab_collaudo
            // 
            this.mTab_collaudo.Controls.Add(this.mtb_matricola);
            this.mTab_collaudo.Controls.Add(this.mtb_serial);
            this.mTab_collaudo.Controls.Add(this.mbut_clearSerial);
            this.mTab_collaudo.Controls.Add(this.mcombo_test_station);
            this.mTab_collaudo.Controls.Add(this.mtb_test_firmware);
            this.mTab_collaudo.Controls.Add(this.mbutt_selectFirmware);
            this.mTab_collaudo.Controls.Add(this.mlbl_test_firmwareVersion);
            this.mTab_collaudo.Controls.Add(this.mtb_test_numberToCall);
            this.mTab_collaudo.Controls.Add(this.tb_imei);
            this.mTab_collaudo.Controls.Add(this.mbut_test_OK);
            this.mTab_collaudo.Controls.Add(this.mbut_test_resetDevice);
            this.mTab_collaudo.Controls.Add(this.mbutt_test_restart);
            this.mTab_collaudo.Controls.Add(this.mbut_debug_forceNext);
            this.mTab_collaudo.Controls.Add(this.mbut_redoTest);
            this.mTab_collaudo.Controls.Add(this.metroButton1);
            this.mTab_collaudo.Controls.Add(this.mlb_log);
            this.mTab_collaudo.Controls.Add(this.led_serial);
            this.mTab_collaudo.Controls.Add(this.led_call);
            this.mTab_collaudo.Controls.Add(this.led_mems);
            this.mTab_collaudo.Controls.Add(this.led_gps);
            this.mTab_collaudo.Controls.Add(this.led_firmware);
            this.mTab_collaudo.Controls.Add(this.led_DONE);
            this.mTab_collaudo.Name = "mTab_collaudo";
            this.mTab_collaudo.Text = "Production test";
            // 
            // mTab_accettazione
            // 
            this.mTab_accettazione.Controls.Add(this.mtb_serialAccettazione);
            this.mTab_accettazione.Controls.Add(this.mtb_customizationAccettazione);
            this.mTab_accettazione.Controls.Add(this.combo_accetCustomReference);
            this.mTab_accettazione.Controls.Add(this.lbl_firmwareAccettazione);
            this.mTab_accettazione.Controls.Add(this.mbut_accetGPS);
            this.mTab_accettazione.Controls.Add(this.mbut_accetMEMS);
            this.mTab_accettazione.Controls.Add(this.mbut_resetAccettazione);
            this.mTab_accettazione.Name = "mTab_accettazione";
            this.mTab_accettazione.Text = "Acceptance";
            // 
            // footerBar1
            // 
            this.footerBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.footerBar1.Location = new System.Drawing.Point(5, 566);
            this.footerBar1.Name = "footerBar1";
            this.footerBar1.Size = new System.Drawing.Size(1076, 30);
            this.footerBar1.TabIndex = 1;
            this.footerBar1.ConnectRequestEvent += new System.EventHandler(this.footerBar1_ConnectRequestEvent);
            this.footerBar1.DisconnectRequestEvent += new System.EventHandler(this.footerBar1_DisconnectRequestEvent);
            this.footerBar1.Load += new System.EventHandler(this.footerBar1_Load_1);
            // 
            // banner_usbPlug
            // 
            this.banner_usbPlug.Location = new System.Drawing.Point(243, 200);
            this.banner_usbPlug.Name = "banner_usbPlug";
            this.banner_usbPlug.Size = new System.Drawing.Size(600, 250);
            this.banner_usbPlug.TabIndex = 2;
            // 
            // lbl_testmode
            // 
            this.lbl_testmode.Location = new System.Drawing.Point(300, 20);
            this.lbl_testmode.Name = "lbl_testmode";
            this.lbl_testmode.Size = new System.Drawing.Size(200, 23);
            this.lbl_testmode.TabIndex = 3;
            this.lbl_testmode.Text = "TEST MODE";
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1086, 600);
            this.Controls.Add(this.mainMenu);
            this.Controls.Add(this.pict_logo);
            this.Controls.Add(this.butt_commit);
            this.Controls.Add(this.mTabBlock);
            this.Controls.Add(this.footerBar1);
            this.Controls.Add(this.banner_usbPlug);
            this.Controls.Add(this.lbl_testmode);
            this.MainMenuStrip = this.mainMenu;
            this.Name = "MainForm";
            this.Text = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.mTabBlock.ResumeLayout(false);
            this.mtab_status.ResumeLayout(false);
            this.mtab_status.PerformLayout();
            this.mTab_alarmsDest.ResumeLayout(false);
            this.mTab_alarmsDest.PerformLayout();
            this.mTab_settings.ResumeLayout(false);
            this.mTab_settings.PerformLayout();
            this.mTab_callSettings.ResumeLayout(false);
            this.mTab_callSettings.PerformLayout();
            this.mTab_geofence.ResumeLayout(false);
            this.mTab_geofence.PerformLayout();
            this.mTab_superpippo.ResumeLayout(false);
            this.mTab_superpippo.PerformLayout();
            this.mTab_appSettings.ResumeLayout(false);
            this.mTab_appSettings.PerformLayout();
            this.mTab_appService.ResumeLayout(false);
            this.mTab_appService.PerformLayout();
            this.mTab_collaudo.ResumeLayout(false);
            this.mTab_collaudo.PerformLayout();
            this.mTab_accettazione.ResumeLayout(false);
            this.mTab_accettazione.PerformLayout();
            this.table_alarmDestLabels.ResumeLayout(false);
            this.table_alarmDestLabels.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pict_logo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
