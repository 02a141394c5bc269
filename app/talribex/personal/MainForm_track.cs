using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using LBSoft.IndustrialCtrls.Leds;
using MetroFramework;
using MetroFramework.Controls;
using talribex.T_FTools.dev;
using talribex.personal.Controls;
#pragma warning disable 1591

namespace talribex.personal
{
    public sealed partial class MainForm : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Per-session flags; each records whether the matching disclaimer has already been
        /// handled.
        /// </summary>
        private bool fallDisclaimer;
        private bool geofenceDisclaimer;
        private bool creditDisclaimer;
        /// <summary>
        /// Shared static executor that marshals calls onto the UI thread; it must be set before
        /// Track or updateCoordinatesList run, or those calls fail on a null reference.
        /// </summary>
        private static ControlExtensions_nonStatic CrossThreadExecuter;
        /// <summary>
        /// Device firmware version thresholds, as opposed to application versions.
        /// </summary>
        private const int OBSOLETE_OOPS_VERSION = 1128;
        private const int REQUIRED_OOPS_VERSION = 1150;
        private const MetroColorStyle PROGRESS_STYLE_GOOD = MetroColorStyle.Green;
        private const MetroColorStyle PROGRESS_STYLE_NOT_SO_GOOD = MetroColorStyle.Yellow;
        private const string LABEL_EMPTY_STRING = "-";
        private const string INVALID = "INVALID";
        /// <summary>
        /// Static, so the value is shared by every MainForm instance.
        /// </summary>
        private static bool Superpippo;
        private readonly bool _canGetPrerelease;
        private readonly bool _forceUpdate;
        private readonly talribex.personal.hardware.DeviceMemory _myMemory;
        private talribex.personal.hardware.DeviceInterface _device;
        private Talribex.Update.Updater _firmwareDownloader;
        private bool _firmwareUpdating;
        private talribex.dfu.DFUFirmwareUpdate _fwUpdater;
        private bool _hasbennupdated;
        private string _lastFirmwareDownloadedFile;
        private Dictionary<int, talribex.T_controls.MetroTextBoxWithRules> _phonebookDictionaryButTb;
        private Dictionary<int, PhoneContactParameters> _phonebookDictionaryTbContact;
        private List<PhoneIcon> _phonebookDictionaryIcons;
        private Talribex.Update.Updater _updater;
        private bool alreadyGotGPSAddress;
        private bool filter_lbl_fwDate;
        private Enum_state GUI_actualStatus;
        private static talribex.personal.helper.Helper helper;
        private static Wizard wizard;
        private readonly OopsSpinner theSpinner;
        private readonly PasswordControl thePwdControl;
        private bool UserIsSuperpippo;
        private IContainer components;
        private MetroProgressPlus progress_balLev;
        private MetroLabel lbl_batteryVoltage;
        private MetroProgressPlus bank_GPSLevel;
        private MetroLabel lbl_GPSDate;
        private MetroLabel lbl_GPStime;
        private MetroLabel lbl_GPSDirection;
        private MetroLabel lbl_GPSSpeed;
        private MetroLabel lbl_GPSlatitude;
        private MetroLabel lbl_GPSlongitude;
        private MetroLabel lbl_UTCtime;
        private MetroLabel lbl_UTCdate;
        private MetroLabel lbl_fwVersion;
        private MetroLabel lbl_fwDate;
        private MetroProgressPlus progr_gsm;
        private MetroLabel lbl_GSMState;
        private MetroLabel lbl_IMEI;
        private PhoneTextControl tb_number_1;
        private PhoneTextControl tb_number_6;
        private PhoneTextControl tb_number_5;
        private PhoneTextControl tb_number_4;
        private PhoneTextControl tb_number_3;
        private PhoneTextControl tb_number_2;
        private PhoneTextControl tb_number_12;
        private PhoneTextControl tb_number_11;
        private PhoneTextControl tb_number_10;
        private PhoneTextControl tb_number_9;
        private PhoneTextControl tb_number_8;
        private PhoneTextControl tb_number_7;
        private MenuStrip mainMenu;
        private MetroTabControl mTabBlock;
        private MetroTabPage mtab_status;
        private MetroTabPage mTab_alarmsDest;
        private MetroTabPage mTab_settings;
        private MetroTabPage mTab_callSettings;
        private TrackControlHide param_alarm_timeBetweenCalls;
        private TrackControlHide param_alarm_converTimeout;
        private TrackControlHide param_alarm_callRepeat;
        private TrackControlHide param_alarm_recallTimeout;
        private TrackControlHide param_alarm_actDelay;
        private TrackControlHide param_smsTimes;
        private ToggleControl param_genericCall_autoAnswerEnable;
        private TrackControlHide param_genericCall_conversTimeout;
        private TrackControlHide param_genericCall_ringBeforeAnswer;
        private FooterBar footerBar1;
        private MetroTabPage mTab_superpippo;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem quitToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem reloadConfigurationToolStripMenuItem;
        private ToolStripMenuItem testToolStripMenuItem;
        private ToolStripMenuItem button1ToolStripMenuItem;
        private ToolStripMenuItem fallDetectionToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem updateApplicationToolStripMenuItem;
        private ComboControl param_answerOnAlarm;
        private MetroButton butt_commit;
        private MetroButton mbut_clear_1;
        private MetroButton mbut_clear_12;
        private MetroButton mbut_clear_11;
        private MetroButton mbut_clear_10;
        private MetroButton mbut_clear_9;
        private MetroButton mbut_clear_8;
        private MetroButton mbut_clear_7;
        private MetroButton mbut_clear_6;
        private MetroButton mbut_clear_5;
        private MetroButton mbut_clear_4;
        private MetroButton mbut_clear_3;
        private MetroButton mbut_clear_2;
        private ToolStripMenuItem setDefaultDataToolStripMenuItem;
        private ToolStripMenuItem loadConfigurationToolStripMenuItem;
        private ToolStripMenuItem saveConfigurationToolStripMenuItem;
        private ToggleControl param_RoomMonitor;
        private PictureBox pict_logo;
        private BannerUsbPlug banner_usbPlug;
        private MetroButton mBut_map;
        private MetroLabel lbl_mapAddress;
        private MetroButton mBut_addressRefresh;
        private ToolStripMenuItem testQRCodeToolStripMenuItem;
        private ToolStripMenuItem deviceUpdateToolStripMenuItem;
        private TrackControlHide param_gps_acquisitionTimeout;
        private TrackControlHide param_gps_searchPeriod;
        private TrackControlHide param_gps_postUpdatePeriod;
        private TrackControlHide param_gps_OnTime;
        private TrackControlHide param_lowcredit;
        private ToolStripMenuItem debugToolStripMenuItem;
        private ToolStripMenuItem useOfflineToolStripMenuItem1;
        private ToolStripMenuItem lockRefreshTimerToolStripMenuItem;
        private PhoneContactParameters pb_alarm_12;
        private PhoneContactParameters pb_alarm_11;
        private PhoneContactParameters pb_alarm_10;
        private PhoneContactParameters pb_alarm_9;
        private PhoneContactParameters pb_alarm_8;
        private PhoneContactParameters pb_alarm_7;
        private PhoneContactParameters pb_alarm_6;
        private PhoneContactParameters pb_alarm_5;
        private PhoneContactParameters pb_alarm_4;
        private PhoneContactParameters pb_alarm_3;
        private PhoneContactParameters pb_alarm_2;
        private PhoneContactParameters pb_alarm_1;
        private MetroButton mbut_test_resetDevice;
        private MetroTabPage mTab_collaudo;
        private ComboFilteredControl param_logmode;
        private MetroLabel mlb_log;
        private MetroLabel lbl_serialnumber;
        private MetroTextBox mtb_serial;
        private MetroButton mbut_clearSerial;
        private MetroLabel lbl_productionDate;
        private MetroLabel lbl_testmode;
        private MetroButton mbut_debug_forceNext;
        private MetroComboBox mcombo_test_station;
        private MetroTextBox mtb_test_firmware;
        private MetroTextBox mtb_test_numberToCall;
        private MetroButton mbutt_selectFirmware;
        private MetroButton mbut_test_OK;
        private LBLed led_DONE;
        private LBLed led_serial;
        private LBLed led_call;
        private LBLed led_mems;
        private LBLed led_gps;
        private LBLed led_firmware;
        private MetroButton mbutt_test_restart;
        private MetroLabel mlbl_test_firmwareVersion;
        private MetroTextBox mtb_matricola;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem softwareGuideToolStripMenuItem;
        private ToolStripMenuItem helpyOopsGuideToolStripMenuItem;
        private MetroTabPage mTab_geofence;
        private ToolStripMenuItem useOfflineToolStripMenuItem;
        private TrackControlHide param_alarm_minCalls;
        private ComboControl param_geofeceCross;
        private TrackControlHide param_genericCall_activationdelay;
        private ToolStripMenuItem manualUpdateToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem languageToolStripMenuItem;
        private ToolStripMenuItem lang_englishToolStripMenuItem;
        private ToolStripMenuItem lang_italianToolStripMenuItem;
        private MetroTabPage mTab_appSettings;
        private MetroTrackBar mtrack_minumumFenceSize;
        private MetroTrackBar mtrack_inoutdistance;
        private MetroLabel lbl_minFence;
        private MetroLabel lbl_inoutdistance;
        private MetroButton butt_appSettingsSave;
        private MetroToggle mTog_showOuterArea;
        private MetroButton mbut_redoTest;
        private TrackControlHide param_geofenceSleepTimeout;
        private TrackControlHide param_geofenceIntervals;
        private ToolStripMenuItem lang_dutchToolStripMenuItem;
        private PhoneRegionControl param_genericCall_internationalCode;
        private PhoneIcon phoneIcon_1;
        private PhoneIcon phoneIcon_4;
        private PhoneIcon phoneIcon_3;
        private PhoneIcon phoneIcon_2;
        private PhoneIcon phoneIcon_12;
        private PhoneIcon phoneIcon_11;
        private PhoneIcon phoneIcon_10;
        private PhoneIcon phoneIcon_9;
        private PhoneIcon phoneIcon_8;
        private PhoneIcon phoneIcon_7;
        private PhoneIcon phoneIcon_6;
        private PhoneIcon phoneIcon_5;
        private ToolStripMenuItem configurationWizardToolStripMenuItem;
        private ToolStripMenuItem lang_portugueseToolStripMenuItem;
        private TrackControlHide param_timeSafeBeforeAlarm;
        private MetroTabPage mTab_appService;
        private MetroButton butt_unlock;
        private MetroButton butt_autoLock;
        private TextControl param_ICCIDLock;
        private MetroToggle metroToggle1;
        private ToggleControl param_antiRobbery;
        private Panel referencePanel;
        internal ComboControl param_customization;
        private MetroTabPage mTab_accettazione;
        private MetroTextBox mtb_customizationAccettazione;
        private MetroTextBox mtb_serialAccettazione;
        private MetroButton mbut_accetGPS;
        private MetroButton mbut_accetMEMS;
        private MetroButton mbut_resetAccettazione;
        private MetroComboBox combo_accetCustomReference;
        private MetroTextBox lbl_firmwareAccettazione;
        private TableLayoutPanel table_alarmDestLabels;
        private TextControl param_deviceID;
        private TextControl param_password;
        private TrackControlHide p;
        private TrackControlHide param_ringervolume;
        private TrackControlHide param_speakervolume;
        private AutotestControl param_autotestPeriod;
        private DateTimeControl param_autotestTime;
        private TextControl param_apn_psw;
        private TextControl param_apn_url;
        private TextControl param_apn_user;
        private ToggleControl param_daylight;
        private TimeZonesControl param_timezone;
        private ToolStripMenuItem optionalFunctionsToolStripMenuItem;
        private TextControl param_serverUri;
        private MetroLabel lbl_cfgFootprint;
        private MetroLabel lbl_cfgTimestamp;
        private TextControl param_serverPhone;
        private MetroTextBox tb_imei;
        private ToolStripMenuItem motionToolStripMenuItem;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel5;
        private TableLayoutPanel tableLayoutPanel6;
        private TableLayoutPanel tableLayoutPanel7;
        private MetroButton metroButton1;
        private TrackControlHide param_motionTime;
        private TrackControlHide param_motionInhibition;
        private GeofenceControl geoCoordinatesControl;
        private ComboControl param_motionAlgotithm;
        private TextControl param_antirobberyPsw;
        private TrackControlHide param_hdop;
        private ToggleControl param_vocalMessageEnable;
        private TrackControlHide param_Satellites;
        private TrackControlHide param_geofenceThresholdNum;
        private MetroLabel mlbl_balLev;
        private MetroLabel mlbl_productionDate;
        private FlagsControl param_gps_enabled;
        private MetroLabel lbl_ModuleInfo;
        private TableLayoutPanel tableLayoutPanel8;
        private MetroLabel lbl_instructions;
        private ToolStripMenuItem lang_germanToolStripMenuItem;
        private MetroLabel subtitle_optional_functions;
        private MetroLabel subtitle_motionControl;

        /// <summary>
        /// Raised when the application has to restart; subscribers handle the restart itself.
        /// </summary>
        public event EventHandler RestartApplicationEvent;

#if TRACK // the tracking code of another product: nothing calls it, and its types are not here
        /// <summary>
        ///     Enable / Disable the Track tab
        /// </summary>
        /// <param name="status">True/false [the control is enabled] </param>
        public void TrackEnable(Boolean status)
        {
            // Enabling the tab alone does not show the edit button; the button is only ever hidden
            // here, never shown.
            mTab_geofence.Enabled = status; // enable or disable the tab
            // The exception box is hidden on every call, whether the tab is being enabled or
            // disabled.
            txb_track_exception.Visible = false; // ALWAY HIDE EXCEPTION CONTROL

            // tab enabled but no geofence received
            if (status)
            {
                // An empty line set means no geofence has been received yet, so editing is not
                // offered until coordinates arrive.
                if (geoCoordinatesControl.CurrentLines.Length == 0)
                {
                    butt_geofence_edit.Visible = false; // hide button, maybe no permission
                }
            }
        }

        /// <summary>
        ///     Update the geofence controls from the device tracking area
        /// </summary>
        private void updateCoordinatesList()
        {
            // Called from worker threads as well, so the body is re-posted through
            // CrossThreadExecuter; the re-entry finds InvokeRequired false and takes the else
            // branch.
            if (CrossThreadExecuter.InvokeRequired)
            {
                /* define a function to execute as lambda */
                Action<Thread> act = (t) =>
                {
                    // Recursion depth is one: on the target thread InvokeRequired is false, so the
                    // call does not loop.
                    updateCoordinatesList();
                };

                /* ask to execute the code inside another thread */
                CrossThreadExecuter.Invoke(act, delegate (Exception ex)
                {
                    // Rethrowing with "throw ex" resets the stack trace to this handler, so the
                    // trace points here rather than at the original failure site.
                    throw ex;
                });
            }
            else
            {
                // The form is disabled while the controls are rewritten so the user cannot edit
                // half-updated geofence values; if any line below throws, the form stays disabled
                // because there is no finally.
                this.Enabled = false;
                // Lines are assigned before the mode is set, so TrackingSetMode sees the device's
                // current polygon.
                geoCoordinatesControl.CurrentLines = _device.TrackingArea.Lines;
                switch (_device.TrackingArea.geoFenceType){
                    case GeoFenceTypes.off:
                        TrackingSetMode(geoStates.off);
                        break;
                    case GeoFenceTypes.enter:
                        TrackingSetMode(geoStates.enter);
                        break;
                    case GeoFenceTypes.exit:
                        TrackingSetMode(geoStates.exit);
                        break;
                    case GeoFenceTypes.allow:
                        TrackingSetMode(geoStates.allow);
                        break;
                    // Any geofence type not listed falls back to off, so an unknown value coming
                    // from the device never leaves a stale mode showing.
                    default:
                        TrackingSetMode(geoStates.off);
                        break;                                       
                }

                switch (_device.TrackingArea.objectType){
                    case GeoObjectTypes.bike:
                        // Selection is by localized display string, so these keys must match the
                        // strings used to fill param_geofence_object, or the selection will not
                        // match any item.
                        param_geofence_object.SelectedItem = LanguageTool.getLangString("FF02_BIKE");
                        break;
                    case GeoObjectTypes.car:
                        param_geofence_object.SelectedItem = LanguageTool.getLangString("FF02_CAR");
                        break;
                    case GeoObjectTypes.custom:
                        param_geofence_object.SelectedItem = LanguageTool.getLangString("FF02_CUSTOM");
                        break;
                    case GeoObjectTypes.pedestrian:
                        param_geofence_object.SelectedItem = LanguageTool.getLangString("FF02_PEDESTRIAN");
                        break;
                    case GeoObjectTypes.truck:
                        param_geofence_object.SelectedItem = LanguageTool.getLangString("FF02_TRUCK");
                        break;
                    // An unknown object type shows as car, the same as GeoObjectTypes.car, so
                    // reading the combo back cannot tell the two apart.
                    default:
                        param_geofence_object.SelectedItem = LanguageTool.getLangString("FF02_CAR");
                        break;
                }
                // Both values are truncated by the int cast; these assignments happen while the
                // form is disabled.
                param_geofence_maxSpeed.Value = (int)_device.TrackingArea.maxAcceptableSpeed;
                param_geofence_resolution.Value = (int)_device.TrackingArea.numPointsPerLine;

                // Re-enabled only on the normal path; this is the matching step for the disable
                // above.
                this.Enabled = true;
            }
        }

        /// <summary>
        ///     Refresh the track infos
        /// </summary>
        public void Track()
        {
            // solve cross-thread issue using callbacks
            if (CrossThreadExecuter.InvokeRequired)
            {
                /* define a function to execute as lambda */
                Action<Thread> act = (t) =>
                {
                    Track();
                };

                /* ask to execute the code inside another thread */
                CrossThreadExecuter.Invoke(act, delegate (Exception ex)
                {
                    throw ex;
                });
            }
            else
            {
                // The device is refreshed before any label is filled, so every field below reads
                // values from the same refresh.
                _device.Track_Refresh();
                data_gps_CellNumber.Text = _device.LbsCellId.ToString();
                data_gps_MNC.Text = _device.LbsMnc.ToString();
                data_gps_MCC.Text = _device.LbsMcc.ToString();
                // Six decimal places keep coordinates at roughly decimeter resolution, e.g.
                // 45.1234567 is shown as 45.123457.
                data_gps_latLbs.Text = _device.LbsGpsLatitude.ToString("#0.000000");
                data_gps_longLbs.Text = _device.LbsGpsLongitude.ToString("#0.000000");
                data_gps_dopLbs.Text = _device.LbsDistance.ToString();
                data_gps_LBSTime.Text = _device.LbsUpdateTimestamp.ToString();
                data_gps_NextGPSTime.Text = _device.NextGPS.ToString();
                data_gps_GsmRegistered.Enabled = _device.GsmIsRegistered;
                data_gps_UsbPlugged.Enabled = _device.UsbIsPlugged;
                data_gps_GpsFixed.Enabled = _device.GpsIsFixed;
                data_gps_ReceivedSat.Text = _device.ReceivedSatellites.ToString();
                data_gps_UsedSat.Text = _device.GpsNsat.ToString();
                data_gps_StarsSaved.Text = _device.ESkyStars.ToString();
                data_gps_UTCTime.Text = _device.UtcTime.ToString();
                // Shown in square metres first; the value stays in m² only when the form is not
                // Connected or Uploaded, or when the device has no coordinates.
                param_geofence_area.Text = String.Format("{0} m²", _device.TrackingArea.Poly.Area());
                // The area label is greyed out when the tracking area carries no coordinates, so a
                // zero or stale area is not read as real.
                param_geofence_area.Enabled = _device.TrackingArea.hasCoordinates;

                // The geofence tab is switched only in these two states; in any other state its
                // Enabled flag is left as it was.
                if (this.GUI_actualStatus == Enum_state.Connected || 
                    this.GUI_actualStatus == Enum_state.Uploaded)
                {
                    if (_device.TrackingArea.hasCoordinates)
                    {
                        // Replaces the m² text written a few lines above whenever the form is
                        // Connected or Uploaded and an area exists. Dividing by 1,000,000 converts
                        // square metres to square kilometres, e.g. 2,500,000 m² shows as 2.5 km²,
                        // so the order of these two assignments decides which unit the user sees.
                        param_geofence_area.Text = String.Format("{0} km²", _device.TrackingArea.Poly.Area() / 1000000);
                        TrackEnable(true);
                    }
                    else
                    {
                        // With no coordinates the whole geofence tab is disabled directly,
                        // bypassing TrackEnable, so the edit button visibility is not touched
                        // here.
                        mTab_geofence.Enabled = false;
                    }
                }
                // Runs after Track_Refresh so the coordinate list, mode and object type come from
                // the freshly read tracking area, and it runs in every state, not only when
                // connected.
                updateCoordinatesList();
            }
        }
#endif

    }
}
