/*
 * Handles the main form's user events (map display, disclaimers, help and language menus, geofence
 * settings, SIM lock, device tests, offline mode) and reacts to events from the software updater,
 * the firmware downloader and the device firmware programmer. The update handlers log each message
 * and then do their GUI work inside a delegate passed to CrossThreadExecuter.SafeExecution. That
 * work drives theSpinner and switches the form through UpdateGuiStatus: FW_SW_UPDATE while work
 * runs, _PREVIOUS after download-stage failures or when no update exists, and IDLE once device
 * programming ends. A finished firmware download leads straight into UploadFirmwareOnDevice. The
 * form also hands every window message to the connected device before default processing.
 */
#region

using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using MetroFramework.Forms;

using talribex.T_controls;
using talribex.T_tools;

using talribex.dfu;

using talribex.personal.Controls;
using talribex.personal.hardware;

using Talribex.Update;

using talribex.personal.Internationalization;

#endregion

namespace talribex.personal
{
    /// <summary>
    /// Implements the graphic controls to test and program the HOA ET_devices
    /// </summary>
    public sealed partial class MainForm : MetroForm
    {

        #region METHODS


        #region GPS


        /// <summary>
        /// Opens a web map centred on the coordinates only when IsValidGPSLatLon accepts them;
        /// otherwise it shows an info box instead.
        /// </summary>
        private void mBut_map_Click(object sender, EventArgs e)
        {
            if (IsValidGPSLatLon())
            {
                talribex.logger.Log.Info(string.Format("Showing location in map"));
                // The query is built from the latitude and longitude label texts exactly as
                // displayed, and SystemShell.Open hands the resulting web address to the shell.
                SystemShell.Open(string.Format("http://maps.google.com/maps?t=h&q=loc:{0},{1}&z=10", lbl_GPSlatitude.Text, lbl_GPSlongitude.Text));
            }
            else
            {
                talribex.logger.Log.Info(string.Format("Can't show location in map"));
                TMetroMessageBox.Show(this, Internationalization.Strings.MAP_NOT_AVAILABLE, Internationalization.Strings.LABEL_INFO, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Info);
            }
        }

        /// <summary>
        /// Only a change of the longitude label triggers an address lookup, so a latitude update
        /// reaches GetAddressFromGPS only when it is followed by a longitude change.
        /// </summary>
        private void lbl_GPSlongitude_TextChanged(object sender, EventArgs e)
        {
            // Invalid coordinates blank the address label so that it never shows an address left
            // over from an earlier fix.
            if (!IsValidGPSLatLon())
                lbl_mapAddress.Text = "";
            else
            {
                GetAddressFromGPS(); 
                return;
            }
        }

        #endregion

        #region DISCLAIMER
        /// <summary>
        /// Once the user has ticked "not show again", fallDisclaimer stays true for the life of the
        /// form, and every later selection returns here without showing the dialog.
        /// </summary>
        private void PhoneContactFallDisclaimerSelected_eventHandler(object sender, EventArgs e)
        {
            if (fallDisclaimer) return;

            var s = new FallDisclaimer();
            s.ShowDialog();
            // NotShowAgain is read before Dispose, so the choice is captured while the dialog
            // object is still intact.
            fallDisclaimer = s.NotShowAgain;
            s.Dispose();
        }

        /// <summary>
        /// Works like the fall disclaimer but keeps its own flag, creditDisclaimer, so suppressing
        /// one disclaimer does not suppress the other.
        /// </summary>
        private void pb_alarm_CreditClickedEvent(object sender, EventArgs e)
        {
            if (creditDisclaimer) return;
            var s = new CreditDisclaimer();
            s.ShowDialog();
            creditDisclaimer = s.NotShowAgain;
            s.Dispose();
        }

        #endregion

        #region UPDATE FIRMWARE
        private void deviceUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            talribex.logger.Log.Info(string.Format("Device firmware update requested by user"));
            // The two false arguments select the user-requested path of CheckFwUpdate, and the
            // resulting progress arrives through the firmware downloader handlers below.
            CheckFwUpdate(false, false);
        }

        #endregion




        private void footerBar1_Load_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When the autotest control switches to hour mode, the separate autotest time field is
        /// disabled; it is enabled again when hour mode is turned off.
        /// </summary>
        private void autotestControl1_HourModeEnabled(object sender, bool e)
        {
            param_autotestTime.Enabled = !e;
        }

        private void lbl_serialnumber_TextChanged(object sender, EventArgs e)
        {
            // A "-" in the serial label means no serial is present, so there is nothing to decode;
            // any other text is passed to DecodeSerialToGetDate.
            if (lbl_serialnumber.Text != "-")
            {
                DecodeSerialToGetDate(lbl_serialnumber.Text);
            }
        }

        /// <summary>
        /// Rewrites the firmware date label in the current culture's long date form, and the
        /// assignment to Text inside the handler fires this event again.
        /// </summary>
        private void lbl_fwDate_TextChanged(object sender, EventArgs e)
        {
            // filter_lbl_fwDate acts as a re-entrancy guard: while it is set, the nested
            // TextChanged raised by the assignment below returns at once instead of parsing the
            // reformatted text again.
            if (filter_lbl_fwDate) return;
            filter_lbl_fwDate = true;

            // Text that DateTime.Parse cannot read throws; the exception is swallowed, so the
            // label keeps its raw text and the guard flag is still cleared afterwards.
            try
            {
                lbl_fwDate.Text = DateTime.Parse(lbl_fwDate.Text).ToLongDateString();
            }
            catch (Exception)
            {

            }

            filter_lbl_fwDate = false;
        }

        private void softwareGuideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The third argument is the two-letter code of the current thread culture, so under
            // it-IT the helper receives "it".
            LoadHelper("Ass", ProductName, Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName);
        }

        private void helpyOopsGuideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same lookup as the software guide, but keyed by "Man" and the device name from
            // ApplicationMemory instead of the product name.
            LoadHelper("Man", ApplicationMemory.DEVICE_NAME, Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName);
        }

        private void mainMenu_MouseEnter(object sender, EventArgs e)
        {
            // Gives the menu focus as soon as the mouse enters it.
            mainMenu.Focus();
        }

        /// <summary>
        /// Switches the application to offline mode after a warning that the user can only
        /// acknowledge, so the switch always follows the warning.
        /// </summary>
        private void useOfflineToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            TMetroMessageBox.Show(this, Strings.OFFLINE_MODE_WARNING, Strings.OFFLINE_MODE_TITLE, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Exclamation);
            talribex.logger.Log.Info(string.Format("Offline mode requested by user."));

            // Disconnects first so that no device traffic can refill the controls that ClearAll
            // and SetDefaultValues are about to reset.
            _device.DisconnectCOMDevice("Use offline");
            ClearAll(mTabBlock);
            SetDefaultValues(true);
            // The OFFLINE state is set only after the defaults are in place, and the phone text
            // controls are initialised last.
            UpdateGuiStatus(Enum_state.OFFLINE);
            InitPhoneTextControls();
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each language item passes a full culture name to SetGuiLanguage; the items differ
            // only in that string.
            SetGuiLanguage("en-US");
        }

        private void italianToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetGuiLanguage("it-IT");
        }

        private void germanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetGuiLanguage("de-DE");
        }

        private void dutchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetGuiLanguage("nl-NL");
        }

        private void portugueseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetGuiLanguage("pt-PT");
        }

        private void metroTrackBar1_ValueChanged(object sender, EventArgs e)
        {
            // The label mirrors the trackbar value, and the same integer is pushed to the geofence
            // control as the inner/outer fence distance setting.
            lbl_inoutdistance.Text = mtrack_inoutdistance.Value.ToString();

            geoCoordinatesControl.SetSetting(GeofenceControl.Enum_settings.FENCE_INNER_OUTER_DISTANCE, mtrack_inoutdistance.Value);
        }

        private void metroTrackBar2_ValueChanged(object sender, EventArgs e)
        {
            // The label mirrors the trackbar value, and the same integer is pushed to the geofence
            // control as the minimum inner side size.
            lbl_minFence.Text = mtrack_minumumFenceSize.Value.ToString();

            geoCoordinatesControl.SetSetting(GeofenceControl.Enum_settings.MINIMUM_INNER_SIDE_SIZE, mtrack_minumumFenceSize.Value);
        }

        private void mTog_showOuterArea_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void mTog_showOuterArea_CheckStateChanged(object sender, EventArgs e)
        {
            // The toggle's Checked value is forwarded on every check-state change, so the geofence
            // control always follows the toggle.
            geoCoordinatesControl.SetSetting(GeofenceControl.Enum_settings.SHOW_OUTER_FENCE, mTog_showOuterArea.Checked);
        }

        private void butt_appSettingsSave_Click(object sender, EventArgs e)
        {
            talribex.logger.Log.Info(string.Format("Application settings saved"));
            // Only the geofence control's settings are persisted here; the trackbar and toggle
            // handlers above just apply values to that control.
            geoCoordinatesControl.SaveSettings();
        }

        /// <summary>
        /// Refreshes both value labels on entering the settings tab, so they match the trackbars
        /// even if ValueChanged has not fired since the values were set.
        /// </summary>
        private void mTab_appSettings_Enter(object sender, EventArgs e)
        {
            lbl_inoutdistance.Text = mtrack_inoutdistance.Value.ToString();
            lbl_minFence.Text = mtrack_minumumFenceSize.Value.ToString();
        }

        /// <summary>
        /// Handles the software updater's stage messages; only the log call runs directly in the
        /// handler, while all spinner, dialog and state changes run inside the SafeExecution
        /// delegate.
        /// </summary>
        private void updater_DownloadMessageEvent(object sender, GenericDataArgs<Enum_processMessage> e)
        {
            talribex.logger.Log.Info(string.Format("Update event: {0}", e.Data));

            CrossThreadExecuter.SafeExecution(
                () =>
                {
                    switch (e.Data)
                    {
                        // The search starts with an indeterminate spinner and puts the form into
                        // FW_SW_UPDATE.
                        case Enum_processMessage.CHECKING:
                            theSpinner.LoadSpinnerMarque(Strings.UPDATE_MSG_SEARCH);
                            UpdateGuiStatus(Enum_state.FW_SW_UPDATE);
                            break;
                        // Errors, network failures and "no update" all end by restoring the state
                        // held before the update began, through _PREVIOUS.
                        case Enum_processMessage.FILE_ERROR:
                            theSpinner.ChangeText(Strings.UPDATE_MSG_ERROR);
                            TMetroMessageBox.Show(this, Strings.UPDATE_MSG_ERROR, Strings.LABEL_WARNING, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Warning);
                            UpdateGuiStatus(Enum_state._PREVIOUS);
                            break;
                        case Enum_processMessage.DOWNOLOADING:
                            theSpinner.ChangeText(Strings.UPDATE_MSG_DOWNLOADING);
                            break;
                        // After the download the user chooses: Yes launches the setup, records
                        // _hasbennupdated and closes the form, while No returns to the previous
                        // state.
                        case Enum_processMessage.FINISHED_DOWNLOADING:
                            talribex.logger.Log.Info(string.Format("Download finished at {0}", DateTime.Now));
                            theSpinner.ChangeText(Strings.UPDATE_MSG_DONE);
                            if (DialogResult.Yes ==
                                TMetroMessageBox.Show(this, Strings.UPDATE_QUESTION_WANT_UPDATE_SOFTWARE,
                                    Strings.UPDATE_MSG_DONE, MetroMsgBoxButtons.YesNo, MetroMsgBoxIcon.Question)
                            )
                            {
                                // The setup is launched before Close, and _hasbennupdated is set
                                // in between, so the flag is already true while the form is
                                // closing.
                                _updater.LaunchSetup();
                                _hasbennupdated = true;
                                Close();
                            }
                            else
                                UpdateGuiStatus(Enum_state._PREVIOUS);
                            break;
                        case Enum_processMessage.NETWORK_ERROR:
                            theSpinner.ChangeText(Strings.UPDATE_MSG_NETWORK_ERROR);
                            TMetroMessageBox.Show(this, Strings.UPDATE_MSG_NETWORK_ERROR, Strings.LABEL_WARNING, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Warning);
                            UpdateGuiStatus(Enum_state._PREVIOUS);
                            break;
                        case Enum_processMessage.UPDATE_AVAILABLE:
                            theSpinner.ChangeText(Strings.UPDATE_MSG_UPDATE_FOUND);
                            break;
                        case Enum_processMessage.NO_UPDATE_AVAILABLE:
                            theSpinner.ChangeText(Strings.UPDATE_MSG_NO_UPDATE_AVAILABLE);
                            UpdateGuiStatus(Enum_state._PREVIOUS);
                            break;
                        // Switches from the indeterminate spinner to one with a range of 100 for
                        // the percentage events that follow.
                        case Enum_processMessage.START_DOWNLOAD:
                            CrossThreadExecuter.SafeExecution(
                () =>
                {
                    talribex.logger.Log.Info(string.Format("Starting downloading software update at {0}", DateTime.Now));
                    theSpinner.LoadSpinner(100, Strings.SPINNER_SOFTWARE_DOWNLOAD, true);
                    UpdateGuiStatus(Enum_state.FW_SW_UPDATE);
                });
                            break;
                        default:
                            // Any message value not listed above throws inside the delegate
                            // instead of being ignored.
                            throw new ArgumentOutOfRangeException();
                    }
                }
                );
        }

        /// <summary>
        /// Evento lanciato per l'aggiornamento della percentuale di completametno dell'update del firmware o del software
        /// </summary>
        private void updater_percentDownloadEvent(object sender, GenericDataArgs<int> e)
        {
            // The spinner receives 100 minus the reported value, so a value of 30 moves it to 70
            // and a value of 100 moves it to 0.
            CrossThreadExecuter.SafeExecution(
              () => theSpinner.UpdateSpinner(100 - e.Data));
        }

        /// <summary>
        /// Metodo che gestisce gli eventi lanciati durante il processo di download del firmware
        /// </summary>
        private void firmwareDownloader_ProcessMessageEvent(object sender, GenericDataArgs<Enum_processMessage> e)
        {
            // Mirrors the software updater handler stage for stage, except that a finished
            // download goes on to program the device instead of asking to run a setup.
            talribex.logger.Log.Info(string.Format("Download update event: {0}", e.Data));
            
            CrossThreadExecuter.SafeExecution(() =>
            {
                switch (e.Data)
                {
                    case Enum_processMessage.CHECKING:
                        theSpinner.LoadSpinnerMarque(Strings.UPDATE_MSG_SEARCH);
                        UpdateGuiStatus(Enum_state.FW_SW_UPDATE);
                        break;
                    case Enum_processMessage.FILE_ERROR:
                        theSpinner.ChangeText(Strings.UPDATE_MSG_ERROR);
                        TMetroMessageBox.Show(this, Strings.UPDATE_MSG_ERROR, Strings.LABEL_WARNING, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Warning);
                        UpdateGuiStatus(Enum_state._PREVIOUS);
                        break;
                    case Enum_processMessage.DOWNOLOADING:
                        theSpinner.ChangeText(Strings.UPDATE_MSG_DOWNLOADING);
                        break;
                    case Enum_processMessage.FINISHED_DOWNLOADING:
                            talribex.logger.Log.Info(string.Format("End of firmware download at {0}", DateTime.Now));
                        theSpinner.ChangeText(Strings.UPDATE_MSG_DONE);
                        // The downloader's LastDownloadedFile is copied into
                        // _lastFirmwareDownloadedFile before UploadFirmwareOnDevice(true) starts,
                        // so the file name is recorded when programming begins.
                        _lastFirmwareDownloadedFile = _firmwareDownloader.LastDownloadedFile;
                        UploadFirmwareOnDevice(true);

                        break;
                    case Enum_processMessage.NETWORK_ERROR:
                        theSpinner.ChangeText(Strings.UPDATE_MSG_NETWORK_ERROR);
                        TMetroMessageBox.Show(this, Strings.UPDATE_MSG_NETWORK_ERROR, Strings.LABEL_WARNING, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Warning);
                        UpdateGuiStatus(Enum_state._PREVIOUS);
                        break;
                    case Enum_processMessage.UPDATE_AVAILABLE:
                        theSpinner.ChangeText(Strings.UPDATE_MSG_UPDATE_FOUND);
                        break;
                    case Enum_processMessage.NO_UPDATE_AVAILABLE:
                        theSpinner.ChangeText(Strings.UPDATE_MSG_NO_UPDATE_AVAILABLE);
                        UpdateGuiStatus(Enum_state._PREVIOUS);

                        break;
                    // As in the software path, this loads a spinner with a range of 100 and enters
                    // FW_SW_UPDATE before percentage updates arrive.
                    case Enum_processMessage.START_DOWNLOAD:
                        CrossThreadExecuter.SafeExecution(() =>
                        {
                            talribex.logger.Log.Info(string.Format("Starting downloading firmware at {0}", DateTime.Now));
                            theSpinner.LoadSpinner(100, Strings.SPINNER_FIRMWARE_DOWNLOAD, true);
                            UpdateGuiStatus(Enum_state.FW_SW_UPDATE);
                        });
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            });
        }


        /// <summary>
        /// metodo chiamato dall'updater per visualizzare l'avanzamento del dowload del firmware in piattaforma arm
        /// </summary>
        private void firmwareDownloader_PercentDowloadEvent(object sender, GenericDataArgs<int> e)
        {
            // Same inversion as the software download: the spinner is set to 100 minus e.Data, so
            // 25 gives 75.
            CrossThreadExecuter.SafeExecution(() =>
            {
                theSpinner.UpdateSpinner(100 - e.Data);
            });
        }

        /// <summary>
        /// Metodo che gestisce gli eventi lanciati dal processo di aggiornamento del firmware del dispositivo
        /// </summary>
        private void fw_updater_OnFirmwareUpdateProgress(object sender, FirmwareUpdateProgressEventArgs e)
        {
            // Every code first moves the spinner to e.Percentage; codes not listed fall into the
            // default case and change nothing else, even though default is written first.
            CrossThreadExecuter.SafeExecution(() =>
            {
                theSpinner.UpdateSpinner(e.Percentage);
                switch (e.Code)
                {
                    default:
                            break;
                    case Enum_DFUupdateMessage.ERASING_DEVICE:
                        talribex.logger.Log.Debug(string.Format("Erasing device memory block"));

                        theSpinner.ChangeText(Strings.FWUPDATER_MESS__ERASING_DATA);
                        theSpinner.UpdateSpinner(e.Percentage);
                        break;
                    case Enum_DFUupdateMessage.WRITING_DEVICE:
                        talribex.logger.Log.Debug(string.Format("Writing device memory block"));

                        // The writing message is a format string that receives the percentage, so
                        // the displayed text changes with each block written.
                        theSpinner.ChangeText(string.Format(Strings.FWUPDATER_MESS__WRITING_DATA, e.Percentage));
                        theSpinner.UpdateSpinner(e.Percentage);
                        break;
                    // Completion and every error code share one ending: clear _firmwareUpdating,
                    // dispose the downloader if one exists, and return to IDLE rather than
                    // _PREVIOUS.
                    case Enum_DFUupdateMessage.PROGRAM_COMPLETED:
                        talribex.logger.Log.Debug(string.Format("Device update procedure completed"));

                        _firmwareUpdating = false;
                        if (_firmwareDownloader != null) _firmwareDownloader.Dispose();
                        // The spinner is forced to 100 on completion, whatever percentage arrived
                        // with the event.
                        theSpinner.UpdateSpinner(100);

                        TMetroMessageBox.Show(this, Strings.FWUPDATER_MESS__PROGRAM_COMPLETE, Strings.LABEL_INFO, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Exclamation);
                        UpdateGuiStatus(Enum_state.IDLE);
                        break;
                    // Device detection (re)enters FW_SW_UPDATE, so the form is in update mode even
                    // when programming starts from a local file rather than a download.
                    case Enum_DFUupdateMessage.DETECTING_DEVICE:
                        talribex.logger.Log.Debug(string.Format("Detecting device"));

                        UpdateGuiStatus(Enum_state.FW_SW_UPDATE);
                        theSpinner.ChangeText(Strings.FWUPDATER_MESS__CONNECTING_DEVICE);
                        theSpinner.UpdateSpinner(e.Percentage);
                        break;
                    case Enum_DFUupdateMessage.DEVICE_ZERO_DEVICES:
                        // Each error case logs, shows its own localized message and then performs
                        // the shared clean-up; apart from the message, the error cases differ only
                        // in their log text.
                        talribex.logger.Log.Error(string.Format("Device update failed: no device found"));

                        TMetroMessageBox.Show(this, Strings.FWUPDATER_MESS__ERR_ZERO_DEVICES, Strings.LABEL_ERROR, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Warning);
                        _firmwareUpdating = false;

                        if (_firmwareDownloader != null) _firmwareDownloader.Dispose();
                        UpdateGuiStatus(Enum_state.IDLE);
                        break;
                    case Enum_DFUupdateMessage.ERROR_DETACH:
                        talribex.logger.Log.Error(string.Format("Device update failed: HID detach error"));

                        TMetroMessageBox.Show(this, Strings.FWUPDATER_MESS__ERR_DETACH, Strings.LABEL_ERROR, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Warning);
                        _firmwareUpdating = false;

                        if (_firmwareDownloader != null) _firmwareDownloader.Dispose();
                        UpdateGuiStatus(Enum_state.IDLE);
                        break;
                    case Enum_DFUupdateMessage.ERROR_WRITING_BLOCK:
                        talribex.logger.Log.Error(string.Format("Device update failed: writing block error"));

                        TMetroMessageBox.Show(this, Strings.FWUPDATER_MESS__ERR_WRITING_BLOCK, Strings.LABEL_ERROR, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Warning);
                        _firmwareUpdating = false;

                        if (_firmwareDownloader != null) _firmwareDownloader.Dispose();
                        UpdateGuiStatus(Enum_state.IDLE);
                        break;
                    case Enum_DFUupdateMessage.ERROR_GENERIC:
                        talribex.logger.Log.Error(string.Format("Device update failed: programming error"));

                        TMetroMessageBox.Show(this, Strings.FWUPDATER_MESS__ERR_GENERIC, Strings.LABEL_ERROR, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Warning);
                        _firmwareUpdating = false;

                        if (_firmwareDownloader != null) _firmwareDownloader.Dispose();
                        UpdateGuiStatus(Enum_state.IDLE);
                        break;
                    case Enum_DFUupdateMessage.ERROR_FINDING:
                        talribex.logger.Log.Error(string.Format("Device update failed: device not found"));

                        TMetroMessageBox.Show(this, Strings.FWUPDATER_MESS__ERR_FINDING_DEV, Strings.LABEL_ERROR, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Warning);
                        _firmwareUpdating = false;
                        if (_firmwareDownloader != null) _firmwareDownloader.Dispose();
                        UpdateGuiStatus(Enum_state.IDLE);
                        break;
                    case Enum_DFUupdateMessage.ERROR_CORRUPTED_FILE:
                        talribex.logger.Log.Error(string.Format("Device update failed: file error"));

                        TMetroMessageBox.Show(this, Strings.FWUPDATER_MESS__ERR_CORRUPTED_FILE, Strings.LABEL_ERROR, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Warning);
                        _firmwareUpdating = false;
                        if (_firmwareDownloader != null) _firmwareDownloader.Dispose();
                        UpdateGuiStatus(Enum_state.IDLE);
                        break;
                    case Enum_DFUupdateMessage.ERROR_WRONG_TARGET:
                        talribex.logger.Log.Error(string.Format("Device update failed: firmware not for this device"));

                        TMetroMessageBox.Show(this, Strings.FWUPDATER_MESS__ERR_WRONG_TARGET, Strings.LABEL_ERROR, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Warning);
                        _firmwareUpdating = false;
                        if (_firmwareDownloader != null) _firmwareDownloader.Dispose();
                        UpdateGuiStatus(Enum_state.IDLE);
                        break;
                    case Enum_DFUupdateMessage.ERROR_UNSUPPORTED_BOOTLOADER:
                        talribex.logger.Log.Error(string.Format("Device update failed: unsupported bootloader"));

                        TMetroMessageBox.Show(this, Strings.FWUPDATER_MESS__ERR_UNSUPPORTED_BOOTLOADER, Strings.LABEL_ERROR, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Warning);
                        _firmwareUpdating = false;
                        if (_firmwareDownloader != null) _firmwareDownloader.Dispose();
                        UpdateGuiStatus(Enum_state.IDLE);
                        break;
                    case Enum_DFUupdateMessage.ERROR_TOO_MANY_DEVICE:
                        talribex.logger.Log.Error(string.Format("Device update failed: too many devices in DFU mode"));

                        TMetroMessageBox.Show(this, Strings.FWUPDATER_MESS__ERR_TOO_MANY_DEVICE, Strings.LABEL_ERROR, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Warning);
                        _firmwareUpdating = false;
                        if (_firmwareDownloader != null) _firmwareDownloader.Dispose();
                        UpdateGuiStatus(Enum_state.IDLE);
                        break;
                    case Enum_DFUupdateMessage.ERROR_DEVICE:
                        talribex.logger.Log.Error(string.Format("Device update failed: device error"));

                        TMetroMessageBox.Show(this, Strings.FWUPDATER_MESS__ERR_DEVICE_ERROR, Strings.LABEL_ERROR, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Warning);
                        _firmwareUpdating = false;
                        if (_firmwareDownloader != null) _firmwareDownloader.Dispose();
                        UpdateGuiStatus(Enum_state.IDLE);
                        break;
                }
            });
        }

        /// <summary>
        /// Metodo che gestisce il cambio del prefisso internazionale
        /// </summary>
        private void regionControl_internationalCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty or null regional code is ignored, so the phone text controls are updated
            // only when a real prefix is selected.
            if (string.IsNullOrEmpty(param_genericCall_internationalCode.SelectedRegionalCode))
                return;

            UpdatePhoneTextControls();
        }


        /// <summary>
        /// Metodo che lancia il wizard di configurazione
        /// </summary>
        private void configurationWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The wizard is launched only after the user answers Yes.
            if (TMetroMessageBox.Show(this, Strings.WIZARD_USEREQUEST, Strings.LABEL_QUESTION, MetroMsgBoxButtons.YesNo, MetroMsgBoxIcon.Question) == DialogResult.Yes)
                LaunchWizard();
        }

        private void butt_autoLock_Click_1(object sender, EventArgs e)
        {
            // A confirmed Yes sends SIMLockCommand(true) to lock; the unlock button below sends
            // false after the same question.
            if (TMetroMessageBox.Show(this, Strings.ASK_IF_SURE, Strings.LABEL_QUESTION, MetroMsgBoxButtons.YesNo, MetroMsgBoxIcon.Alert) == DialogResult.Yes)
                _device.SIMLockCommand(true);
        }

        private void butt_unlock_Click_1(object sender, EventArgs e)
        {
            if (TMetroMessageBox.Show(this, Strings.ASK_IF_SURE, Strings.LABEL_QUESTION, MetroMsgBoxButtons.YesNo, MetroMsgBoxIcon.Alert) == DialogResult.Yes)
                _device.SIMLockCommand(false);
        }

        /// <summary>
        /// Turning the toggle on warns the user and enables the ICCID lock field; turning it off
        /// runs SIMLockCheck and disables the field again.
        /// </summary>
        private void metroToggle1_CheckedChanged(object sender, EventArgs e)
        {
            if (metroToggle1.Checked)
                TMetroMessageBox.Show(this, Strings.ICCID_EDIT_QUESTION, Strings.LABEL_WARNING, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Alert);
            else
                _device.SIMLockCheck();

            param_ICCIDLock.Enabled = metroToggle1.Checked;
        }

        private void AskForFirmwareFile(object sender, EventArgs e)
        {
            // Loading a local firmware file needs a Yes to the warning first; ManualFirmwareUpdate
            // does the rest.
            if (TMetroMessageBox.Show(this, Strings.UPDATE_HIDDEN_LOAD_LOCAL_FILE, Strings.LABEL_WARNING, MetroMsgBoxButtons.YesNo, MetroMsgBoxIcon.Alert) == DialogResult.Yes)
                ManualFirmwareUpdate();
        }

        /// <summary>
        /// Before default processing, every window message is offered to the device object when one
        /// exists; base.WndProc then runs in every case.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            bool handled = false;
            if (_device != null) _device.ProcessWindowsMessage(m.Msg, m.WParam, m.LParam, ref handled);
            base.WndProc(ref m);
        }

        /// <summary>
        /// Builds the twelve phone numbers and the twelve contact parameter controls in matching
        /// order, so index n of one array belongs with index n of the other, and shows a modal test
        /// sequence for the chosen mode.
        /// </summary>
        private void Test(string title, Enum_testMode mode)
        {
            // The mode is wrapped in a single-element array, so the log shows just that one mode's
            // name.
            talribex.logger.Log.Info(string.Format("Test requested - modes:{0}", string.Join("-", new object[] { mode })));

            var numbers = new[]
            {
                tb_number_1.Text, tb_number_2.Text, tb_number_3.Text, tb_number_4.Text, tb_number_5.Text, tb_number_6.Text,
                tb_number_7.Text, tb_number_8.Text, tb_number_9.Text, tb_number_10.Text, tb_number_11.Text, tb_number_12.Text
            };
            var contacts = new PhoneContactParameters[]
            {
                pb_alarm_1, pb_alarm_2, pb_alarm_3, pb_alarm_4, pb_alarm_5, pb_alarm_6,
                pb_alarm_7, pb_alarm_8, pb_alarm_9, pb_alarm_10, pb_alarm_11, pb_alarm_12
            };

            footerBar1.TempLogging = Strings.FOOTER_TESTINGSEQUENCE;
            // Removes "&" characters (the WinForms menu mnemonic markers) from the title and adds
            // a leading space, so a "&Fall" title becomes " Fall".
            var sequenceTitle = string.Format(" {0}", title.Replace("&", string.Empty));

            switch (mode)
            {
                // The alarm button, fall and motion tests use the same constructor and alarm
                // timing values, and differ only in the configuration flag passed.
                case Enum_testMode.ALARM_BUTTON:
                    using (var sequence = new TestSequence(sequenceTitle, Enum_configFlags.BUTTON_1, numbers, contacts, param_alarm_recallTimeout.Value, param_alarm_timeBetweenCalls.Value, param_alarm_callRepeat.Value, param_smsTimes.Value, param_alarm_minCalls.Value))
                    {
                        sequence.ShowDialog();
                    }
                    break;
                case Enum_testMode.FALL:
                    using (var sequence = new TestSequence(sequenceTitle, Enum_configFlags.FALL, numbers, contacts, param_alarm_recallTimeout.Value, param_alarm_timeBetweenCalls.Value, param_alarm_callRepeat.Value, param_smsTimes.Value, param_alarm_minCalls.Value))
                    {
                        sequence.ShowDialog();
                    }
                    break;
                case Enum_testMode.MOTION:
                    using (var sequence = new TestSequence(sequenceTitle, Enum_configFlags.MOTION, numbers, contacts, param_alarm_recallTimeout.Value, param_alarm_timeBetweenCalls.Value, param_alarm_callRepeat.Value, param_smsTimes.Value, param_alarm_minCalls.Value))
                    {
                        sequence.ShowDialog();
                    }
                    break;
                case Enum_testMode.OTHER:
                    // The OTHER test uses a different constructor: a geofence-crossing value above
                    // 0 becomes true, and it also takes the autotest schedule and the low-credit
                    // value converted to decimal.
                    using (var sequence = new TestSequence(sequenceTitle, numbers, contacts, param_geofeceCross.Value > 0, param_geofeceCross.StringValue, param_autotestTime.Time, param_autotestPeriod.UseHours, param_autotestPeriod.TextValue, (decimal)param_lowcredit.Value))
                    {
                        sequence.ShowDialog();
                    }
                    break;
                default:
                    // Unknown modes throw before the footer is restored, so the focus and footer
                    // reset below run only after a test dialog closes.
                    throw new ArgumentOutOfRangeException("mode", mode, null);
            }

            FocusMe();
            footerBar1.TempLogging = Strings.FOOTER_APPLICATIONREADY;
        }

        /// <summary>
        /// Builds a list entry in Calibri with the given colour, weight and size; with the defaults
        /// it is black, regular weight, size 10.
        /// </summary>
        private ListViewItem GetLabel(string text, KnownColor color = KnownColor.Black, bool bold = false, int size = 10)
        {
            return new ListViewItem(text)
            {
                ForeColor = Color.FromKnownColor(color),
                Font = new Font("Calibri", size, bold ? FontStyle.Bold : FontStyle.Regular)
            };
        }


        #endregion


        /// <summary>
        /// Metodo di gestione dei dati ricevuti durante la connessione allo strumento
        /// </summary>
        /// <param name="answer"></param>
        private void DecodeAndStoreParameter(hardware.Protocol.Answer answer)
        {
            // Each protocol answer received from the device is passed unchanged to the application
            // memory, which stores the read data.
            _myMemory.StoreReadData(answer);
        }

    }
}
