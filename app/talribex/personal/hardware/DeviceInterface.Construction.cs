namespace talribex.personal.hardware
{
    using System;
    using System.Threading;
    using System.Windows.Forms;
    using talribex.personal.hardware.Protocol;
    using talribex.T_tools;

    /// <summary>
    /// Construction, queue events and disposal of the device interface: it builds the request
    /// engine (Logic), the USB watcher (USB) and the status polling timer, and joins their events
    /// to its own handlers.
    /// </summary>
    public partial class DeviceInterface
    {
        /// <summary>Milliseconds between two status polls, once the request queues are empty.</summary>
        private const int POLLING_INTERVAL = 1000;

        private int readPending;

        /// <summary>Raised when the last queued parameter request has been sent.</summary>
        public event EventHandler EmptyParametersQueueEvent
        {
            add { genericDevice.EmptyParametersQueueEvent += value; }
            remove { genericDevice.EmptyParametersQueueEvent -= value; }
        }

        /// <summary>Raised with the number of parameter requests still queued.</summary>
        public event GenericDataHandler<int> CountParameterUpdateEvent
        {
            add { genericDevice.CountParameterUpdateEvent += value; }
            remove { genericDevice.CountParameterUpdateEvent -= value; }
        }

        /// <summary>Raised with the number of parameter requests of a batch just queued.</summary>
        public event GenericDataHandler<int> ParameterUpdateInitEvent
        {
            add { genericDevice.ParameterUpdateInitEvent += value; }
            remove { genericDevice.ParameterUpdateInitEvent -= value; }
        }

        /// <param name="handle">Window that receives the device change notifications.</param>
        /// <param name="forcedVersion">A positive value replaces the firmware version the device reports.</param>
        /// <param name="forceCOM">Serial port to use instead of the one found, or null.</param>
        /// <param name="owner">Form whose thread reads and writes the serial port.</param>
        public DeviceInterface(IntPtr handle, int forcedVersion, string forceCOM, Control owner)
        {
            form = owner;
            versionOverride = forcedVersion;

            genericDevice = new Logic();
            genericDevice.DataToSendEvent += (sender, e) => OnSendData(sender, e.Data);
            genericDevice.AnswerDecodedEvent += (sender, e) => OnAnswerReceived(sender, e.Data);
            genericDevice.CommandUnsupportedEvent += (sender, e) => OnCommandUnsupported(sender, e.Data);
            genericDevice.InvalidParamSizeEvent += (sender, e) => OnInvalidParamSize(sender, e.Data);
            genericDevice.UpdateParamFailEvent += (sender, e) => OnUpdateParamFail(sender, e.Data);
            genericDevice.ReceivedCorruptedDataPacketEvent += OnCorruptedData;
            genericDevice.ReceiveTimeoutEvent += OnAnswerNotReceived;
            genericDevice.AcceptNewCommandsEvent += StartAnswerTimeout;

            answerTimeout = new System.Timers.Timer(POLLING_INTERVAL);
            answerTimeout.Elapsed += OnAnswerTimeoutElapsed;

            ConnectedCOMDeviceEvent += (sender, e) => WatchPortOnMono();

            _componentProvider = new USB(handle, forceCOM);
            _componentProvider.DeviceConnectionChanged += OnUSBStatusChanged;
        }

        private void OnUSBStatusChanged(object sender, GenericDataArgs<Tuple<EnumUSBStatus, bool>> e)
        {
            OnUSBStatusChanged(sender, (e.Data.Item1, e.Data.Item2));
        }

        /// <summary>
        /// Mono's SerialPort never raises DataReceived. There, while the port is open, a background
        /// thread watches it and hands the bytes that arrive to the form's thread, as that event
        /// does.
        /// </summary>
        private void WatchPortOnMono()
        {
            if (Type.GetType("Mono.Runtime") == null)
            {
                return;
            }

            var port = operationalPort;
            new Thread(() => {
                try
                {
                    while (port.IsOpen)
                    {
                        if (port.BytesToRead > 0 && Interlocked.Exchange(ref readPending, 1) == 0)
                        {
                            ControlExtensions_generic.UIThread(form, () => {
                                // A read of no bytes would wait for one, so it only reads what is there.
                                if (port == operationalPort && port.IsOpen && port.BytesToRead > 0)
                                {
                                    ReadSerialData();
                                }
                                readPending = 0;
                            });
                        }

                        Thread.Sleep(10);
                    }
                }
                catch (Exception ex)
                {
                    talribex.logger.Log.Debug("Serial port watch ended: " + ex.Message);
                }
            }) { IsBackground = true, Name = "Serial port watch" }.Start();
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposedValue)
            {
                return;
            }

            if (disposing)
            {
                _componentProvider.DeviceConnectionChanged -= OnUSBStatusChanged;
                answerTimeout?.Stop();
                answerTimeout?.Dispose();
                ClosePort();
                genericDevice?.Dispose();
            }

            disposedValue = true;
        }
    }
}
