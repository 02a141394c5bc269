/*
 * Reacts to device connection changes and to user actions in the main window. Covered are logical
 * and physical disconnects, serial and DFU connects, password-control signals, the
 * reverse-geocoding reply, menu commands and phonebook control events. The four device handlers
 * run their GUI changes through CrossThreadExecuter.SafeExecution. Menu and button handlers log
 * the request and pass the work to _device, _myMemory or a modal dialog. A serial connect starts
 * synchronisation, while a DFU connect either flashes a firmware file downloaded earlier or checks
 * for a firmware update. Several phonebook handlers keep a flag on one contact by clearing it on
 * every other contact.
 */
using static talribex.personal.Controls.Oops;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using talribex.personal.Internationalization;
using talribex.personal.Controls;
using talribex.dfu;
using talribex.logger;
using talribex.T_controls;
using MetroFramework.Forms;
using talribex.personal.hardware;
using talribex.personal.hardware.Protocol;
using System.ComponentModel;
using MetroFramework.Controls;
using talribex.T_tools;
using talribex.T_FTools.dev;
using System.Web.Script.Serialization;

namespace talribex.personal
{
    public sealed partial class MainForm : MetroForm
    {
        /// <summary>
        /// Handles a logical disconnect. When already OFFLINE, only the footer message changes.
        /// Otherwise the GUI goes back to IDLE and the tab block is cleared. The stored password is
        /// reset in every branch.
        /// </summary>
        private void device_DisconnectedDeviceEvent_logical(object sender, GenericDataArgs<string> e)
        {
            Log.Info("Device disconnected logically");

            CrossThreadExecuter.SafeExecution(() =>
            {
                if (GUI_actualStatus == Enum_state.OFFLINE) footerBar1.TempLogging = Strings.FOOTER_DISCONNECTED;
                else
                {
                    // Skipping this during FW_SW_UPDATE keeps the update state from being
                    // overwritten by IDLE. The tab block is still cleared below.
                    if (GUI_actualStatus != Enum_state.FW_SW_UPDATE)
                    {
                        UpdateGuiStatus(Enum_state.IDLE, true);
                        footerBar1.TempLogging = Strings.FOOTER_DISCONNECTED;
                    }

                    ClearAll(mTabBlock);
                }

                thePwdControl.Password = null;
            });
        }
        /// <summary>
        /// A physical unplug only updates the footer's connection text, icon and message. GUI state
        /// is not touched here.
        /// </summary>
        private void device_DisconnectedDeviceEvent_physical(object sender, EventArgs e)
        {
            Log.Info("Device disconnected physically");
            
            CrossThreadExecuter.SafeExecution(() =>
            {
                footerBar1.ConnectionString = Strings.USB_DISCONNECTED;
                footerBar1.ConnectionIcon = Properties.Resources.usb_disconnected_20;

                footerBar1.TempLogging = Strings.FOOTER_DEVICEUNPLUGGED;
            });
        }
        /// <summary>
        /// Clears alreadyGotGPSAddress and updates the footer before synchronisation starts, so the
        /// new session does not reuse the earlier address flag.
        /// </summary>
        private void device_ConnectedCOMDeviceEvent(object sender, EventArgs e)
        {
            Log.Info("Device connected as serial adapter");
            
            CrossThreadExecuter.SafeExecution(() =>
            {
                alreadyGotGPSAddress = false;

                footerBar1.ConnectionString = Strings.USB_CONNECTED;
                footerBar1.ConnectionIcon = Properties.Resources.usb_connected_20;
                footerBar1.TempLogging = Strings.FOOTER_CONNECTED;

                _device.StartSynch();
            });
        }
        /// <summary>
        /// Handles a DFU connect. A non-empty _lastFirmwareDownloadedFile means a firmware file is
        /// waiting. In that case a progress-bar spinner with maximum 100 is shown, the state
        /// becomes FW_SW_UPDATE and the file is flashed. With no file, CheckFwUpdate(true, false)
        /// runs instead.
        /// </summary>
        private void device_ConnectedDFUDeviceEvent(object sender, EventArgs e)
        {
            Log.Info("Device connected in DFU mode");
            
            CrossThreadExecuter.SafeExecution(() =>
            {
                UpdateGuiStatus(Enum_state.EMPTY, false);
                alreadyGotGPSAddress = false;

                footerBar1.ConnectionString = Strings.USB_CONNECTED;
                footerBar1.ConnectionIcon = Properties.Resources.usb_connected_20;
                footerBar1.TempLogging = Strings.FOOTER_CONNECTED_FWUPGRADE;

                if (!string.IsNullOrEmpty(_lastFirmwareDownloadedFile))
                {
                    theSpinner.LoadSpinner(100, Strings.SPINNER_FIRMWARE_UPGRADE_PROCESS,false, talribex.personal.Controls.Oops.Enum_spinnerMode.PROGRESSBAR);
                    UpdateGuiStatus(Enum_state.FW_SW_UPDATE, false);

                    // The updater is created once and reused. The progress handler is attached
                    // only at creation, so later DFU connects do not subscribe it a second time.
                    if (_fwUpdater == null)
                    {
                        _fwUpdater = new DFUFirmwareUpdate();
                        _fwUpdater.OnFirmwareUpdateProgress += fw_updater_OnFirmwareUpdateProgress;
                    }

                    _fwUpdater.UpdateFirmware(_lastFirmwareDownloadedFile, false);
                    // Clearing the path makes the next DFU connect fall through to CheckFwUpdate
                    // instead of flashing the same file again.
                    _lastFirmwareDownloadedFile = null;
                }
                else CheckFwUpdate(true, false);
            });
        }

        /// <summary>
        /// Makes the test QR menu entry visible. Nothing hides it again in this code.
        /// </summary>
        private void thePwdControl_SpecialEvent(object sender, EventArgs e)
        {
            testQRCodeToolStripMenuItem.Visible = true;
        }

        /// <summary>
        /// Plays the sound, then applies the mode. DISABLES stores GODMODE false, saves it and
        /// disables the features. ENABLE stores true, saves it and enables them. WAITING enables
        /// the features without changing or saving the setting.
        /// </summary>
        private void thePwdControl_SuperpippoEvent(object sender, SuperpippoEventArg e)
        {
            Log.Info($@"Superuser password detected! New mode: {e.Data}");
            using (System.Media.SoundPlayer theSound = new System.Media.SoundPlayer(Properties.Resources.superuser))
            {
                theSound.Play();
            }

            switch (e.Data)
            {
                case SuperpippoEventArg.Enum_mode.DISABLES:
                    ApplicationSettings.SetParameter(ApplicationSettings.SetPar.GODMODE, false);
                    ApplicationSettings.Save();

                    SuperpippoEnabler(false);
                    break;
                case SuperpippoEventArg.Enum_mode.WAITING:
                    SuperpippoEnabler(true);
                    break;
                case SuperpippoEventArg.Enum_mode.ENABLE:
                    ApplicationSettings.SetParameter(ApplicationSettings.SetPar.GODMODE, true);
                    ApplicationSettings.Save();

                    SuperpippoEnabler(true);
                    break;
            }
        }
        /// <summary>
        /// Follows the same pattern as the handler above, but for SERVICEMODE and
        /// ServiceModeEnabler. WAITING again enables without saving anything.
        /// </summary>
        private void thePwdControl_ServiceModeEvent(object sender, SuperpippoEventArg e)
        {
            Log.Info($@"Service mode password detected! New mode: {e.Data}");
            using (System.Media.SoundPlayer theSound = new System.Media.SoundPlayer(Properties.Resources.superuser))
            {
                theSound.Play();
            }

            switch (e.Data)
            {
                case SuperpippoEventArg.Enum_mode.DISABLES:
                    ApplicationSettings.SetParameter(ApplicationSettings.SetPar.SERVICEMODE, false);
                    ApplicationSettings.Save();

                    ServiceModeEnabler(false);
                    break;
                case SuperpippoEventArg.Enum_mode.WAITING:
                    ServiceModeEnabler(true);
                    break;
                case SuperpippoEventArg.Enum_mode.ENABLE:
                    ApplicationSettings.SetParameter(ApplicationSettings.SetPar.SERVICEMODE, true);
                    ApplicationSettings.Save();

                    ServiceModeEnabler(true);
                    break;
            }
        }

        /// <summary>
        /// Parses the reverse-geocoding reply. Any download error is logged and the handler
        /// returns. An empty result is ignored. A status other than "OK" also returns. Missing keys
        /// or bad casts on the dynamic JSON throw, and the catch below only logs them, so the label
        /// keeps its earlier text.
        /// </summary>
        private void webClient_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    Log.Error($@"Error parsing GPS coordinates: {e.Error.Message}");
                    return;
                }

                if (!string.IsNullOrEmpty(e.Result))
                {
                    var jsonSerialiser = new JavaScriptSerializer();
                    dynamic json = jsonSerialiser.Deserialize<dynamic>(e.Result);

                    if (json["status"] != "OK") return;

                    // The deserialized "results" array is cast to ICollection to read its count.
                    // An empty list leaves lbl_mapAddress unchanged; otherwise only the first
                    // result's formatted_address is shown.
                    if (((System.Collections.ICollection)json["results"]).Count != 0)
                        lbl_mapAddress.Text = json["results"][0]["formatted_address"];
                }
            }
            catch (Exception ex)
            {
                Log.Error($@"Error parsing Google API result: {ex.Message}");
            }
        }

        /// <summary>
        /// An accepted password moves the GUI to WORKING, then calls CheckFwUpdate(false, true).
        /// </summary>
        private void thePwdControl_RightPassword(object sender, EventArgs e)
        {
            Log.Info(@"Device password accepted.");
            UpdateGuiStatus(Enum_state.WORKING, false);

            CheckFwUpdate(false, true);
        }
        /// <summary>
        /// A denied password only logs and plays the system asterisk sound. GUI state does not
        /// change.
        /// </summary>
        private void thePwdControl_WrongPassword(object sender, EventArgs e)
        {
            Log.Info(@"Device password denied.");
            System.Media.SystemSounds.Asterisk.Play();
        }

        /// <summary>
        /// Returns before anything is cleared if the user declines. A confirmed reload resets the
        /// GPS flag and coordinates, then starts again by asking the device for its version.
        /// </summary>
        private void readAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (
                !TMetroMessageBox.MetroWarningMessageAccepted(this, Strings.RELOAD_QUESTION,
                    Strings.LABEL_WARNING))
                return;

            Log.Info(@"Complete reload of device parameters requested by user");
            alreadyGotGPSAddress = false;
            geoCoordinatesControl.ClearData();
           
            _device.AskDeviceVersion();
        }
        private void quitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Log.Info("Application quit requested by user.");
            Close();
        }
        private void useOfflineToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        private void lockRefreshTimerToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The About dialog is modal. FocusMe runs after it has been disposed.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var aboutForm = new About())
            {
                aboutForm.ShowDialog();
                Log.Info(@"Info GUI closed");
            }

            FocusMe();
        }

        /// <summary>
        /// The clicked menu item's text is passed as the test label, with the ALARM_BUTTON mode.
        /// The fall and motion handlers below follow the same pattern.
        /// </summary>
        private void button1SequenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Test(((ToolStripMenuItem)sender).Text, Enum_testMode.ALARM_BUTTON);
        }
        /// <summary>
        /// Commits edited parameters in stages. Parameter errors block the commit outright.
        /// SMS-capability warnings can be accepted by the user. Only a non-empty variation set is
        /// sent, and only after a second confirmation.
        /// </summary>
        private void butt_commit_Click(object sender, EventArgs e)
        {
            if (_myMemory.CheckErrors())
            {
                TMetroMessageBox.Show(this, Strings.PARAMETERS_ERROR,
                    Strings.LABEL_WARNING, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Warning);
                return;
            }

            var allErrors = new List<string>();
            // The i-th entries of _phonebookDictionaryTbContact, _phonebookDictionaryIcons and
            // _phonebookDictionaryButTb are taken to be the same contact, so all three must be
            // filled in the same order. For example, if contact 2 has UseSMS set but icon 2 cannot
            // receive SMS, the line "<button text> - <icon description>" is added.
            for (var i = 0; i < _phonebookDictionaryTbContact.Count; i++)
                if (_phonebookDictionaryTbContact.ElementAt(i).Value.UseSMS && !_phonebookDictionaryIcons.ElementAt(i).CanReceiveSMS)
                    allErrors.Add($"{_phonebookDictionaryButTb.ElementAt(i).Value.Text} - {_phonebookDictionaryIcons.ElementAt(i).Description}");

            if (allErrors.Count > 0 && !TMetroMessageBox.MetroWarningMessageAccepted(this, string.Format(Strings.NUMBER_MAY_MISS_SMS, string.Join("\n", allErrors)), Strings.LABEL_WARNING))
                return;

            // GetVariation returns only the changed values. A count of zero means nothing is sent
            // and the footer reports no commit.
            var variations = _myMemory.GetVariation();

            if (variations.Count > 0)
            {
                if (TMetroMessageBox.MetroWarningMessageAccepted(this, Strings.WRITE_QUESTION,
                    Strings.LABEL_WARNING))
                {
                    Log.Info(@"Variation commit requested by user");
                    footerBar1.TempLogging = Strings.FOOTER_COMMIT;

                    _device.CommitVariations(variations);
                }
            }
            else
            {
                footerBar1.TempLogging = Strings.FOOTER_NOCOMMIT;
                Log.Info(@"No variation to commit");
            }
        }

        private void fallDetctionSequenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Test(((ToolStripMenuItem)sender).Text, Enum_testMode.FALL);
        }

        private void motionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Test(((ToolStripMenuItem)sender).Text, Enum_testMode.MOTION);
        }

        /// <summary>
        /// The contact lookup is keyed by the text box's hash code. A box that was never registered
        /// throws KeyNotFoundException. The contact is enabled exactly when its number text is
        /// non-empty.
        /// </summary>
        private void tb_number_TextChanged(object sender, EventArgs e)
        {
            Boolean enabled = ((MetroTextBox)sender).Text.Length > 0;

            PhoneContactParameters tempCP = _phonebookDictionaryTbContact[sender.GetHashCode()];
            SetPhonebookStatus(enabled, tempCP);
        }

        private void tabsBlock_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        private void mBut_addressRefresh_Click(object sender, EventArgs e)
        {
            if (IsValidGPSLatLon())
                GetAddressFromGPS(true);
        }

        private void testQRCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var testQRForm = new TestQR())
            {
                testQRForm.ShowDialog();
                FocusMe();
            }
        }
        /// <summary>
        /// The sender keeps its BUTTON_2_CALL flag while every other contact loses it. BUTTON_2_SMS
        /// is cleared on all contacts, the sender included. As a result, button 2 ends up with one
        /// call target and no SMS target.
        /// </summary>
        private void PhoneContactButton2CallEnabled_eventHandler(object sender, EventArgs e)
        {
            foreach (var item in _phonebookDictionaryTbContact.Values.Where(item => item != sender))
                item.SetFlagFromExternal(Enum_configFlags.BUTTON_2_CALL, false);
            foreach (var item in _phonebookDictionaryTbContact.Values)
                item.SetFlagFromExternal(Enum_configFlags.BUTTON_2_SMS, false);
        }
        /// <summary>
        /// This mirrors the handler above: SMS stays only on the sender, and call is cleared on all
        /// contacts.
        /// </summary>
        private void PhoneContactButton2SMSEnabled_eventHandler(object sender, EventArgs e)
        {
            foreach (var item in _phonebookDictionaryTbContact.Values.Where(item => item != sender))
                item.SetFlagFromExternal(Enum_configFlags.BUTTON_2_SMS, false);
            foreach (var item in _phonebookDictionaryTbContact.Values)
                item.SetFlagFromExternal(Enum_configFlags.BUTTON_2_CALL, false);
        }

        /// <summary>
        /// Keeps AUTOTEST on the sender alone by clearing it on every other contact. The battery,
        /// low-credit and geofence handlers below do the same for their flags.
        /// </summary>
        private void PhoneContactAutotestEnabled_eventHandler(object sender, EventArgs e)
        {
            foreach (var item in _phonebookDictionaryTbContact.Values.Where(item => item != sender))
                item.SetFlagFromExternal(Enum_configFlags.AUTOTEST, false);
        }
        private void PhoneContactBatteryEnabled_eventHandler(object sender, EventArgs e)
        {
            foreach (var item in _phonebookDictionaryTbContact.Values.Where(item => item != sender))
                item.SetFlagFromExternal(Enum_configFlags.BATTERY, false);
        }

        private void pb_alarm_1_LowCreditSelectedEvent(object sender, EventArgs e)
        {
            foreach (var item in _phonebookDictionaryTbContact.Values.Where(item => item != sender))
                item.SetFlagFromExternal(Enum_configFlags.LOW_CREDIT, false);
        }
        private void pb_alarm_1_GeoFenceSelectedEvent(object sender, EventArgs e)
        {
            foreach (var item in _phonebookDictionaryTbContact.Values.Where(item => item != sender))
                item.SetFlagFromExternal(Enum_configFlags.GEOFENCE, false);
        }

        /// <summary>
        /// Shows the disclaimer only when it has not been suppressed and the sender has geofencing
        /// enabled. The dialog's NotShowAgain choice is stored in geofenceDisclaimer, which
        /// suppresses later prompts.
        /// </summary>
        private void pb_alarm_12_GeoFenceClickedEvent(object sender, EventArgs e)
        {
            if (geofenceDisclaimer || !((PhoneContactParameters) sender).GeoFence_enabled) return;

            var f = new GeofenceDisclaimer();
            f.ShowDialog();
            geofenceDisclaimer = f.NotShowAgain;
            f.Dispose();
        }

        /// <summary>
        /// The application update check, CheckUpdate(true), runs through SafeExecution like the
        /// device handlers.
        /// </summary>
        private void updateApplicationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log.Info(@"Application update requested by user");
            CrossThreadExecuter.SafeExecution(() =>
            {
                CheckUpdate(true);
            });
        }

        /// <summary>
        /// Uses two lookups: the button's hash code finds its text box, and that text box's hash
        /// code finds the contact parameters. The text box and then the contact data are cleared.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            _phonebookDictionaryButTb[sender.GetHashCode()].Text = " ";
            _phonebookDictionaryButTb[sender.GetHashCode()].Clear();
            var tempPCP = _phonebookDictionaryTbContact[_phonebookDictionaryButTb[sender.GetHashCode()].GetHashCode()];
            Log.Info($@"Clearing data in {tempPCP.Name}");

            tempPCP.ClearData();
        }

        /// <summary>
        /// Applies default values by calling SetDefaultValues(false), with no confirmation.
        /// </summary>
        private void setDefaultDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log.Info(@"Default parametere requested by user");
            SetDefaultValues(false);
        }

        /// <summary>
        /// Passes the form itself to _myMemory, which loads the configuration from it.
        /// </summary>
        private void loadConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log.Info(@"Load configuration requested by user");

            _myMemory.LoadConfiguration(this);
        }
        /// <summary>
        /// Passes the form to _myMemory for saving, in the same way as loading.
        /// </summary>
        private void saveConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log.Info(@"Save configuration requested by user");

            _myMemory.SaveConfiguration(this);
        }

        /// <summary>
        /// Ring-before-answer can only be edited while auto-answer is checked, and is disabled
        /// again as soon as it is unchecked.
        /// </summary>
        private void toggleControl2_CheckStateChanged(object sender, EventArgs e)
        {
            param_genericCall_ringBeforeAnswer.Enabled = param_genericCall_autoAnswerEnable.Checked;
        }
        /// <summary>
        /// The COM device is dropped only after confirmation, with "User request" passed as the
        /// reason.
        /// </summary>
        private void footerBar1_DisconnectRequestEvent(object sender, EventArgs e)
        {
            Log.Info(@"Device disconnection requested by user");
            if (TMetroMessageBox.MetroWarningMessageAccepted(this, Strings.ASK_DISCONNECTION,
                Strings.LABEL_WARNING))
                _device.DisconnectCOMDevice("User request");
        }
        /// <summary>
        /// Unlike disconnection, a connection request goes straight to _device without asking the
        /// user.
        /// </summary>
        private void footerBar1_ConnectRequestEvent(object sender, EventArgs e)
        {
            Log.Info(@"Device connection requested by user");
            _device.ConnectRequestEmulateUSBEvent();
        }
    }
}
