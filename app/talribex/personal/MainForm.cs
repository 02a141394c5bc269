/*
 * Builds and drives the main window of a desktop tool that talks to a connected device over a
 * serial or DFU link. The constructor shows a splash screen on a pool thread, builds the password
 * control and spinner, strips debug, test and hidden tabs, then creates the DeviceInterface,
 * subscribes to its events and starts it. Device events arrive off the UI thread and are
 * marshalled through CrossThreadExecuter before touching controls. A typical session goes:
 * update-init loads the spinner, count events advance it, the empty-queue event asks for the
 * password or switches to WORKING, and decoded answers fill the status labels and gauges.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using talribex.logger;
using talribex.personal.Controls;
using talribex.personal.hardware;
using talribex.personal.hardware.Protocol;
using talribex.personal.Internationalization;
using talribex.T_controls;
using talribex.T_FTools.dev;
using talribex.T_tools;

namespace talribex.personal {
	public sealed partial class MainForm : MetroFramework.Forms.MetroForm {
		#region Constructors and GUI related

		Enum_state GUI_previousStatus = Enum_state.IDLE;

		public MainForm(CultureInfo culture, Customization customization, bool forceUpdate, bool prerelease, bool superpippo, bool servicemode, string ForceCOM, int ForcedVersion) {


			// Creo un piccolo splash screen con tutti i controlli, per ingannare l'attesa
			bool done = false;
			// The splash lives on a thread-pool thread and pumps its own messages with DoEvents
			// until the constructor sets done near its end. It then lingers 200 ms before closing.
			ThreadPool.QueueUserWorkItem((_) => {
				Thread.CurrentThread.Name = $"{this.GetHashCode()} Splash screen";
				using (var x = new Splash(superpippo)) {
					x.Show();
					while (!done) {
						Application.DoEvents();
						}
					Thread.Sleep(200);
					x.Close();
					}
				return;
				});

			// Crea un oggetto "a caso" per caricare la DLL "talribex.data"
			var dataLoadingTrigger = new talribex.T_data.Phone.PhoneNumberData("00390123456789", null, false);



			// Imposto la culture se specificato in avvio
			if (culture != null) {
				// Both cultures are set on the constructing thread only. They must be set before
				// InitializeComponent so the designer-loaded resources and the message-box culture
				// below pick up the chosen language.
				Thread.CurrentThread.CurrentCulture = culture;
				Thread.CurrentThread.CurrentUICulture = culture;
				}

			// Initial crossthread executer

			CrossThreadExecuter = new ControlExtensions_nonStatic(this);



			// Cambia la lingua "globalmente" per i controlli
			TMetroMessageBox.ChangeCulture(Thread.CurrentThread.CurrentUICulture);

			// And I inform the user
			Log.Info($"Actual application culture: {Thread.CurrentThread.CurrentUICulture.EnglishName}");



			// Stored flags that control whether prerelease builds may be offered and whether an
			// update is forced.
			_canGetPrerelease = prerelease;
			_forceUpdate = forceUpdate;

			// Ereditati
			InitializeComponent();


			// Crea il password control
			thePwdControl = new PasswordControl() {
				BackColor = Color.White,
				ForeColor = Color.Black,
				Name = "thePwdControl",
				Password = null,
				UseCustomBackColor = true,
				UseSelectable = true,
				Anchor = AnchorStyles.None,
				Prompt = Strings.DEFAULT_PASSWORD
				};
			this.Controls.Add(thePwdControl);

			// The form icon and logo come from ApplicationMemory, so every customization shares
			// them.
			Icon = ApplicationMemory.ICON_FILE_NAME;


			// Only the BELBEDEX customization gets its own spinner type; every other value falls
			// back to Oops.
			if (customization == Customization.BELBEDEX) theSpinner = new oops_belbedex();
			else theSpinner = new Oops();

			// The spinner is sized, styled and added by hand because its concrete type depends on
			// the customization chosen above. Its fixed Location is overwritten when it is
			// centered further down.
			theSpinner.Anchor = AnchorStyles.None;
			theSpinner.BackColor = Color.White;
			theSpinner.Location = new Point(762, 810);
			theSpinner.MaximumSize = theSpinner.MinimumSize = theSpinner.Size = new Size(600, 200);
			theSpinner.Name = "theSpinner";
			theSpinner.BorderStyle = BorderStyle.FixedSingle;
			theSpinner.UseCustomBackColor = true;
			theSpinner.UseSelectable = true;

			Controls.Add(theSpinner);
			pict_logo.Image = ApplicationMemory.IMAGE_REDIM_LOGO;



			// Controlli telefonici registro telefonico
			tb_number_1.PhoneNumberError += Tb_number_PhoneNumberError;
			// All twelve phone-number boxes share one error handler, which tells them apart
			// through sender.
			tb_number_2.PhoneNumberError += Tb_number_PhoneNumberError;
			tb_number_3.PhoneNumberError += Tb_number_PhoneNumberError;
			tb_number_4.PhoneNumberError += Tb_number_PhoneNumberError;
			tb_number_5.PhoneNumberError += Tb_number_PhoneNumberError;
			tb_number_6.PhoneNumberError += Tb_number_PhoneNumberError;
			tb_number_7.PhoneNumberError += Tb_number_PhoneNumberError;
			tb_number_8.PhoneNumberError += Tb_number_PhoneNumberError;
			tb_number_9.PhoneNumberError += Tb_number_PhoneNumberError;
			tb_number_10.PhoneNumberError += Tb_number_PhoneNumberError;
			tb_number_11.PhoneNumberError += Tb_number_PhoneNumberError;
			tb_number_12.PhoneNumberError += Tb_number_PhoneNumberError;

			// Each phone box is linked to its own icon control by index, so box N shows its state
			// on phoneIcon_N.
			tb_number_1.Icon = phoneIcon_1;
			tb_number_2.Icon = phoneIcon_2;
			tb_number_3.Icon = phoneIcon_3;
			tb_number_4.Icon = phoneIcon_4;
			tb_number_5.Icon = phoneIcon_5;
			tb_number_6.Icon = phoneIcon_6;
			tb_number_7.Icon = phoneIcon_7;
			tb_number_8.Icon = phoneIcon_8;
			tb_number_9.Icon = phoneIcon_9;
			tb_number_10.Icon = phoneIcon_10;
			tb_number_11.Icon = phoneIcon_11;
			tb_number_12.Icon = phoneIcon_12;


			// The GUI starts in the EMPTY state before any device object exists, with the second
			// argument set to true.
			UpdateGuiStatus(Enum_state.EMPTY, true);

			Text = Application.ProductName;

			Refresh();

			// Layout stays suspended from here until ResumeLayout at the end of the constructor.
			// Height is fixed first because the centering below reads ClientSize. For example, a
			// client width of 1000 and the spinner's width of 600 give Left = (1000 - 600) / 2 =
			// 200.
			SuspendLayout();
			Height = 600;
			theSpinner.Left = (ClientSize.Width - theSpinner.Width) / 2;
			theSpinner.Top = (ClientSize.Height - theSpinner.Height) / 2;


			mTabBlock.SelectedIndexChanged += this.tabsBlock_SelectedIndexChanged;


			// The debug menu entry is removed from the menu strip and then destroyed, so it can
			// never be reached.
			mainMenu.Items.Remove(debugToolStripMenuItem);
			TUtils.Destroy(ref debugToolStripMenuItem);

			// Crea i vari dizionari dei settaggi
			_myMemory = new hardware.DeviceMemory(Thread.CurrentThread.CurrentCulture);

			// Toglie il bottone di commit visto che non lo uso
			butt_commit.Hide();


			// InitialConfig password control
			thePwdControl.Left = (ClientSize.Width - thePwdControl.Width) / 2;
			// Registers an extra password string on the control alongside the handlers for its
			// special, superpippo, service-mode, right and wrong password events.
			thePwdControl.SetSpecialPassword("TESTQR");
			thePwdControl.SpecialEvent += this.thePwdControl_SpecialEvent;
			thePwdControl.SuperpippoEvent += this.thePwdControl_SuperpippoEvent;
			thePwdControl.ServiceModeEvent += this.thePwdControl_ServiceModeEvent;
			thePwdControl.RightPasswordEvent += this.thePwdControl_RightPassword;
			thePwdControl.WrongPasswordEvent += this.thePwdControl_WrongPassword;


			thePwdControl.Top = (ClientSize.Height - thePwdControl.Height) / 2;

			// Posiziona il banner in mezzo alla finestra
			banner_usbPlug.Left = (ClientSize.Width - banner_usbPlug.Width) / 2;
			banner_usbPlug.Top = (ClientSize.Height - banner_usbPlug.Height) / 2;

			// Posiziona sempre la prima tab
			mTabBlock.SelectedIndex = 0;

			// Crea i dizionari per la connessione
			CreateDictionaries();

			// Sets the text encoding the shared string/array helpers use, ahead of any device
			// traffic.
			T_StringAndArrayTools.EncodingMode = Encoding.UTF8;

			// The device layer gets the window handle, the forced firmware version (negative means
			// not forced, see the warning below), the forced COM port and the form itself.
			_device = new DeviceInterface(this.Handle, ForcedVersion, ForceCOM, this);

			// Every handler is attached before Start is called further down, so none is missing
			// once the device layer begins running.
			_device.ConnectedCOMDeviceEvent += this.device_ConnectedCOMDeviceEvent;
			_device.ConnectedDFUDeviceEvent += this.device_ConnectedDFUDeviceEvent;
			_device.DisconnectedDeviceEventLogical += this.device_DisconnectedDeviceEvent_logical;
			_device.DisconnectedDeviceEventPhysical += this.device_DisconnectedDeviceEvent_physical;

			_device.AnswerReceivedEvent += this.device_AnswerReceivedEvent;
			_device.CommandUnsupportedEvent += _device_CommandUnsupportedEvent;
			_device.InvalidParamSizeEvent += _device_InvalidParamSizeEvent;
			_device.UpdateParamFailEvent += _device_UpdateParamFailEvent;

			_device.ReceivedCorruptedDataEvent += device_ReceivedCorruptedDataEvent;


			// Questi puoi girarli dalla GUI
			_device.CheckSerialPortEvent += device_CheckSerialPortEvent;
			_device.EmptyParametersQueueEvent += device_EmptyQueueEvent;
			_device.CountParameterUpdateEvent += device_CountElementsUpdateEvent;
			_device.ParameterUpdateInitEvent += device_ParameterUpdateInitEvent;

			// Test mode

			Controls.Remove(lbl_testmode);
			// The test-mode label, the collaudo tab and the acceptance tab are removed from their
			// parents and destroyed, so later code never sees them in mTabBlock.
			TUtils.Destroy(ref lbl_testmode);

			//If you remove these lines the collaudo mode will be activated
			mTab_collaudo.Hide();
			mTabBlock.Controls.Remove(mTab_collaudo);
			TUtils.Destroy(ref mTab_collaudo);

			// accettazione pannello (enabled only with special command)
			mTab_accettazione.Hide();
			mTabBlock.Controls.Remove(mTab_accettazione);
			TUtils.Destroy(ref mTab_accettazione);

			// Initial config of some custom controls
			AllocateToMemory(this.mTabBlock);

			// Only non-negative ForcedVersion values count as a forced version.
			if (ForcedVersion >= 0) Log.Warning($"Devices version will be forced to {ForcedVersion} as user request");

			SuperpippoEnabler(superpippo);
			
			// Service mode is considered only when superpippo mode is off. When superpippo is on,
			// the servicemode argument is ignored.
			if (!superpippo) ServiceModeEnabler(servicemode);

			// Starts the device layer only after all controls and handlers are ready.
			_device?.Start();


			// Swaps the "[DEVICE]" placeholder for the configured device name in the device-ID
			// prompt and the guide menu item.
			SetDeviceNameIntoStrings(Controls, ApplicationMemory.DEVICE_NAME);

			ResumeLayout();

			// Lets the splash thread leave its loop and close itself.
			done = true;

			Show();
			this.FocusMe();
			}

		void SetDeviceNameIntoStrings(Control.ControlCollection controls, string deviceName) {

			// The placeholder is replaced on these two texts only, using
			// ApplicationMemory.DEVICE_NAME rather than the arguments.
			param_deviceID.Prompt = param_deviceID.Prompt.Replace("[DEVICE]", ApplicationMemory.DEVICE_NAME);
			helpyOopsGuideToolStripMenuItem.Text = helpyOopsGuideToolStripMenuItem.Text.Replace("[DEVICE]", ApplicationMemory.DEVICE_NAME);

			}

		static void ReplaceDeviceName(Control ctl) {
			ctl.Text = ctl.Text.Replace("[DEVICE]", ApplicationMemory.DEVICE_NAME);
			}

		/// <summary>
		/// A value enables or disables the phonebook entry, while null clears its data. The work is
		/// marshalled to the UI thread.
		/// </summary>
		static void SetPhonebookStatus(bool? enabled, PhoneContactParameters dest) {
			CrossThreadExecuter.SafeExecution(() => {
				if (enabled.HasValue) dest.SetAvailable(enabled.Value);
				else dest.ClearData();
				});
			}

		/// <summary>
		/// Maps the protocol's INVALID marker to "-" for display. Any other value passes through
		/// unchanged.
		/// </summary>
		static string CheckForInvalid(string value) => value == INVALID ? "-" : value;

		/// <summary>
		/// Walks the control tree recursively through tab pages and panels. Labels named "lbl_"
		/// reset to "-", rule text boxes become empty, and other resettable controls clear their
		/// data. Every child, containers included, is then unlocked if it is lockable.
		/// </summary>
		static void ClearAll(Control control) {
			foreach (Control item in control.Controls) {
				if (item is TabPage || item is Panel) ClearAll(item);
				else if (item.Name.StartsWith("lbl_")) item.Text = "-";
				else if (item is MetroTextBoxWithRules) item.Text = String.Empty;
				// I combo sono compresi nel primo che semplicemente ignoro.
				// I bottoni e le label vengono ignorate

				else (item as iResettable)?.ClearData();

				(item as iLockable)?.Lock(false);
				}
			}

		/// <summary>
		/// Item1 and Item2 of the event data fill the PHONE_ERROR message. Outside the WORKING
		/// state errors are ignored, so loading data from the device raises no prompts.
		/// </summary>
		void Tb_number_PhoneNumberError(object sender, GenericDataArgs<Tuple<string, string>> e) {

			// Se non sto lavorando col device non faccio nulla
			if (GUI_actualStatus != Enum_state.WORKING) return;

			var answer = TMetroMessageBox.Show(this,
				string.Format(Strings.PHONE_ERROR, e.Data.Item1, e.Data.Item2),
				Strings.LABEL_WARNING,
				MetroMsgBoxButtons.YesNo,
				MetroMsgBoxIcon.Hand);

			// Yes keeps the number and marks the warning as accepted. Any other answer forces the
			// box's validation to fail.
			if (answer == DialogResult.Yes) {
				// avviso il controllo che il numero di telefono è stato accettato
				(sender as PhoneTextControl).AcceptWarned();
				}
			else
				// annullo il valore digitato
				(sender as MetroTextBoxWithRules).ForceValidationResult(false);

			}

		#endregion

		#region GUI Events

		void MainForm_Load(object sender, EventArgs e) {

			Log.Info("Loading main interface...");

			// The geofence sliders and toggle start from the geofence control's current settings,
			// so the two agree at load time.
			mtrack_inoutdistance.Value = (Int32)geoCoordinatesControl.GetSetting(GeofenceControl.Enum_settings.FENCE_INNER_OUTER_DISTANCE);
			mtrack_minumumFenceSize.Value = (Int32)geoCoordinatesControl.GetSetting(GeofenceControl.Enum_settings.MINIMUM_INNER_SIDE_SIZE);
			mTog_showOuterArea.Checked = (Boolean)geoCoordinatesControl.GetSetting(GeofenceControl.Enum_settings.SHOW_OUTER_FENCE);
			}

		/// <summary>
		/// Controllo infine se c'era in esecuzione il protocollo seriale e lo chiudo
		/// </summary>
		void MainForm_FormClosing(object sender, FormClosingEventArgs e) {

			Log.Info($"Main form closing. Reason: {e.CloseReason}");

			// Comportamento standard in caso di chiusura automatica
			if (e.CloseReason != CloseReason.UserClosing && e.CloseReason != CloseReason.WindowsShutDown || _hasbennupdated) {
				CrossThreadExecuter.SafeExecution(() => footerBar1.TempLogging = Strings.FOOTER_CLOSINGAPPLICATION);
				_device.DisconnectCOMDevice("Closing application");
				return;
				}


			// Chiedo se essere sicuro in caso di chiusura con applicazione collegata
			if (TMetroMessageBox.Show(this, Strings.ASK_ON_EXIT, Strings.LABEL_EXIT, MetroMsgBoxButtons.YesNo, MetroMsgBoxIcon.Question) != DialogResult.No) return;

			Log.Info("Closing procedure aborted by user");
			// Se si annulla l'uscita ritorno in normale esecuzione
			e.Cancel = true;
			}
		#endregion

		/// <summary>
		/// Runs on the UI thread: it warns the user about the serial port, logs the error and drops
		/// the GUI back to IDLE.
		/// </summary>
		private void device_CheckSerialPortEvent(object sender, EventArgs e) {

			// Dal thread corrente
			CrossThreadExecuter.SafeExecution(() => {

				TMetroMessageBox.Show(this, Strings.MSGBOX_CHECKSERIAL, Strings.MSGBOX_WARNING, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Error);

				Log.Error("Serial port issues reported to user");

				UpdateGuiStatus(Enum_state.IDLE);

				});
			}

		private void device_ParameterUpdateInitEvent(object sender, GenericDataArgs<int> e) {

			CrossThreadExecuter.SafeExecution(() => {

				Log.Info("Starting device update process");


				// Init the number of commands to send
				if (e.Data <= 0) return;
				// Inizializza la progress bar
				theSpinner.LoadSpinner(e.Data, Strings.SPINNER_UPDATING, modalByDefault: true, mode: Oops.Enum_spinnerMode.UPDATING);
				// The spinner runs in modal UPDATING mode with e.Data steps, and the GUI enters
				// LOADING until the queue empties.
				UpdateGuiStatus(Enum_state.LOADING);

				});
			}

		private void device_CountElementsUpdateEvent(object sender, GenericDataArgs<int> e) {

			CrossThreadExecuter.SafeExecution(() => {

				// The footer text and the spinner step change inside one layout suspension for
				// each count received.
				this.SuspendLayout();
				footerBar1.TempLogging = Strings.FOOTER_EXCHANGEDATA;
				theSpinner.UpdateSpinner(e.Data);
				this.ResumeLayout();
				});
			}


		private void device_EmptyQueueEvent(object sender, EventArgs e) {

			// Quando la coda è vuota elimina il contenuto, imposta il comportamento e mostra i contenuti

			CrossThreadExecuter.SafeExecution(() => {

				Log.Info("End of device communication");

				footerBar1.TempLogging = Strings.FOOTER_APPLICATIONREADY;

				// Se non c'è già la passord imposta l'eventuale default
				if (string.IsNullOrEmpty(thePwdControl.Password)) {
					Log.Info("Asking password to user");
					thePwdControl.Password = param_password.Value;
					UpdateGuiStatus(Enum_state.PASSWORD_REQ);
					}
				else {
					// Altrimenti visualizzo direttamente e segnalo il corretto funzionamento
					Log.Info("User already authenticated");
					UpdateGuiStatus(Enum_state.WORKING);
					}

				});
			}

		#region Received answers routines

		void device_AnswerReceivedEvent(object sender, GenericDataArgs<Answer> e) {

			// Answers arriving while the form is disposing are dropped before any marshalling.
			if (this.Disposing) return;

			// Both log lines run on the device thread before the switch is marshalled to the UI.
			Log.Debug($"Code: {e.Data.Code} / {e.Data.ParameterCode})");
			Log.Debug($"Code: {e.Data.DataArrayClean.ByteArrayToString()})");
			CrossThreadExecuter.SafeExecution(() => {

				switch (e.Data.Code) {
					case Enum_commandCode.COMMAND_GET:
						DecodeAndStoreParameter(e.Data);
						break;

					case Enum_commandCode.COMMAND_GET_FWVERSION:
						lbl_fwVersion.Text = (String)e.Data.DataObj;
						Log.Info($"Firmware version: {e.Data.DataObj}");
						// An empty version returns from the lambda, so no version-based
						// adjustments are made and no further reads are queued.
						if (string.IsNullOrEmpty(lbl_fwVersion.Text)) return;

						// Controllo versione firmware per disabilitare e pulire alcuni parametri
						SetGraphicalModsBasedOnVersion(lbl_fwVersion.Text);

						// Leggo anche gli altri comandi praticamente in coda
						_device.AskMainThings(Convert.ToUInt32(lbl_fwVersion.Text));
						break;

					case Enum_commandCode.COMMAND_GET_BUILD_DATE:
						lbl_fwDate.Text = ((DateTime)e.Data.DataObj).ToShortDateString();
						break;

					case Enum_commandCode.MODULE_FIND:
						// The text is split on CR/LF with empty parts dropped, and exactly three
						// lines are required: "lat,long", then the date, then the time. For
						// example, "a,b\r\nD\r\nT" gives latitude a, longitude b, date D and time
						// T. Any other line count leaves the GPS labels untouched.
						var encodedString = ((string)e.Data.DataObj).Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

						if (encodedString.Length != 3)
							break;

						var lalong = encodedString[0].Split(new char[] { ',' });
						if (lalong.Length == 2) {
							lbl_GPSlatitude.Text = CheckForInvalid(lalong[0]);
							lbl_GPSlongitude.Text = CheckForInvalid(lalong[1]);
							}
						lbl_GPStime.Text = CheckForInvalid(encodedString[2]);
						lbl_GPSDate.Text = CheckForInvalid(encodedString[1]);

						break;

					case Enum_commandCode.MODULE_UTCDATE:

						lbl_UTCdate.Text = CheckForInvalid((String)e.Data.DataObj);

						break;

					case Enum_commandCode.MODULE_UTCTIME:
						lbl_UTCtime.Text = CheckForInvalid((String)e.Data.DataObj);
						break;

					case Enum_commandCode.BATTERY_LEVEL:
						lbl_batteryVoltage.Text = (String)e.Data.DataObj;
						break;

					case Enum_commandCode.MODULE_SIGNAL:
						// Values of 254 and above mean the reading is uncertain, and Value keeps
						// its previous number. Below that the level is shown, green from 2 up and
						// yellow otherwise: 1 turns yellow, 3 turns green.
						if ((Int32)e.Data.DataObj >= 254) {
							bank_GPSLevel.NotSure = true;

							}
						else {

							bank_GPSLevel.NotSure = false;
							bank_GPSLevel.Value = (Int32)e.Data.DataObj;

							bank_GPSLevel.Style = bank_GPSLevel.Value >= 2 ? MetroFramework.MetroColorStyle.Green : MetroFramework.MetroColorStyle.Yellow;
							}

						break;

					case Enum_commandCode.MODULE_GSMLEVEL:
						switch (((Int32)e.Data.DataObj)) {
							// 255 means initializing (yellow) and 254 means in a call (silver).
							// Both show the bar as uncertain.
							case 255:    // GSM State = initialization
								progr_gsm.NotSureColor = MetroFramework.MetroColorStyle.Yellow;
								progr_gsm.NotSure = true;
								lbl_GSMState.Text = Strings.GSMSTATE_INIT;
								break;

							case 254:    // GSM State = In call
								progr_gsm.NotSureColor = MetroFramework.MetroColorStyle.Silver;
								progr_gsm.NotSure = true;
								lbl_GSMState.Text = Strings.GSMSTATE_INCALL;
								break;

							// Levels 1 to 4 mean the module is running. An IMEI request is sent
							// each time, and the bar is green from 2 and yellow at 1. Zero and any
							// other value only reset the state label.
							case 1:
							case 2:
							case 3:
							case 4:

								// initiate the polling if not polling
								_device.RequestImei();

								progr_gsm.NotSure = false;
								progr_gsm.Value = (Int32)e.Data.DataObj;
								progr_gsm.Style = progr_gsm.Value >= 2 ? MetroFramework.MetroColorStyle.Green : MetroFramework.MetroColorStyle.Yellow;
								lbl_GSMState.Text = CheckForInvalid(Strings.GSMSTATE_RUNNING);

								break;

							default:
								lbl_GSMState.Text = "-";
								break;


							}

						break;


					case Enum_commandCode.MODULE_IMEI:
						lbl_IMEI.Text = CheckForInvalid((String)e.Data.DataObj);
						break;


					case Enum_commandCode.FIRMWARE_MODEL:
						lbl_ModuleInfo.Text = CheckForInvalid((String)e.Data.DataObj);
						break;

					case Enum_commandCode.DEVICE_CALL:

						// Values are applied only while the level bar is visible. The 254+
						// uncertain rule and the 2 threshold match the GPS signal case above.
						if (progress_balLev.Visible) {

							if ((Int32)e.Data.DataObj >= 254) {
								progress_balLev.NotSure = true;
								}
							else {
								progress_balLev.NotSure = false;
								progress_balLev.Value = (Int32)e.Data.DataObj;
								progress_balLev.Style = progress_balLev.Value >= 2 ? MetroFramework.MetroColorStyle.Green : MetroFramework.MetroColorStyle.Yellow;
								}
							}

						break;

					case Enum_commandCode.DEVICE_GPSSPEED:
						lbl_GPSSpeed.Text = CheckForInvalid((String)e.Data.DataObj);
						break;

					case Enum_commandCode.DEVICE_GPSDIRECTION:
						lbl_GPSDirection.Text = CheckForInvalid((String)e.Data.DataObj);
						break;

					case Enum_commandCode.DEVICE_ICCID:
						// This answer only confirms the command and shows a done message.
						TMetroMessageBox.Show(this, Strings.DONE, Strings.LABEL_INFO, false);
						break;

					default:
						break;
					}
				});
			}

		private void device_ReceivedCorruptedDataEvent(object sender, EventArgs e) {
			Log.Error("Corrupted data received");
			}



		/// <summary>
		/// This handler and the two below react only to the ICCID command, each with its own
		/// warning. Other command codes are ignored.
		/// </summary>
		void _device_CommandUnsupportedEvent(object sender, GenericDataArgs<Answer> e) {


			if (this.Disposing) return;

			CrossThreadExecuter.SafeExecution(() => {

				switch (e.Data.Code) {
					case Enum_commandCode.DEVICE_ICCID:
						TMetroMessageBox.Show(this, Strings.NOT_SUPPORTED_COMMAND, Strings.LABEL_WARNING, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Exclamation);
						break;
					}

				});
			}

		void _device_InvalidParamSizeEvent(object sender, GenericDataArgs<Answer> e) {


			if (this.Disposing) return;

			CrossThreadExecuter.SafeExecution(() => {

				switch (e.Data.Code) {
					case Enum_commandCode.DEVICE_ICCID:
						TMetroMessageBox.Show(this, Strings.NO_ICCID_AVAILABLE, Strings.LABEL_WARNING, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Exclamation);
						break;
					}

				});
			}

		void _device_UpdateParamFailEvent(object sender, GenericDataArgs<Answer> e) {


			if (this.Disposing) return;

			CrossThreadExecuter.SafeExecution(() => {

				switch (e.Data.Code) {
					case Enum_commandCode.DEVICE_ICCID:
						TMetroMessageBox.Show(this, Strings.WRITE_COMMAND_ERROR, Strings.LABEL_WARNING, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Exclamation);
						break;
					}

				});
			}


		#endregion

		}

	}
