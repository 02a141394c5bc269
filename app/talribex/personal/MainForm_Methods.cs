/*
 * Supporting methods of the main configuration form. They switch the privileged and service views
 * by adding or removing tabs and changing the colour style. They also drive a GUI state machine
 * that shows the spinner, the password panel, the tab block, the wizard or the offline view, and
 * they start background checks for application and firmware updates. UpdateGuiStatus is the hub:
 * the other methods call it, often through CrossThreadExecuter.SafeExecution from task threads, to
 * go back to the remembered state or to WORKING. State shared across methods includes
 * GUI_actualStatus and GUI_previousStatus, the _device connection, the _firmwareUpdating flag and
 * the updater instances whose events are wired here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Talribex.Update;
using talribex.logger;
using talribex.personal.hardware;
using talribex.personal.Internationalization;
using talribex.T_controls;
using talribex.T_tools;
using MetroFramework.Controls;

namespace talribex.personal
{
    public sealed partial class MainForm : MetroFramework.Forms.MetroForm
    {
        #region supporting methods

        /// <summary>
        /// Toggles the super-user view. It sets UserIsSuperpippo and Superpippo together, switches
        /// the colour style, and adds or removes the extra tabs and the bal level and production
        /// date controls. Layout is suspended so all tab changes are applied in one pass, and
        /// Refresh then repaints.
        /// </summary>
        private void SuperpippoEnabler(bool superpippo)
        {
            UserIsSuperpippo = superpippo;
            Log.Info($"Super user mode: {superpippo}");

            SuspendLayout();
            if (!superpippo)
            {
                //superpippo disabled
                Superpippo = false;
                Style = MetroFramework.MetroColorStyle.Blue;
                // Each Contains check makes the call repeatable: a page is removed only if present
                // and added only if absent, so calling the method twice in a row leaves the same
                // tab set.
                if (mTabBlock.TabPages.Contains(mTab_superpippo))
                {
                    // Disabling does not remove mTab_appService and does not hide
                    // manualUpdateToolStripMenuItem; only ServiceModeEnabler(false) removes that
                    // tab.
                    mTabBlock.TabPages.Remove(mTab_superpippo);
                }

                if (mTabBlock.TabPages.Contains(mTab_appSettings))
                {
                    mTabBlock.TabPages.Remove(mTab_appSettings);
                }

                //metro
                //hide bal level
                mlbl_balLev.Hide();
                progress_balLev.Hide();
                //hide production date
                mlbl_productionDate.Hide();
                lbl_productionDate.Hide();
            }
            else
            {
                //superpippo enabled
                Superpippo = true;
                Style = MetroFramework.MetroColorStyle.Red;
                if (!mTabBlock.TabPages.Contains(mTab_superpippo))
                {
                    mTabBlock.TabPages.Add(mTab_superpippo);
                }

                if (!mTabBlock.TabPages.Contains(mTab_appSettings))
                {
                    mTabBlock.TabPages.Add(mTab_appSettings);
                }


                // Enabling super-user mode also brings in the service tab, so the super-user view
                // is a superset of the service view.
                if (!mTabBlock.TabPages.Contains(mTab_appService))
                {
                    mTabBlock.TabPages.Add(mTab_appService);
                }
                mTab_appService.Show();

                //metro
                //show bal level
                mlbl_balLev.Show();
                progress_balLev.Show();
                //show production date
                mlbl_productionDate.Show();
                lbl_productionDate.Show();
                //allow update
                manualUpdateToolStripMenuItem.Visible = true;
            }

            ResumeLayout();
            Refresh();
        }

        /// <summary>
        /// Shows or hides the service tab and switches between the orange and blue styles. The call
        /// order with SuperpippoEnabler matters. For example, ServiceModeEnabler(false) after
        /// SuperpippoEnabler(true) keeps the super-user tabs but sets the style to blue and removes
        /// the service tab.
        /// </summary>
        private void ServiceModeEnabler(bool service)
        {
            Log.Info($"Service mode: {service}");

            SuspendLayout();
            if (!service)
            {
                //service disabled
                Style = MetroFramework.MetroColorStyle.Blue;
                if (mTabBlock.TabPages.Contains(mTab_appService))
                {
                    mTabBlock.TabPages.Remove(mTab_appService);
                }
            }
            else
            {
                //service enabled
                Style = MetroFramework.MetroColorStyle.Orange;
                if (!mTabBlock.TabPages.Contains(mTab_appService))
                {
                    mTabBlock.TabPages.Add(mTab_appService);
                }

                //allow update
                manualUpdateToolStripMenuItem.Visible = true;
            }

            ResumeLayout();
            Refresh();
        }

        /// <summary>
        /// Builds lookup tables so that event handlers shared by the twelve phonebook rows can find
        /// the partner control of the sender. Keys are the GetHashCode values of the controls.
        /// Because a collection initializer calls Add, two controls with the same hash code would
        /// make this throw ArgumentException. This must run after the designer has created all the
        /// listed controls.
        /// </summary>
        private void CreateDictionaries()
        {
            Log.Info("Creating dictionaries...");

            //contact_number text box -> contact_status
            _phonebookDictionaryTbContact = new Dictionary<int, Controls.PhoneContactParameters>
            {
                {tb_number_1.GetHashCode(), pb_alarm_1},       //0
                {tb_number_2.GetHashCode(), pb_alarm_2},
                {tb_number_3.GetHashCode(), pb_alarm_3},
                {tb_number_4.GetHashCode(), pb_alarm_4},
                {tb_number_5.GetHashCode(), pb_alarm_5},
                {tb_number_6.GetHashCode(), pb_alarm_6},
                {tb_number_7.GetHashCode(), pb_alarm_7},
                {tb_number_8.GetHashCode(), pb_alarm_8},
                {tb_number_9.GetHashCode(), pb_alarm_9},
                {tb_number_10.GetHashCode(), pb_alarm_10},
                {tb_number_11.GetHashCode(), pb_alarm_11},
                {tb_number_12.GetHashCode(), pb_alarm_12},    //11
            };

            //contact_clear button -> contact_number text box
            _phonebookDictionaryButTb = new Dictionary<int, T_controls.MetroTextBoxWithRules>
            {

                {mbut_clear_1.GetHashCode(), tb_number_1},       //0
                {mbut_clear_2.GetHashCode(), tb_number_2},
                {mbut_clear_3.GetHashCode(), tb_number_3},
                {mbut_clear_4.GetHashCode(), tb_number_4},
                {mbut_clear_5.GetHashCode(), tb_number_5},
                {mbut_clear_6.GetHashCode(), tb_number_6},
                {mbut_clear_7.GetHashCode(), tb_number_7},
                {mbut_clear_8.GetHashCode(), tb_number_8},
                {mbut_clear_9.GetHashCode(), tb_number_9},
                {mbut_clear_10.GetHashCode(), tb_number_10},
                {mbut_clear_11.GetHashCode(), tb_number_11},
                {mbut_clear_12.GetHashCode(), tb_number_12},    //11
            };

            //icon dictionary
            _phonebookDictionaryIcons = new List<Controls.PhoneIcon>
            {
                phoneIcon_1,
                phoneIcon_2,
                phoneIcon_3,
                phoneIcon_4,
                phoneIcon_5,
                phoneIcon_6,
                phoneIcon_7,
                phoneIcon_8,
                phoneIcon_9,
                phoneIcon_10,
                phoneIcon_11,
                phoneIcon_12,
            };

            // Every status control starts from a null contact, so all twelve rows show the empty
            // state after creation.
            foreach (var contact in _phonebookDictionaryTbContact.Values)
            {
                SetPhonebookStatus(null, contact);
            }
        }

        /// <summary>
        /// Walks the control tree recursively. Tab pages, metro panels and table layouts are
        /// descended into, and any other control with a non-null Tag is registered in _myMemory.
        /// Containers themselves are never registered, even if tagged. Container types outside
        /// these three are not descended into, so tagged controls inside them are only registered
        /// if they carry a Tag themselves.
        /// </summary>
        private void AllocateToMemory(Control control)
        {
            Log.Debug($"Allocating {control.Name} data in memory");

            foreach (Control ctrl in control.Controls)
            {
                // Only these three container types are recursed; a control of any other type is
                // treated as a leaf.
                if (ctrl is MetroTabPage || ctrl is MetroPanel || ctrl is TableLayoutPanel)
                {
                    AllocateToMemory(ctrl);
                }
                else if (ctrl.Tag != null)
                {
                    _myMemory.AllocateControlInMemory(ctrl);
                }
            }
        }

        /// <summary>
        /// Switches the visible GUI to the given state. _PREVIOUS resolves to the last remembered
        /// state. LOADING, FW_SW_UPDATE and WIZARD act as overlays and are never remembered, so
        /// leaving them returns to the state underneath. For example, WORKING, then LOADING, then
        /// _PREVIOUS ends in WORKING. A call for the state already shown does nothing unless force
        /// is true.
        /// </summary>
        private void UpdateGuiStatus(Enum_state state, bool force = false)
        {
            // The _PREVIOUS request is handled entirely here and returns, so the switch below
            // never receives _PREVIOUS.
            if (state == Enum_state._PREVIOUS)
            {
                FocusMe();

                if (GUI_previousStatus == Enum_state.FW_SW_UPDATE)
                {
                    GUI_previousStatus = Enum_state.IDLE;
                }
                // This recursive call passes force false. It still redraws when leaving an
                // overlay, because GUI_actualStatus then holds the overlay state and not the
                // target.
                UpdateGuiStatus(GUI_previousStatus, false);
                return;
            }

            // The remembered state is updated before the equality check, so even a call that
            // returns early without redrawing still records the state.
            if (state != Enum_state._PREVIOUS &&
                state != Enum_state.LOADING &&
                state != Enum_state.FW_SW_UPDATE &&
                state != Enum_state.WIZARD)
            {
                GUI_previousStatus = state;
            }

            // Returning here skips every visual change. Pass force to rebuild the same state, for
            // example after the device connection changed.
            if (!force && GUI_actualStatus == state)
                return;
            Log.Info($"Change GUI state to {state}");

            GUI_actualStatus = state;

            SuspendLayout();

            //disable controls
            toolsToolStripMenuItem.Enabled = false;
            testToolStripMenuItem.Enabled = false;
            updateApplicationToolStripMenuItem.Enabled = false;
            deviceUpdateToolStripMenuItem.Enabled = false;
            loadConfigurationToolStripMenuItem.Enabled = false;
            saveConfigurationToolStripMenuItem.Enabled = false;
            useOfflineToolStripMenuItem.Enabled = false;
            reloadConfigurationToolStripMenuItem.Enabled = false;

            // wizard is null until the first WIZARD state, hence the null-conditional.
            wizard?.Hide();


            //Controls
            butt_commit.Hide();
            theSpinner.Hide();
            thePwdControl.Hide();
            mTabBlock.Hide();
            banner_usbPlug.Hide();
            footerBar1.ShowDisconnect = false;
            footerBar1.ShowConnect = false;

            // Repaints the fully hidden form before the new state's controls are shown.
            Refresh();

            switch (state)
            {
                // IDLE clears the typed password and selects the first tab. The connect button
                // appears only when a device object exists and reports CONNECTED. The USB banner
                // is not shown while _firmwareUpdating is set.
                case Enum_state.IDLE:
                    useOfflineToolStripMenuItem.Enabled = true;
                    thePwdControl.Password = string.Empty;
                    mTabBlock.SelectedIndex = 0;
                    updateApplicationToolStripMenuItem.Enabled = true;
                    footerBar1.ShowConnect = (_device != null) && _device.USBStatus == EnumUSBStatus.CONNECTED;
                    if (_device != null)
                    {
                        if (!_firmwareUpdating)
                        {
                            banner_usbPlug.SetMessageConnected(_device.USBStatus == EnumUSBStatus.CONNECTED);
                            banner_usbPlug.Show();
                        }
                    }
                    break;
                case Enum_state.LOADING:
                    theSpinner.Show();
                    theSpinner.BringToFront();
                    break;
                case Enum_state.FW_SW_UPDATE:
                    theSpinner.Show();
                    theSpinner.BringToFront();
                    break;
                // The password prompt takes keyboard focus and offers disconnect, but no
                // configuration menus.
                case Enum_state.PASSWORD_REQ:
                    thePwdControl.Show();
                    thePwdControl.BringToFront();
                    thePwdControl.Focus();
                    updateApplicationToolStripMenuItem.Enabled = true;
                    footerBar1.ShowDisconnect = true;
                    break;
                // WORKING is the only state that enables reload and device firmware update,
                // because both need a live device.
                case Enum_state.WORKING:
                    butt_commit.Show();
                    mTabBlock.Show();
                    reloadConfigurationToolStripMenuItem.Enabled = true;
                    loadConfigurationToolStripMenuItem.Enabled = true;
                    saveConfigurationToolStripMenuItem.Enabled = true;
                    toolsToolStripMenuItem.Enabled = true;
                    testToolStripMenuItem.Enabled = true;
                    updateApplicationToolStripMenuItem.Enabled = true;
                    footerBar1.ShowDisconnect = true;
                    deviceUpdateToolStripMenuItem.Enabled = true;
                    break;
                case Enum_state._PREVIOUS:
                    UpdateGuiStatus(GUI_previousStatus, false);
                    break;
                // The wizard is created once, placed at a fixed position and size, and its cancel
                // handler is subscribed only at creation. Later entries call Restart on the same
                // instance instead. Because WIZARD is never remembered, cancelling returns to the
                // state that was active before the wizard.
                case Enum_state.WIZARD:
                    if (wizard == null)
                    {
                        wizard = new Wizard();
                        Controls.Add(wizard);
                        wizard.Location = new Point(5, 96);
                        wizard.Size = new Size(1076, 475);
                        wizard.CancelEvent += (sender, args) =>
                        {
                            UpdateGuiStatus(Enum_state._PREVIOUS);
                        };
                    }
                    else
                    {
                        wizard.Restart();
                    }
                    wizard.Show();
                    break;
                // OFFLINE shows the tabs without a device. It clears param_password, keeps reload
                // disabled, and shows neither connect nor disconnect.
                case Enum_state.OFFLINE:
                    param_password.Value = string.Empty;
                    mTabBlock.Show();
                    reloadConfigurationToolStripMenuItem.Enabled = false;
                    loadConfigurationToolStripMenuItem.Enabled = true;
                    saveConfigurationToolStripMenuItem.Enabled = true;
                    toolsToolStripMenuItem.Enabled = true;
                    testToolStripMenuItem.Enabled = true;
                    updateApplicationToolStripMenuItem.Enabled = true;
                    break;
                // SetGuiLanguage and UploadFirmwareOnDevice use this state to blank the form
                // before the device is disposed or re-enumerated.
                case Enum_state.EMPTY:
                    // !!!!! qui non mettere nulla perchè è solo uno stato temporaneo per reinizializzare la form del device
                    break;
            }

            ResumeLayout();
        }

        /// <summary>
        /// Reverse-geocodes the GPS labels through the web geocoding service. The request is made
        /// at most once unless force is set. The flag is set before the request starts, so a failed
        /// lookup is not retried automatically.
        /// </summary>
        private void GetAddressFromGPS(bool force = false)
        {
            if (!IsValidGPSLatLon())
                return;

            if (alreadyGotGPSAddress && !force)
                return;
            alreadyGotGPSAddress = true;

            // The result arrives in webClient_DownloadStringCompleted with the form as user token.
            // The catch only covers errors raised while starting the request, such as building the
            // Uri; later failures reach the completed handler instead.
            using (WebClient client = new WebClient())
            {
                try
                {
                    Log.Info("Retrieving map info from Google API...");
                    client.DownloadStringCompleted += webClient_DownloadStringCompleted;

                    // The label texts go into the query unchanged, so they must already be in a
                    // decimal form the service accepts.
                    client.DownloadStringAsync(new Uri(string.Format("https://maps.googleapis.com/maps/api/geocode/json?latlng={0},{1}",
                                                                      lbl_GPSlatitude.Text, lbl_GPSlongitude.Text)), this);
                    Log.Info("Map download from Google API done");
                }
                catch (Exception)
                {
                    Log.Warning("Map download from Google API failed");
                    lbl_mapAddress.Text = "";
                }
            }
        }

        /// <summary>
        /// Only the latitude label is checked: it must be non-empty and not the "-" placeholder.
        /// The longitude is assumed to follow it.
        /// </summary>
        private bool IsValidGPSLatLon()
        {
            return !string.IsNullOrEmpty(lbl_GPSlatitude.Text) && lbl_GPSlatitude.Text != "-";
        }

        /// <summary>
        /// Shows the production date decoded from the serial. val must not be null and must be
        /// exactly eight characters; for example, "1234567" shows "-". An all-zero serial is logged
        /// as a warning, but its decoded ProductionDay is still written to the label.
        /// </summary>
        private void DecodeSerialToGetDate(string val)
        {
            if (val.Length != 8)
            {
                Log.Warning("No good device serial number");
                lbl_productionDate.Text = "-";
                return;
            }

            SerialNumber serial = new SerialNumber(val);
            // Each log call receives a condition, and the two conditions are complementary, so
            // exactly one of the two messages is intended for a given serial.
            Log.Info(serial.Serial != "00000000", $"Device serial number: {serial.Serial} - production date: {serial.ProductionDay.ToLongDateString()}");
            Log.Warning(serial.Serial == "00000000", $"Device serial number: {serial.Serial} - device not in production");

            lbl_productionDate.Text = serial.ProductionDay.ToLongDateString();
        }

        /// <summary>
        /// Restores default values for every control registered by AllocateToMemory, after a
        /// confirmation unless dontAskConfirm is true. Suspending layout avoids a relayout for each
        /// control that changes.
        /// </summary>
        private void SetDefaultValues(bool dontAskConfirm = false)
        {
            if (dontAskConfirm || TMetroMessageBox.MetroWarningMessageAccepted(this, Strings.DEFAULT_QUESTION, Strings.LABEL_WARNING))
            {
                SuspendLayout();
                Log.Info("Default parameters set");

                _myMemory.SetDefaultData();

                ResumeLayout();
            }
            else
            {
                Log.Info("Default parameters aborted");
            }

        }

        /// <summary>
        /// The culture is saved before the user is asked, so declining the restart still applies
        /// the new language at the next start. Accepting disposes _device, which must be non-null
        /// here. It then blanks the form, pauses the calling thread for half a second and raises
        /// RestartApplicationEvent.
        /// </summary>
        private void SetGuiLanguage(string langString)
        {
            ApplicationSettings.SetParameter(ApplicationSettings.SetPar.CULTURE, langString);
            ApplicationSettings.Save();
            Log.Info($"Language changed to: {langString}");

            if (TMetroMessageBox.Show(this, Strings.INFO_CHANGE_LANGUAGE, Strings.LABEL_WARNING, MetroMsgBoxButtons.YesNo, MetroMsgBoxIcon.Exclamation) == DialogResult.Yes)
            {
                Log.Info("Application restart after language change");

                _device.Dispose();
                UpdateGuiStatus(Enum_state.EMPTY);
                Thread.Sleep(500);
                RestartApplicationEvent?.Invoke(this, null);
            }
        }
        /// <summary>
        /// Passes straight through to HelperCreator with the selected language.
        /// </summary>
        private void LoadHelper(string intro, string name, string lang)
        {
            //caso normale lingua selezionata
            HelperCreator(intro, name, lang);
        }

        /// <summary>
        /// Opens the help window for a language. The prefix is built as intro, underscore,
        /// upper-cased language code and a trailing underscore; for example, intro "MAIN" with "it"
        /// gives "MAIN_IT_". Any previous helper is disposed first. When no data exists for a
        /// non-English language, an English helper is built and shown only if the user agrees. If
        /// the user declines, that helper stays assigned but hidden.
        /// </summary>
        private void HelperCreator(string intro, string name, string twoLetterIsoLanguage)
        {
            helper?.Dispose();
            helper = new helper.Helper(name, string.Format("{1}_{0}_", twoLetterIsoLanguage.ToUpper(), intro), this, Superpippo, true);

            if (helper.HasData)
            {
                helper.Icon = Icon;
                helper.Show();
                return;
            }
            // A helper without data is destroyed before any fallback is tried, so helper never
            // points at an empty instance when the fallback starts.
            TUtils.Destroy(ref helper);

            //caso se non c'è il file di help nella lingua dell'utente: propongo quello inglese
            if ((twoLetterIsoLanguage.ToUpper() != "EN"))
            {
                helper = new helper.Helper(name, string.Format("{1}_{0}_", "EN", intro), this, Superpippo, false);
                if (helper.HasData)
                {
                    if (TMetroMessageBox.Show(this, Strings.ASK_HELP_IN_ENGLISH, Strings.LABEL_INFO, MetroMsgBoxButtons.YesNo, MetroMsgBoxIcon.Information) == DialogResult.Yes)
                    {
                        helper.Icon = Icon;
                        helper.Show();
                    }
                }
            }

        }

        /// <summary>
        /// Checks for a newer application build. Each call builds a new Updater from the stored
        /// update server settings, the "exe" extension, the running assembly version and the
        /// prerelease and force flags, and subscribes progress handlers to it. The check runs on a
        /// background task. Every dialog and GUI change is routed back through
        /// CrossThreadExecuter.SafeExecution.
        /// </summary>
        private void CheckUpdate(bool requestedByUser)
        {
            _updater = new Updater(ApplicationMemory.UPDATE_HOST,
                                        ApplicationMemory.UPDATE_PORT,
                                        ApplicationMemory.UPDATE_USERNAME,
                                        ApplicationMemory.UPDATE_PASSWORD,
                                        ApplicationMemory.UPDATE_SOFTWARE_FTP_FOLDER,
                                        "exe",
                                        Assembly.GetExecutingAssembly().GetName().Version,
                                        _canGetPrerelease,
                                        _forceUpdate);
            {
                _updater.ProcessMessageEvent += updater_DownloadMessageEvent;
                _updater.PercentDownloadEvent += updater_percentDownloadEvent;

                Log.Info($"Checking for application update {(requestedByUser ? "requested by user" : "")}");
                Task.Factory.StartNew(() =>
                {
                    // Pool threads can be reused, so the name is set only if the thread has none
                    // yet.
                    if (Thread.CurrentThread.Name == null)
                        Thread.CurrentThread.Name = $"{GetHashCode()} Software update thread";
                    var checkResult = _updater.CheckUpdatePresence(out Version newVersion);

                    switch (checkResult)
                    {
                        case Enum_updateType.MajorNewVersion:
                        case Enum_updateType.PreNewVersion:
                            Log.Info("Application update available");
                            // An automatic check only informs the user. A check requested by the
                            // user asks before downloading.
                            if (!requestedByUser)
                            {
                                CrossThreadExecuter.SafeExecution(() =>
                                {
                                    //solo informo utente
                                    TMetroMessageBox.Show(this, string.Format(Strings.UPDATE_INFORMATION_WHEN_UPDATE_PRESENT_SOFTWARE + (checkResult == Enum_updateType.PreNewVersion ? " (prerelease)" : null), newVersion), Strings.LABEL_INFO, MetroMsgBoxButtons.Ok, MetroMsgBoxIcon.Information);

                                });
                            }
                            else
                            {
                                DialogResult fuck = DialogResult.None;
                                CrossThreadExecuter.SafeExecution(() =>
                                {
                                    //utente interroga , informo e chiedo conferma se procedere con update
                                    fuck = TMetroMessageBox.Show(this, string.Format(Strings.UPDATE_QUESTION_WHEN_UPDATE_PRESENT_SOFTWARE + (checkResult == Enum_updateType.PreNewVersion ? " (prerelease)" : null), newVersion), Strings.LABEL_INFO, MetroMsgBoxButtons.YesNo, MetroMsgBoxIcon.Question);
                                });

                                // On Yes the user picks a folder and the update is downloaded
                                // there. Download progress and the outcome come back through the
                                // event handlers subscribed above.
                                if (fuck == DialogResult.Yes)
                                {
                                    //utente vuole aggiornare
                                    string whereToPutUpdate = null;

                                    //scelta percorso
                                    CrossThreadExecuter.SafeExecution(() =>
                                    {
                                        FolderBrowserDialog fb = new FolderBrowserDialog
                                        {
                                            Description = Strings.UPDATE_FOLDERBROWSER_DESCRIPTION
                                        };
                                        if (fb.ShowDialog() == DialogResult.OK)
                                        {
                                            whereToPutUpdate = fb.SelectedPath;
                                        }
                                    });

                                    // Cancelling the folder dialog leaves the switch without
                                    // changing the GUI state.
                                    if (whereToPutUpdate == null)
                                    {
                                        //utente ha annullato 
                                        break;
                                    }

                                    //scarico
                                    _updater.DownloadUpdate(whereToPutUpdate);
                                }
                                else
                                {
                                    //utente non vuole aggiornare
                                    //reset programma
                                    CrossThreadExecuter.SafeExecution(() =>
                                    {
                                        UpdateGuiStatus(Enum_state._PREVIOUS);
                                    });
                                }
                            }
                            break;
                        // With no update, an automatic check stays silent. A user-requested check
                        // restores the previous state and reports that nothing is available.
                        case Enum_updateType.NoUpdate:
                            if (!requestedByUser)
                            {
                                break;
                            }

                            Log.Info("Application update not available (warn user)");
                            CrossThreadExecuter.SafeExecution(() =>
                            {
                                UpdateGuiStatus(Enum_state._PREVIOUS);
                                TMetroMessageBox.Show(this, Strings.UPDATE_MSG_NO_UPDATE_AVAILABLE, Strings.LABEL_INFO, MetroMsgBoxButtons.Ok, MetroMsgBoxIcon.Information);
                            });

                            break;
                        case Enum_updateType.NothingToDo:
                            break;
                        // An exception thrown here stays in the task started by StartNew and is
                        // not raised on the UI thread.
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                });
            }
        }
        /// <summary>
        /// Checks for newer device firmware using the number shown in lbl_fwVersion. If the label
        /// is not numeric, actFwVers is 0 and neither precheck stops the flow. A version at or
        /// below OBSOLETE_OOPS_VERSION stops with a warning. With onlyMinVersion, a version at or
        /// above REQUIRED_OOPS_VERSION also stops, so only versions below it continue to the server
        /// check.
        /// </summary>
        private void CheckFwUpdate(bool isInDFU, bool onlyMinVersion)
        {
            int.TryParse(lbl_fwVersion.Text, out int actFwVers);

            Log.Info("Checking for firmware update");
            
            //PREVERIFICA //versione hardware obsoleta non aggiornabile
            if (int.TryParse(lbl_fwVersion.Text, out int hardwareVersion) && hardwareVersion <= OBSOLETE_OOPS_VERSION)
            {
                TMetroMessageBox.Show(this, Strings.OLD_HARDWARE_WARNING, Strings.LABEL_WARNING, MetroMsgBoxButtons.Ok, MetroMsgBoxIcon.Warning);
                return;
            }

            //PREVERIFICA //versione inferiore a quella fissa da codice
            if (onlyMinVersion)
            {
                if (int.TryParse(lbl_fwVersion.Text, out hardwareVersion) && hardwareVersion >= REQUIRED_OOPS_VERSION)
                {
                    Log.Info("This device version is not critical");
                    return;
                }
                Log.Warning("This device version is critical for this app and should be updated!");
            }

            //verifico se ci sono aggiornamenti
            Version versionOnDevice = new Version(actFwVers, 1);
            
            // The firmware check never asks for prereleases or forces an update, and it looks for
            // "dfu" files in the firmware folder.
            _firmwareDownloader = new Updater(ApplicationMemory.UPDATE_HOST,
                                                        ApplicationMemory.UPDATE_PORT,
                                                        ApplicationMemory.UPDATE_USERNAME,
                                                        ApplicationMemory.UPDATE_PASSWORD,
                                                        ApplicationMemory.UPDATE_FIRMWARE_FTP_FOLDER,
                                                        "dfu", //dfu file
                                                        versionOnDevice,
                                                        false,
                                                        false);
            {
                _firmwareDownloader.ProcessMessageEvent += firmwareDownloader_ProcessMessageEvent;
                _firmwareDownloader.PercentDownloadEvent += firmwareDownloader_PercentDowloadEvent;

                Log.Info("Checking for firmware update");
                // The form is captured as owner for the NoUpdate message box shown from inside the
                // task.
                MainForm owner = this;
                Task.Factory.StartNew(() =>
                {
                    if (Thread.CurrentThread.Name == null)
                        Thread.CurrentThread.Name = $"{GetHashCode()} Firmware update thread";
                    Enum_updateType checkResult = _firmwareDownloader.CheckUpdatePresence(out Version newVersion);

                    switch (checkResult)
                    {
                        case Enum_updateType.MajorNewVersion:
                        case Enum_updateType.PreNewVersion:
                            Log.Info("Firmware update available");

                            DialogResult fuck = DialogResult.None;
                            CrossThreadExecuter.SafeExecution(() =>
                            {
                                fuck = TMetroMessageBox.Show(this, string.Format(Strings.UPDATE_QUESTION_WHEN_UPDATE_PRESENT_FIRMWARE + (checkResult == Enum_updateType.PreNewVersion ? " (prerelease)" : null), newVersion.Major), Strings.LABEL_INFO, MetroMsgBoxButtons.YesNo, MetroMsgBoxIcon.Question);
                            });

                            // On No, a device already in DFU mode is offered a manual update from
                            // a local file. Otherwise, or if that offer is also declined, the GUI
                            // returns to WORKING.
                            if (fuck == DialogResult.No)
                            {
                                bool res = false;
                                CrossThreadExecuter.SafeExecution(() =>
                                {
                                    res = (isInDFU) && (TMetroMessageBox.Show(this, "MANUAL UPDATE?", Strings.LABEL_INFO, MetroMsgBoxButtons.YesNo, MetroMsgBoxIcon.Question) == DialogResult.Yes);
                                });

                                if (res)
                                {
                                    CrossThreadExecuter.SafeExecution(() =>
                                    {
                                        ManualFirmwareUpdate();
                                    });
                                }
                                else
                                {
                                    CrossThreadExecuter.SafeExecution(() =>
                                    {
                                        UpdateGuiStatus(Enum_state.WORKING);
                                    });
                                }
                            }
                            else
                            {
                                // On Yes, the USB state is refreshed first. A disconnected device
                                // ends the case with no GUI change. Otherwise _firmwareUpdating is
                                // set, which keeps the USB banner hidden in IDLE, and the file is
                                // downloaded to the temp folder.
                                _device.ForceUSBCheckConnection();

                                if (_device.USBStatus == EnumUSBStatus.NOT_CONNECTED)
                                {
                                    break;
                                }

                                _firmwareUpdating = true;
                                _firmwareDownloader.DownloadUpdate(Path.GetTempPath());
                            }

                            break;
                        // The no-update message appears only for a full check, not for the
                        // minimum-version check, and AskForFirmwareFile is passed along with it.
                        // Either way the GUI returns to WORKING.
                        case Enum_updateType.NoUpdate:
                            Log.Info("Firmware update not available");
                            CrossThreadExecuter.SafeExecution(() =>
                            {
                                if (!onlyMinVersion)
                                {
                                    TMetroMessageBox.Show(owner, Strings.UPDATE_MSG_NO_UPDATE_AVAILABLE, Strings.LABEL_INFO, MetroMsgBoxButtons.Ok, MetroMsgBoxIcon.Information, AskForFirmwareFile);
                                }
                                UpdateGuiStatus(Enum_state.WORKING, false);
                            });
                            break;
                        case Enum_updateType.NothingToDo:
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                });
            }
        }

        /// <summary>
        /// Lets the user pick a local .dfu file. A cancelled dialog leaves FileName empty, which
        /// WriteFirmware ignores.
        /// </summary>
        private void ManualFirmwareUpdate()
        {
            OpenFileDialog dialog = new OpenFileDialog
            {
                Filter = @"Device firmware|*.dfu",
                Title = @"Firmware",
            };

            dialog.ShowDialog();
            FocusMe();

            WriteFirmware(dialog.FileName);
        }

        /// <summary>
        /// Copies the chosen file to a fixed temp name, overwriting any earlier copy, and records
        /// that path in _lastFirmwareDownloadedFile before starting the upload flow with
        /// confirmation.
        /// </summary>
        private void WriteFirmware(string filename)
        {
            if (string.IsNullOrEmpty(filename))
                return;

            Log.Info("Starting firmware update");
            _lastFirmwareDownloadedFile = Path.Combine(Path.GetTempPath(), "userlocal.dfu");
            File.Copy(filename, _lastFirmwareDownloadedFile, true);
            UploadFirmwareOnDevice(true);
        }


        /// <param name="methodFilter">True se lo uso dal download update perchè è da qualche altra parte che viene richiamato...</param>
        private void UploadFirmwareOnDevice(bool methodFilter)
        {
            CrossThreadExecuter.SafeExecution(() =>
            {
                UpdateGuiStatus(Enum_state.EMPTY);
                if ((methodFilter) && (TMetroMessageBox.Show(this, Strings.UPDATE_QUESTION_WANT_UPDATE_FIRMWARE, Strings.UPDATE_MSG_DONE, MetroMsgBoxButtons.YesNo, MetroMsgBoxIcon.Question) == DialogResult.Yes))
                {
                    _device.ForceUSBCheckConnection();
                    switch (_device.USBStatus)
                    {
                        case EnumUSBStatus.NOT_CONNECTED:
                            UpdateGuiStatus(Enum_state.EMPTY);
                            break;
                        case EnumUSBStatus.CONNECTED:
                            _device.SendDFUCommand();
                            _device.DisconnectCOMDevice("Update firmware requests");
                            break;
                        case EnumUSBStatus.DFU:
                            device_ConnectedDFUDeviceEvent(this, EventArgs.Empty);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    UpdateGuiStatus(Enum_state.WORKING);
                }
            });
        }

        /// <summary>
        /// Pushes the current international code into every PhoneTextControl that is a direct child
        /// of table_alarmDestLabels. Nested controls are not reached.
        /// </summary>
        private void UpdatePhoneTextControls()
        {
            foreach (Controls.PhoneTextControl c in table_alarmDestLabels.Controls.OfType<Controls.PhoneTextControl>())
            {
                c.RegionalCode = param_genericCall_internationalCode.Value;
            }
        }

        /// <summary>
        /// Sets the default international code, then propagates it to the phone controls. This must
        /// run after those controls exist.
        /// </summary>
        private void InitPhoneTextControls()
        {
            param_genericCall_internationalCode.Value = "+39";
            UpdatePhoneTextControls();
        }
        #endregion
    }
}
