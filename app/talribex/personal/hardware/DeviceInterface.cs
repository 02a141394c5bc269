namespace talribex.personal.hardware {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO.Ports;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Timers;
    using System.Windows.Forms;
    using talribex.logger;
    using ZalvoTix;
    using talribex.personal.hardware.Protocol;
    using talribex.T_tools;

    /// <summary>This class abstracts the communication with the HelpyHuman device,
    /// it keeps a serial port opene to the device and
    /// through this lib you can invoke commands and receive back data</summary>
    public partial class DeviceInterface : IDisposable {
        #region Private Fields

        private static readonly object portLock = new object();
        private static Control form;
        private readonly USB _componentProvider;
        private uint actualVersion;
        private System.Timers.Timer answerTimeout;
        private short counter;
        private Logic genericDevice;
        private readonly int versionOverride;
        private bool imeiRequested;
        private bool disposedValue;

        private SerialPort operationalPort;

        #endregion Private Fields

        #region Events

        /// <summary>This event is triggered when a USB disconnection event is detected by the operating
        /// system
        /// it means that the logical device has been removed, this the easiest case, after
        /// this event the connection manager will ask if you
        /// want to reconnect the device again.</summary>
        public event GenericDataHandler<string> DisconnectedDeviceEventLogical;

        /// <summary>This event is triggered when a USB disconnection event is detected by the operating
        /// system
        /// it means that the logical device has been removed, this the case when a device is in DFU
        /// mode or not having the serial link enabled while
        /// the device is still physically attached to the system.</summary>
        public event EventHandler DisconnectedDeviceEventPhysical;

        /// <summary>This event is fired during the connection but before any other commands
        /// starts being sent.</summary>
        public event EventHandler ConnectedCOMDeviceEvent;

        /// <summary>This event means that the current device is in DFU mode and the logic of this
        /// library
        /// will be skipped.</summary>
        public event EventHandler ConnectedDFUDeviceEvent;

        /// <summary>This event means that while in connection there were too many devices attached, and
        /// this lib does not know what serial port to connect to.</summary>
        public event EventHandler DisconnectedTooManyDevicesEvent;

        /// <summary>This event is fired during the connection, when everything went well but a
        /// disconnection command was not sent while before the last disconnection.</summary>
        public event EventHandler AskUserToDisconnectAtStartupEvent;

        /// <summary>This event is fired, every time an answer is received by the remote device.</summary>
        public event GenericDataHandler<Answer> AnswerReceivedEvent;

        /// <summary>This event is fired, when an unsupported command is sent to the queue and rejected.</summary>
        public event GenericDataHandler<Answer> CommandUnsupportedEvent;

        /// <summary>This event is fired, when an unsupported error is received from the remote unit.</summary>
        public event GenericDataHandler<Answer> InvalidParamSizeEvent;

        /// <summary>This event is fired, when a NAK packet is received from the remote unit.</summary>
        public event GenericDataHandler<Answer> UpdateParamFailEvent;

        /// <summary>This event is fired, when data is received and bot packet after was not ok, the
        /// received NAK packet is not recognized either.</summary>
        public event EventHandler ReceivedCorruptedDataEvent;

        /// <summary>This event is fired when the serial port could not be opened and it tells to the UI
        /// to check the serial port.</summary>
        public event EventHandler CheckSerialPortEvent;

        #endregion Events

        #region Public Properties

        /// <summary>Gets the status of the current USB connection to the HelpyHuman™ device</summary>
        public EnumUSBStatus USBStatus {
            // Returns NONE while the component provider is missing instead of throwing.
            get {
                if (_componentProvider == null) {
                    return EnumUSBStatus.NONE;
                }

                return _componentProvider.IsUSBConnected;
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>This is a procedure that allow you to force manually a check for connection</summary>
        public void ForceUSBCheckConnection() {
            _componentProvider.SendVariation(true);
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// The timer is only restarted while the port exists and is open, so a closed link stops
        /// the periodic polling.
        /// </summary>
        private void StartAnswerTimeout(object sender, EventArgs e) {
            if (operationalPort != null) {
                if (operationalPort.IsOpen) {
                    answerTimeout?.Start();
                }
            }
        }

        private void OpenPort(string portName) {
            if (string.IsNullOrEmpty(portName)) {
                return;
            }

            talribex.logger.Log.Info(SymbolTree.FreeDatabase(1566) + portName);
            // Any earlier port is closed and disposed first so only one SerialPort is ever held in
            // operationalPort.
            ClosePort();
            operationalPort = new SerialPort(portName) {
                PortName = portName,
                BaudRate = 9600,
                DataBits = 8,
                StopBits = StopBits.One,
                DtrEnable = true,
                RtsEnable = false,
                WriteTimeout = 500
            };

            // The handler is attached before Open so no data that arrives just after opening is
            // missed.
            operationalPort.DataReceived += OnSerialDataReceived;
            // Open can throw; ConnectCOMDevice catches it and then reports through
            // CheckSerialPortEvent because the port is not open.
            operationalPort.Open();
        }

        private void ClosePort() {
            talribex.logger.Log.Info(SymbolTree.FreeDatabase(1615));
            // The lock serializes closing across all instances because portLock is static.
            lock (portLock) {
                try {
                    genericDevice?.ClearAllRequests();
                    if (operationalPort != null) {
                        if (operationalPort.IsOpen) {
                            talribex.logger.Log.Info(SymbolTree.FreeDatabase(1654));
                            operationalPort.DataReceived -= OnSerialDataReceived;

                            // Buffers are discarded only while the port is open, since these calls
                            // need an open port.
                            operationalPort.DiscardInBuffer();

                            operationalPort.DiscardOutBuffer();

                            operationalPort.Close();
                        }
                    }
                }
                catch (Exception ex) {
                    talribex.logger.Log.Error(SymbolTree.FreeDatabase(1707) + ex.Message);
                }
                finally {
                    if (operationalPort != null) {
                        // Removing a handler that is not attached does nothing, so detaching again
                        // here is harmless when the open branch already did it.
                        operationalPort.DataReceived -= OnSerialDataReceived;
                        operationalPort.Dispose();
                    }

                    // Cleared so later checks against null see that no port is in use.
                    operationalPort = null;
                }
            }
        }

        [Conditional("DEBUG")]
        public void RemoveTimer() {
            talribex.logger.Log.Info(SymbolTree.FreeDatabase(1754));
        }

        /// <summary>This procedure is used to intercept commands from the main WndProc and detect connection
        /// and disconnection before most of the loop.</summary>
        /// <param name="msg">The message.</param>
        /// <param name="wParam">The w parameter.</param>
        /// <param name="lParam">The l parameter.</param>
        /// <param name="handled">if set to <c>true</c> [handled].</param>
        public void ProcessWindowsMessage(int msg, IntPtr wParam, IntPtr lParam, ref bool handled) {
            _componentProvider.ProcessWindowsMessage(msg, wParam, lParam, ref handled);
        }

        public void Start() {
            talribex.logger.Log.Info(SymbolTree.FreeDatabase(1801));
            // The provider work is started on a thread pool task so Start returns at once.
            Task.Factory.StartNew(_componentProvider.CheckConnection);
        }

        private void OnUSBStatusChanged(object sender, (EnumUSBStatus, bool) status) {
            talribex.logger.Log.Info(string.Format(SymbolTree.FreeDatabase(1844), status));
            switch (status.Item1) {
                case EnumUSBStatus.SERIAL:
                    string portName = _componentProvider.GetComPort();
                    // With no port name there is nothing to open, so the status change is ignored.
                    if (portName == null) {
                        return;
                    }

                    // The port name can reach the system a little after the USB notification, so
                    // this waits up to 10 tries of 100 ms, about one second, before treating the
                    // device as physically gone.
                    int retries = 10;
                    while (!SerialPort.GetPortNames().Contains(portName) && retries > 0) {
                        talribex.logger.Log.Info(SymbolTree.FreeDatabase(1925) + portName + SymbolTree.FreeDatabase(1956));
                        Thread.Sleep(100);
                        retries--;
                    }

                    // Checked again after the loop because the last wait may have made the port
                    // appear.
                    if (SerialPort.GetPortNames().Contains(portName)) {
                       talribex.logger.Log.Info(SymbolTree.FreeDatabase(1987));
                        ConnectCOMDevice(portName);
                    }
                    else {
                        DisconnectCOMDevice(SymbolTree.FreeDatabase(2074));
                        DisconnectedDeviceEventPhysical?.Invoke(this, EventArgs.Empty);
                    }

                    break;

                case EnumUSBStatus.DFU:
                    DisconnectCOMDevice(SymbolTree.FreeDatabase(2157));
                    ConnectedDFUDeviceEvent?.Invoke(this, EventArgs.Empty);
                    break;

                case EnumUSBStatus.NONE:
                    DisconnectCOMDevice(SymbolTree.FreeDatabase(2210));
                    DisconnectedDeviceEventPhysical?.Invoke(this, EventArgs.Empty);
                    break;

                case EnumUSBStatus.TOO_MANY_DEVICES:
                    DisconnectCOMDevice(SymbolTree.FreeDatabase(2239));
                    DisconnectedTooManyDevicesEvent?.Invoke(this, EventArgs.Empty);
                    break;

                case EnumUSBStatus.ASK_FOR_DISCONNECT:
                    DisconnectCOMDevice(SymbolTree.FreeDatabase(2300));
                    AskUserToDisconnectAtStartupEvent?.Invoke(this, EventArgs.Empty);
                    break;

                default:
                    talribex.logger.Log.Error(SymbolTree.FreeDatabase(2395));
                    break;
            }
        }

        /// <summary>This should be used to tell to this lib that a connection with a device should be
        /// closed.</summary>
        /// <param name="reason">A string, usually one long word, explaining the reason why a
        /// disconnection command is requested</param>
        public void DisconnectCOMDevice(string reason) {
            talribex.logger.Log.Info(SymbolTree.FreeDatabase(2436) + reason);
            // The receive handler is removed before listeners are told about the disconnect, so no
            // more incoming data is processed while they react.
            if (operationalPort != null) {
                operationalPort.DataReceived -= OnSerialDataReceived;
            }

            DisconnectedDeviceEventLogical?.Invoke(this, new GenericDataArgs<string>(reason));
            // Polling stops before the port is closed so the timer does not queue requests for a
            // closed link.
            answerTimeout?.Stop();
            ClosePort();
        }

        private void ConnectCOMDevice(string portName = null) {
            try {
                talribex.logger.Log.Info(SymbolTree.FreeDatabase(2495));
                OpenPort(portName);
            }
            catch (Exception ex) {
                talribex.logger.Log.Error(SymbolTree.FreeDatabase(2554) + ex.Message);
            }

            // Success is judged by the port state rather than by the absence of an exception,
            // because OpenPort returns quietly for an empty name.
            if (operationalPort != null) {
                if (operationalPort.IsOpen) {
                    talribex.logger.Log.Info(SymbolTree.FreeDatabase(2593));
                    ConnectedCOMDeviceEvent?.Invoke(this, EventArgs.Empty);
                    return;
                }
            }

            talribex.logger.Log.Warning(SymbolTree.FreeDatabase(2630));
            CheckSerialPortEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>This is the main procedure that will be invoked from the main window in order to complete
        /// the connection to the device and synchronize the parameters of the hardware with the one in
        /// the device.</summary>
        public void StartSynch() {
            AskDeviceVersion();
        }

        /// <summary>This procedure is meant to close the connection to the serial link explicitly.</summary>
        public void StopSynch() {
            genericDevice.ClearAllRequests();
            ClosePort();
        }

        private void OnSendData(object sender, byte[] data) {
            // Each write is delayed by 50 ms before being moved to the UI thread.
            Thread.Sleep(50);
            // Writes run on the UI thread through the form, the same thread that reads incoming
            // data.
            ControlExtensions_generic.UIThread(form, () => {
                try {
                    if (operationalPort != null) {
                        if (operationalPort.IsOpen) {
                            operationalPort.Write(data, 0, data.Length);
                        }
                    }
                }
                catch (TimeoutException e) {
                    talribex.logger.Log.Error(SymbolTree.FreeDatabase(1707) + e.Message);
                }
                catch (System.IO.IOException e) {
                    talribex.logger.Log.Error(SymbolTree.FreeDatabase(1707) + e.Message);
                    Thread.Sleep(1000);
                    ConnectCOMDevice(null);
                }
            });
        }

        private void OnSerialDataReceived(object sender, SerialDataReceivedEventArgs e) {
            // Reading is moved to the UI thread because DataReceived is raised on a worker thread
            // of SerialPort.
            ControlExtensions_generic.UIThread(form, ReadSerialData);
        }

        private void OnAnswerReceived(object sender, Answer answer) {
            AnswerReceivedEvent?.Invoke(this, new GenericDataArgs<Answer>(answer));
        }

        private void OnCorruptedData(object sender, EventArgs e) {
            talribex.logger.Log.Warning(SymbolTree.FreeDatabase(2675));
            ReceivedCorruptedDataEvent?.Invoke(this, e);
        }

        private void OnCommandUnsupported(object sender, Answer answer) {
            CommandUnsupportedEvent?.Invoke(this, new GenericDataArgs<Answer>(answer));
        }

        private void OnInvalidParamSize(object sender, Answer answer) {
            InvalidParamSizeEvent?.Invoke(this, new GenericDataArgs<Answer>(answer));
        }

        private void OnUpdateParamFail(object sender, Answer answer) {
            // activate event to handle this
            UpdateParamFailEvent?.Invoke(this, new GenericDataArgs<Answer>(answer));
        }

        private void OnAnswerNotReceived(object sender, EventArgs e) {
            talribex.logger.Log.Warning(SymbolTree.FreeDatabase(2724));
        }

        private void OnAnswerTimeoutElapsed(object sender, ElapsedEventArgs e) {
            // The timer is stopped first so a new elapse cannot overlap while these requests are
            // queued; StartAnswerTimeout starts it again.
            answerTimeout.Stop();
            // Nothing is sent once the protocol object is gone or disposed, for example after a
            // disconnect.
            if (genericDevice == null || genericDevice.IsDisposed == true) {
                return;
            }

            // Every third timeout runs the full status query and resets the counter; the other two
            // only poll the accessory presence. Example: timeouts 1 and 2 call AskPresence,
            // timeout 3 calls AskStatus.
            if (++counter == 3) {
                answerTimeout.Stop();
                AskStatus();

                counter = 0;
            }
            else {
                AskPresence();
            }
        }

        /// <summary>Emulates a USB connection event, opening the serial port of the device.</summary>
        public void ConnectRequestEmulateUSBEvent() {
            string serialPort = _componentProvider.GetComPort();
            if (string.IsNullOrEmpty(serialPort)) {
                return;
            }

            talribex.logger.Log.Info(SymbolTree.FreeDatabase(2771) + serialPort);
            ConnectCOMDevice(serialPort);
        }

        /// <summary>Asks the firmware version of the device.</summary>
        public void AskDeviceVersion() {
            talribex.logger.Log.Info(SymbolTree.FreeDatabase(2832));

            // Stale bytes from before this handshake are dropped so the first answer read belongs
            // to the version request.
            operationalPort?.DiscardInBuffer();
            operationalPort?.DiscardOutBuffer();

            genericDevice.ClearAllRequests();
            // Only one request is allowed while the version is unknown; AskMainThings raises this
            // after the version is known.
            genericDevice.MaxUncountedRequests = 1;
            genericDevice.AddUncountedRequest(Enum_commandCode.CODE_REQUEST_FW_VERSION, Enum_parameterCode._NOT_SET);
        }

        public void AskMainThings(uint actualVersion) {
            talribex.logger.Log.Info(SymbolTree.FreeDatabase(2877));
            // When versionOverride is positive it replaces the version the device reported, so every
            // version check below compares against the override instead.
            this.actualVersion = versionOverride <= 0 ? actualVersion : Convert.ToUInt32(versionOverride);
            // Raises the request allowance from the single request used for the version query, so
            // the longer identification and parameter batch can be queued.
            genericDevice.MaxUncountedRequests = 9;

            AskIdentification();
            AskParameters();
        }

        private void AskIdentification() {
            talribex.logger.Log.Info(SymbolTree.FreeDatabase(2926));

            // ask if a new telephone number can be registered
            genericDevice.AddParameterRequest(Enum_commandCode.CODE_REQUEST_LOCK_SIM_ABILITATION_FLAG, Enum_parameterCode._NOT_SET);

            // verifies the serial number of the device in order to correctly recognize it
            genericDevice.AddParameterRequest(Enum_commandCode.QUERY_IMEI, Enum_parameterCode._NOT_SET);

            // The fleet code is only asked for firmware from 1238 up to, but not including, 2000;
            // versions of 2000 and above skip it.
            if (actualVersion >= 1238 && actualVersion < 2000) {
                genericDevice.AddParameterRequest(Enum_commandCode.CODE_REQUEST_FLEET_CODE, Enum_parameterCode._NOT_SET);
            }
        }

        private void AskStatus() {
            if (genericDevice == null) {
                return;
            }

            // QUESTION ABOUT THE STATUS OF THE DEVICE
            // query something about the device
            // ask whatever is in the list of values...
            if (!imeiRequested) {
                genericDevice.AddUncountedRequest(Enum_commandCode.QUERY_IMEI, Enum_parameterCode._NOT_SET);
                if (actualVersion >= 1238 && actualVersion < 2000) {
                    genericDevice.AddUncountedRequest(Enum_commandCode.CODE_REQUEST_FLEET_CODE, Enum_parameterCode._NOT_SET);
                }

                imeiRequested = true;
            }

            genericDevice.AddUncountedRequest(Enum_commandCode.QUERY_STATUS, Enum_parameterCode._NOT_SET);

            // ask for the antirobbery and the things related to chronos...
            genericDevice.AddUncountedRequest(Enum_commandCode.REQUEST_ANTIROBBERY_PARAMETERS, Enum_parameterCode._NOT_SET);
            genericDevice.AddUncountedRequest(Enum_commandCode.CODE_REQUEST_BELT_PRESENCE, Enum_parameterCode._NOT_SET);
            genericDevice.AddUncountedRequest(Enum_commandCode.CODE_REQUEST_ANTIROBBERY_SAMPLE, Enum_parameterCode._NOT_SET);
            genericDevice.AddUncountedRequest(Enum_commandCode.CODE_REQUEST_CHRONOS_INFO, Enum_parameterCode._NOT_SET);

            // check the remote server status
            genericDevice.AddUncountedRequest(Enum_commandCode.CODE_REQUEST_COMMUNICATION_INFO, Enum_parameterCode._NOT_SET);
            genericDevice.AddUncountedRequest(Enum_commandCode.CODE_REQUEST_LED_BRIGHTNESS, Enum_parameterCode._NOT_SET);
            genericDevice.AddUncountedRequest(Enum_commandCode.CODE_REQUEST_DOLL_PRESENCE, Enum_parameterCode._NOT_SET);
            genericDevice.AddUncountedRequest(Enum_commandCode.CODE_REQUEST_BRACELET_PRESENCE, Enum_parameterCode._NOT_SET);
        }

        private void AskPresence() {
            genericDevice.AddUncountedRequest(Enum_commandCode.CODE_REQUEST_BELT_PRESENCE, Enum_parameterCode._NOT_SET);
            genericDevice.AddUncountedRequest(Enum_commandCode.CODE_REQUEST_DOLL_PRESENCE, Enum_parameterCode._NOT_SET);
            genericDevice.AddUncountedRequest(Enum_commandCode.CODE_REQUEST_BRACELET_PRESENCE, Enum_parameterCode._NOT_SET);
        }

        private void AskParameters() {
            talribex.logger.Log.Info(SymbolTree.FreeDatabase(2985));
            // Reset at the start of the parameter load so the next AskStatus includes the identity
            // queries.
            imeiRequested = false;
            // CALL PARAMETERS TO LOAD AT STARTUP
            // request telephone to call at startup
            AskParameter(0, 0, Enum_parameterCode.PARAM_TELEPHONE_NUMBER_1);
            AskParameter(0, 0, Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_1);
            AskParameter(0, 0, Enum_parameterCode.PARAM_TELEPHONE_NUMBER_2);
            AskParameter(0, 0, Enum_parameterCode.PARAM_TELEPHONE_NUMBER_3);
            AskParameter(0, 0, Enum_parameterCode.PARAM_TELEPHONE_NUMBER_4);
            AskParameter(0, 0, Enum_parameterCode.PARAM_TELEPHONE_NUMBER_5);
            AskParameter(0, 0, Enum_parameterCode.PARAM_TELEPHONE_NUMBER_6);
            AskParameter(0, 0, Enum_parameterCode.PARAM_TELEPHONE_NUMBER_7);
            AskParameter(0, 0, Enum_parameterCode.PARAM_TELEPHONE_NUMBER_8);
            AskParameter(0, 0, Enum_parameterCode.PARAM_TELEPHONE_NUMBER_9);
            AskParameter(0, 0, Enum_parameterCode.PARAM_TELEPHONE_NUMBER_10);
            AskParameter(0, 0, Enum_parameterCode.PARAM_TELEPHONE_NUMBER_11);
            AskParameter(0, 0, Enum_parameterCode.PARAM_TELEPHONE_NUMBER_12);

            AskParameter(0, 0, Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_2);
            AskParameter(0, 0, Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_3);
            AskParameter(0, 0, Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_4);
            AskParameter(0, 0, Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_5);
            AskParameter(0, 0, Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_6);
            AskParameter(0, 0, Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_7);
            AskParameter(0, 0, Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_8);
            AskParameter(0, 0, Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_9);
            AskParameter(0, 0, Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_10);
            AskParameter(0, 0, Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_11);
            AskParameter(0, 0, Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_12);

            AskParameter(0, 0, Enum_parameterCode.PARAM_SMS_PASSWORD);
            AskParameter(0, 0, Enum_parameterCode.PARAM_VOICE_VOLUME);
            AskParameter(0, 0, Enum_parameterCode.PARAM_TELEPHONE_ID_STRING);
            AskParameter(1124, 0, Enum_parameterCode.PARAM_BUTTON_1_LATE);
            AskParameter(0, 0, Enum_parameterCode.PARAM_CYCLES_CALLS_SOS_SMS);
            AskParameter(0, 0, Enum_parameterCode.PARAM_CYCLES_CALLS_SOS_VOICE_CALL);
            AskParameter(0, 0, Enum_parameterCode.PARAM_GPS_ON_OFF_WAKE_MINUTES);
            AskParameter(0, 0, Enum_parameterCode.PARAM_GPS_CYCLE_TRACK_UPDATE_PERIOD_SECONDS);
            AskParameter(1124, 0, Enum_parameterCode.PARAM_ALARM_VOICE_CALL_CONVERSATION_TIMEOUT);
            AskParameter(1124, 0, Enum_parameterCode.PARAM_GENERIC_VOICE_CALL_CONVERSATION_TIMEOUT);
            AskParameter(1124, 0, Enum_parameterCode.PARAM_DELAY_BETWEEN_CALLS);
            AskParameter(0, 0, Enum_parameterCode.PARAM_INCOMING_CALL_RINGS);
            AskParameter(0, 0, Enum_parameterCode.PARAM_MICROPHONE_VOLUME);
            AskParameter(0, 0, Enum_parameterCode.PARAM_SOS_SMS_WAIT_TIME);
            AskParameter(0, 0, Enum_parameterCode.PARAM_AUTOMATIC_ANSWER);
            AskParameter(1224, 1999, Enum_parameterCode.PARAM_FALL_DETECTION_MODE);
            AskParameter(0, 0, Enum_parameterCode.PARAM_AUTOTEST_BEGIN);
            AskParameter(0, 0, Enum_parameterCode.PARAM_AUTOTEST_PERIOD);
            AskParameter(0, 0, Enum_parameterCode.PARAM_RING_VOLUME);
            AskParameter(0, 0, Enum_parameterCode.PARAM_INTERNATIONAL_CODE);
            AskParameter(1124, 0, Enum_parameterCode.PARAM_GPRS_APN);
            AskParameter(1124, 0, Enum_parameterCode.PARAM_GPRS_USER);
            AskParameter(1124, 0, Enum_parameterCode.PARAM_GPRS_PASSWORD);
            AskParameter(0, 0, Enum_parameterCode.PARAM_DURING_ALARM_INCOMING_CALL_ANSWER);
            AskParameter(1138, 0, Enum_parameterCode.PARAM_HW_ABILITATION_FLAGS);
            AskParameter(0, 0, Enum_parameterCode.PARAM_UART_DEBUG_FLAGS);
            AskParameter(0, 0, Enum_parameterCode.PARAM_ROOM_MONITOR);
            AskParameter(0, 0, Enum_parameterCode.PARAM_CREDIT_ALARM_LIMIT);
            AskParameter(0, 0, Enum_parameterCode.PARAM_GPS_CYCLE_TRACK_SEARCH_PERIOD_MINUTES);
            // This parameter is asked twice in a row.
            AskParameter(0, 0, Enum_parameterCode.PARAM_GPS_CYCLE_TRACK_SEARCH_PERIOD_MINUTES);
            AskParameter(0, 0, Enum_parameterCode.PARAM_GPS_CYCLE_TRACK_MIN_ACQ_TIME_MINUTES);
            AskParameter(1124, 0, Enum_parameterCode.PARAM_DAYLIGHT_SAVING);
            AskParameter(1124, 0, Enum_parameterCode.PARAM_TIME_ZONE);
            AskParameter(1139, 0, Enum_parameterCode.PARAM_VOICE_CALL_ALARM_NUMBERS_TO_CALL);
            AskParameter(1146, 0, Enum_parameterCode.PARAM_GEOFENCE_AREAS);
            AskParameter(1146, 0, Enum_parameterCode.PARAM_GEOFENCE_ENABLE_VOICE_CALL);
            AskParameter(1141, 0, Enum_parameterCode.PARAM_BUTTON_2_LATE);
            AskParameter(1148, 0, Enum_parameterCode.PARAM_GEOFENCE_SAME_AREA_COUNTER);
            AskParameter(1148, 0, Enum_parameterCode.PARAM_GEOFENCE_MAX_HDOP);
            AskParameter(1148, 0, Enum_parameterCode.PARAM_GEOFENCE_MIN_SATELLITES);
            AskParameter(1148, 0, Enum_parameterCode.PARAM_GEOFENCE_PERIOD);
            AskParameter(1148, 0, Enum_parameterCode.PARAM_GEOFENCE_NOT_MOVING_PERIOD);
            AskParameter(1148, 0, Enum_parameterCode.PARAM_ENABLE_MELODY);
            AskParameter(1156, 0, Enum_parameterCode.PARAM_USB_SERIAL_NUMBER);
            AskParameter(1156, 0, Enum_parameterCode.PARAM_SIM_ICCID);
            AskParameter(1156, 0, Enum_parameterCode.PARAM_ANTIROBBERY_ENABLE);
            AskParameter(1156, 0, Enum_parameterCode.PARAM_ANTIROBBERY_PASSWORD);
            AskParameter(1156, 0, Enum_parameterCode.PARAM_TIME_BEFORE_START_ALARM);
            AskParameter(1224, 1999, Enum_parameterCode.PARAM_MANDOWN_DETECTION_TIMEOUT);
            AskParameter(1224, 1999, Enum_parameterCode.PARAM_MANDOWN_RESTART_TIMEOUT);
            AskParameter(1213, 0, Enum_parameterCode.PARAM_COMNET_SERVER_TELEPHONE_NUMBER);
            AskParameter(1213, 0, Enum_parameterCode.PARAM_LAST_CFG_FOOTPRINT);
            AskParameter(1213, 0, Enum_parameterCode.PARAM_LAST_CFG_TIMESTAMP);
            AskParameter(1213, 1999, Enum_parameterCode.PARAM_SERVER_CLOUD_URL);
            AskParameter(1156, 0, Enum_parameterCode.PARAM_CUSTOMIZATION_TYPE);
            AskParameter(4299, 4299, Enum_parameterCode.PARAM_RESTORE_NO_MOVEMENT_ALGORITHM_TIME);
            AskParameter(4300, 0, Enum_parameterCode.PARAM_FALL_DETECTION_SENSITIVITY);
            AskParameter(4300, 0, Enum_parameterCode.PARAM_CCODECTX_PGA_Stage1);
            AskParameter(4300, 0, Enum_parameterCode.PARAM_CCODECTX_PGA_Stage2);
            AskParameter(4300, 0, Enum_parameterCode.PARAM_CCODECTX_ADC_DlgGain);
            AskParameter(4300, 0, Enum_parameterCode.PARAM_CCODECRX_DAC_DlgGain);
            AskParameter(4300, 0, Enum_parameterCode.PARAM_CCODECRX_DAC_Gain);
            AskParameter(4300, 0, Enum_parameterCode.PARAM_CCODECRX_RCV_Gain);
            // Called after the whole batch has been queued; CommitVariations and the event
            // commands follow the same pattern.
            genericDevice.EndOfConsecutiveRequests();
        }

        private void AskParameter(int minVersion, int maxVersion, Enum_parameterCode parameterCode) {
            // A maxVersion of 0 means no upper bound, so only minVersion limits the request.
            // Example: with actualVersion 1300, (1224, 1999) is asked, (4300, 0) is not, and (0,
            // 0) is always asked.
            if (actualVersion <= maxVersion || maxVersion == 0) {
                if (actualVersion >= minVersion) {
                    talribex.logger.Log.Info(string.Format(SymbolTree.FreeDatabase(3034), parameterCode));
                    genericDevice.AddParameterRequest(Enum_commandCode.QUERY_PARAMETER_VALUE, parameterCode);
                    return;
                }
            }

            // A parameter the connected firmware does not support is still reported through
            // AnswerReceivedEvent, with a synthetic answer, so listeners get one answer for every
            // parameter in the list whether or not it went to the device.
            talribex.logger.Log.Info(string.Format(SymbolTree.FreeDatabase(3085), parameterCode));
            AnswerReceivedEvent?.Invoke(this, new GenericDataArgs<Answer>(new Answer(parameterCode, true, genericDevice.DeviceVersion, true)));
        }

        /// <summary>Sends the changed parameters to the device and reads them back.</summary>
        /// <param name="variations">A dictionary in the form of byte [parameterCode], object [parameter value]
        /// try to keep everything to strings, this way it will be more easy to encode</param>
        public void CommitVariations(Dictionary<Enum_parameterCode, object> variations) {
            // Polling stops so status queries do not interleave with the update batch.
            answerTimeout.Stop();
            talribex.logger.Log.Info(string.Format(SymbolTree.FreeDatabase(3212), variations.Count));
            foreach (KeyValuePair<Enum_parameterCode, object> pair in variations) {
                // Every update is followed by a read of the same parameter, so the answers show
                // the value the device actually stored.
                genericDevice.AddParameterRequest(Enum_commandCode.CODE_UPDATE_PARAMETER_VALUE, pair.Key, pair.Value);
                genericDevice.AddParameterRequest(Enum_commandCode.QUERY_PARAMETER_VALUE, pair.Key);
            }

            genericDevice.EndOfConsecutiveRequests();
        }

        /// <summary>This command lock the device to that SIM card, the lock is applied ON THE REMOTE DEVICE.</summary>
        /// <param name="lockedMode">If parameter is FALSE then the device is being unlocked, in this case you
        /// need
        /// to send the SIM ICCID.</param>
        public void SIMLockCommand(bool lockedMode) {
            talribex.logger.Log.Info(SymbolTree.FreeDatabase(3283));

            // Locking sends a dedicated command; unlocking instead writes an empty ICCID. Both
            // then read the ICCID back to show the resulting state.
            if (lockedMode) {
                genericDevice.AddUncountedRequest(Enum_commandCode.CODE_REQUEST_LOCK_SIM_COMMAND, Enum_parameterCode._NOT_SET, null);
            }
            else {
                genericDevice.AddUncountedRequest(Enum_commandCode.CODE_UPDATE_PARAMETER_VALUE, Enum_parameterCode.PARAM_SIM_ICCID, string.Empty);
            }

            genericDevice.AddUncountedRequest(Enum_commandCode.QUERY_PARAMETER_VALUE, Enum_parameterCode.PARAM_SIM_ICCID);
        }

        /// <summary>Change the ICCID for unlock.</summary>
        /// <param name="iccidCode">The new SIM card ICCID</param>
        public void SIMLockCommand(string iccidCode) {
            talribex.logger.Log.Info(SymbolTree.FreeDatabase(3336));
            genericDevice.AddUncountedRequest(Enum_commandCode.CODE_UPDATE_PARAMETER_VALUE, Enum_parameterCode.PARAM_SIM_ICCID, iccidCode);
            genericDevice.AddUncountedRequest(Enum_commandCode.QUERY_PARAMETER_VALUE, Enum_parameterCode.PARAM_SIM_ICCID);
        }

        public void SIMLockCheck() {
            talribex.logger.Log.Info(SymbolTree.FreeDatabase(3427));
            genericDevice.AddUncountedRequest(Enum_commandCode.QUERY_PARAMETER_VALUE, Enum_parameterCode.PARAM_SIM_ICCID);
        }

        public void SendDFUCommand() {
            // Polling and pending protocol state are stopped before the bootloader command, since
            // the device leaves serial mode after it.
            answerTimeout.Stop();
            genericDevice.ClearAllRequests();
            talribex.logger.Log.Info(SymbolTree.FreeDatabase(3496));
            genericDevice.AddParameterRequest(Enum_commandCode.CODE_REQUEST_ENTER_BOOTLOADER_MODE, Enum_parameterCode._NOT_SET, null);
        }

        public void ReadEvents() {
            genericDevice.AddParameterRequest(Enum_commandCode.CODE_REQUEST_EVENTS_PAGE_COUNTER, Enum_parameterCode._NOT_SET);
            genericDevice.AddParameterRequest(Enum_commandCode.QUERY_EVENTS_PAGE, Enum_parameterCode._NOT_SET);
            genericDevice.EndOfConsecutiveRequests();
        }

        public void ClearEvents() {
            genericDevice.AddParameterRequest(Enum_commandCode.CODE_RESET_EVENTS_PAGE_COUNTER, Enum_parameterCode._NOT_SET);
            genericDevice.EndOfConsecutiveRequests();
        }

        public void ResumeEventsLog() {
            genericDevice.AddParameterRequest(Enum_commandCode.CODE_EVENT_LOG_ENABLE, Enum_parameterCode._NOT_SET);
            genericDevice.EndOfConsecutiveRequests();
        }

        public void PauseEventsLog() {
            genericDevice.AddParameterRequest(Enum_commandCode.CODE_EVENT_LOG_DISABLE, Enum_parameterCode._NOT_SET);
            genericDevice.EndOfConsecutiveRequests();
        }

        public void MEMSCalibration() {
            talribex.logger.Log.Info(SymbolTree.FreeDatabase(3535));
            genericDevice.AddParameterRequest(Enum_commandCode.CODE_REQUEST_CALIBRATE_MEMS, Enum_parameterCode._NOT_SET);
            genericDevice.EndOfConsecutiveRequests();
        }

        public void RequestImei() {
            // The next status poll asks the IMEI again (AskStatus asks it while the flag is clear).
            imeiRequested = false;
        }

        #endregion Private Methods

        #region IDisposable Support

        public void Dispose() {
            talribex.logger.Log.Info(SymbolTree.FreeDatabase(3584));
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void SetDeviceVersion(string fwVersion) {
            if (string.IsNullOrEmpty(fwVersion)) {
                return;
            }

            // Non-numeric or empty version strings are ignored. Values of 2000 to 3999 match
            // neither case and leave the selected variant unchanged.
            if (int.TryParse(fwVersion, out int v)) {
                switch (v) {
                    case var _ when v >= 4000:
                        genericDevice.DeviceVersion = HelpyOopsVersion.USB;
                        break;
                    case var _ when v < 2000:
                        genericDevice.DeviceVersion = HelpyOopsVersion.Farfalla;
                        break;
                }
            }
        }

        private void ReadSerialData() {
            if (operationalPort == null) return;
            // Only the bytes available now are read; later bytes arrive with another DataReceived
            // event.
            int count = operationalPort.BytesToRead;
            byte[] newdata = new byte[count];
            operationalPort.Read(newdata, 0, count);
            foreach (byte b in newdata) {
                // Bytes are handed to the protocol one at a time, in the order read.
                genericDevice.Port_device_DataReceived(b);
            }
        }

        #endregion IDisposable Support
    }
}
