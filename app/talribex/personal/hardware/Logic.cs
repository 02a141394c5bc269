/*
 * Sends device requests one at a time, matches each decoded answer to the pending request, and
 * retries on timeout, checksum error or a retryable answer. Callers add requests to two queues,
 * and the parameter queue always drains before the uncounted one. TryToSend makes the next request
 * current, starts a one-second timer and raises DataToSendEvent with its bytes. Received bytes
 * arrive one by one from a 165 start byte until Protocol.ConvertFrame reports a frame, and a
 * matching answer clears the current request and sends the next. Each request gets at most
 * MAX_ATTEMPTS sends before it is dropped.
 */
using System;
using System.Linq;
using System.Threading;

using talribex.T_tools;
using talribex.personal.hardware.Protocol;
using talribex.logger;
using System.Timers;

namespace talribex.personal.hardware
{
    class Logic : IDisposable
    {
        /// <summary>
        /// Being static, this lock serialises incoming bytes across all Logic instances, not only
        /// within one.
        /// </summary>
        private static readonly object __locker_in = new object();


        private readonly object __locker_out = new object();
        /// <summary>
        /// Holds one frame being assembled, at most 2048 bytes. _lastSet is both the fill count and
        /// the next write index, and it is reset to 0 only on a decoded frame or a checksum error.
        /// </summary>
        private readonly byte[] BUFFER = new byte[1024 * 2];

        private readonly EventQueue<Request> ParameterRequestsQueue = new EventQueue<Request>();
        private readonly EventQueue<Request> UncountedRequestsQueue = new EventQueue<Request>();



        /// <summary>
        /// _attempts counts sends of the current request, including the first. TryToResend sends
        /// again only while it is below 3, so a request is sent at most three times: the first send
        /// makes it 1, and two resends make it 3.
        /// </summary>
        private const int MAX_ATTEMPTS = 3;
        /// <summary>
        /// Interval in milliseconds. System.Timers.Timer auto-resets by default, so Elapsed keeps
        /// firing every second until the timer is stopped.
        /// </summary>
        private const int ANSWER_TIMEOUT = 1000;
        /// <summary>
        /// The request awaiting an answer. While it is non-null, TryToSend sends nothing new.
        /// </summary>
        private Request _actualRequest = null;
        private int _attempts = 0;
        private int _lastSet = 0;

        private System.Timers.Timer _receiveTimer;
        /// <summary>
        /// Starts at 0, so AddUncountedRequest queues nothing until this is set to a positive
        /// value.
        /// </summary>
        internal int MaxUncountedRequests { get; set; }
        internal HelpyOopsVersion DeviceVersion { get; set; }
        public event GenericDataHandler<byte[]> DataToSendEvent;
        public event GenericDataHandler<Answer> AnswerDecodedEvent;
        public event GenericDataHandler<Answer> CommandUnsupportedEvent;
        public event GenericDataHandler<Answer> InvalidParamSizeEvent;
        public event GenericDataHandler<Answer> UpdateParamFailEvent;
        public event EventHandler ReceiveTimeoutEvent;
        public event EventHandler ReceivedCorruptedDataPacketEvent;



        public event GenericDataHandler<int> ParameterUpdateInitEvent;
        /// <summary>
        /// Subscriptions are forwarded to the parameter queue's own event, so that queue decides
        /// when it fires.
        /// </summary>
        public event EventHandler EmptyParametersQueueEvent
        {
            add { ParameterRequestsQueue.EmptyQueueEvent += value; }
            remove { ParameterRequestsQueue.EmptyQueueEvent -= value; }
        }
        public event GenericDataHandler<int> CountParameterUpdateEvent
        {
            add { ParameterRequestsQueue.CountElementsUpdateEvent += value; }
            remove { ParameterRequestsQueue.CountElementsUpdateEvent -= value; }
        }
        public event EventHandler AcceptNewCommandsEvent;

        public Logic()
        {
            Log.Info("Starting logic");
            _receiveTimer = new System.Timers.Timer { Interval = ANSWER_TIMEOUT };
            _receiveTimer.Elapsed += receiveTimer_Elapsed;

        }

        /// <summary>
        /// Runs on a thread-pool thread, so a timeout retry can run at the same time as answer
        /// analysis.
        /// </summary>
        private void receiveTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Log.Warning(String.Format("Timeout for {0}/{1}", _actualRequest?.Command.ToString() ?? "null", _actualRequest?.ParameterCode.ToString() ?? "null"));
            ReceiveTimeoutEvent?.Invoke(this, null);
            TryToResend();
        }
        /// <summary>
        /// Counts threads between the empty-queue check in TryToSend and its lock. It is used only
        /// for log output.
        /// </summary>
        static int STATIC_counter = 0;

        public void AddParameterRequest(Enum_commandCode code, Enum_parameterCode code_param = Enum_parameterCode.NOT_SET, object argument = null)
        {
            Log.Debug(String.Format("Add parameter request {0} - {1}", code, code_param));
            ParameterRequestsQueue.ExtEnqueue(new Request(code, code_param, argument));
            
            TryToSend();
        }

        public void EndOfConsecutiveRequests()
        {
            Log.Debug("End of consecutive requests");
            // Reports how many parameter requests were still queued when this was called.
            ParameterUpdateInitEvent?.Invoke(this, new GenericDataArgs<int>(ParameterRequestsQueue.Count));
        }

        public void AddUncountedRequest(Enum_commandCode code, Enum_parameterCode code_param = Enum_parameterCode.NOT_SET, object argument = null)
        {
            Log.Debug(String.Format("Add uncounted request {0} - {1}", code, code_param));
            // When the uncounted queue already holds MaxUncountedRequests items, the new request
            // is dropped without notice.
            if (UncountedRequestsQueue.Count < MaxUncountedRequests)
            {
                UncountedRequestsQueue.ExtEnqueue(new Request(code, code_param, argument));
                TryToSend();
            }
        }

        internal void ResendAgain()
        {
            Log.Info("Ask to resend againt!");
            TryToResend();
        }

        internal void ClearAllRequests()
        {
            Log.Info("Clear all requests!");
            _receiveTimer.Stop();
            UncountedRequestsQueue.Clear();
            ParameterRequestsQueue.Clear();
            _actualRequest = null;
            _attempts = 0;
        }

        /// <summary>
        /// Stops waiting for the current answer without sending the next request. That only happens
        /// on a later call that reaches TryToSend, such as adding a request.
        /// </summary>
        internal void ClearSingleRequest()
        {
            Log.Info("Clear single request!");
            _receiveTimer.Stop();
            _actualRequest = null;
            _attempts = 0;
        }

        private static readonly object _lockerAnalyze = new object();

        internal void Port_device_DataReceived(byte obj)
        {
            lock (__locker_in)
            {

            // Bytes are stored only after a 165 start byte has begun a frame. Until then, every
            // other byte is discarded.
            if (_lastSet > 0)
            {
                BUFFER[_lastSet++] = obj;
                Answer ans;
                // The frame is re-decoded after each new byte. Any result other than FOUND or
                // CHKSUM_ERROR keeps accumulating.
                Enum_decodeResult result = Protocol.Protocol.ConvertFrame(BUFFER, _lastSet, out ans);

                switch (result)
                {
                    case Enum_decodeResult.FOUND:
                        ThreadPool.QueueUserWorkItem(e =>
                        {
                        // An answer type that no request expects counts as a failed attempt, as a
                        // corrupted frame does, instead of ending the program on this thread.
                        try { DataReceivedAnalyze(ans); }
                        catch (WrongPathException ex) { Log.Error(ex.Message); TryToResend(); }
                        });
                        // The buffer restarts as soon as analysis is queued, because the answer
                        // object is already built and the buffer is not read again.
                        _lastSet = 0;
                        break;
                    case Enum_decodeResult.CHKSUM_ERROR:
                        ThreadPool.QueueUserWorkItem(e =>
                        {
                            Log.Error("Checksum error");
                            ReceivedCorruptedDataPacketEvent?.Invoke(this, EventArgs.Empty);
                        });
                        // A corrupted frame costs one attempt of the current request, as a timeout
                        // does.
                        TryToResend();
                        _lastSet = 0;
                        break;
                    default: break;
                }
            }
            else if (obj == 165)
            {
                Log.Debug("Probable good packet received, listening for sequcence");
                BUFFER[_lastSet++] = obj;
            }
            }
        }



        private void TryToSend()
        {
            Log.Debug("Try to send");

            // One request is outstanding at a time. After disposal nothing more is sent.
            if (disposed || _actualRequest != null) { return; }

            if (ParameterRequestsQueue.Count == 0 && UncountedRequestsQueue.Count == 0)
            {
                // Both queues are empty and nothing is pending, so listeners learn that new
                // commands can be issued.
                AcceptNewCommandsEvent?.Invoke(this, null);
                return;
            }

            Log.Debug(String.Format("Counter increase = {0}", ++STATIC_counter));


            lock (__locker_out)
            {
                Log.Debug(String.Format("Counter decrease = {0}", --STATIC_counter));
                // Checked again here: another thread may have sent a request since the check above.
                if (_actualRequest != null) { return; }
                // The timer starts before the request bytes are raised, so a send that never gets
                // an answer still triggers a retry.
                _receiveTimer.Start();

                // Parameter requests always go before uncounted ones.
                _actualRequest = (ParameterRequestsQueue.Count > 0) ? ParameterRequestsQueue.ExtDequeue() : UncountedRequestsQueue.ExtDequeue();
                // This counts as the first attempt of the new request, and _attempts was reset to
                // 0 when the previous request ended.
                _attempts++;
                if (_actualRequest != null)
                {
                    Log.Debug(String.Format("Sending {0}/{1} attempt {2}", _actualRequest.Command, _actualRequest.ParameterCode, _attempts));

                    DataToSendEvent?.Invoke(this, new GenericDataArgs<byte[]>(_actualRequest.Sequence));
                }
                else
                {
                    Log.Debug("Actual request is null!");
                }
            }
        }

        private void TryToResend()
        {

            if (disposed) { return; }
            Log.Debug("Try to RESEND!");
            // The timer is stopped here and restarted only if another send happens, so a dropped
            // request leaves no timeout running.
            _receiveTimer.Stop();
            if (_attempts < MAX_ATTEMPTS && _actualRequest != null)
            {

                Log.Debug(String.Format("Resending request: {0}/{1} (attempts {2})", _actualRequest.Command, _actualRequest.ParameterCode, _attempts));
                _receiveTimer.Start();
                _attempts += 1;

                Log.Debug("Resend");

                DataToSendEvent?.Invoke(this, new GenericDataArgs<byte[]>(_actualRequest.Sequence));
            }
            else
            {
                // The request is abandoned and the next queued one is tried. If none remains,
                // TryToSend raises AcceptNewCommandsEvent.
                Log.Warning("Max sendings attempts reached or invalid request");
                _attempts = 0;
                _actualRequest = null;
                TryToSend();
            }

        }

        /// <summary>
        /// Runs on a thread-pool thread. The static lock ensures only one answer is analysed at a
        /// time across all instances.
        /// </summary>
        private void DataReceivedAnalyze(Answer answer)
        {
            Log.Debug("Analyzing data received!");
            lock (_lockerAnalyze)
            {
                Log.Debug("Passed thread lock: _lockerAnalyze");
                // Answers whose code does not match the pending command are ignored, and the
                // timer keeps running, so a timeout still resends that request.
                if (_actualRequest != null && answer.Code == _actualRequest.Command)
                {
                    _receiveTimer?.Stop();
                    switch (answer.ResType)
                    {
                        case Enum_answer.ANSWER_OperationSuccesfully:
                            _attempts = 0;
                            _actualRequest = null;
                            AnswerDecodedEvent?.Invoke(this, new GenericDataArgs<Answer>(answer));
                            Log.Debug("End of decode operation");
                            TryToSend();
                            break;

                        case Enum_answer.ANSWER_UnsupportedRequest:
                            Log.Error("Not supported command - " + answer.ResType.ToString());
                            CommandUnsupportedEvent?.Invoke(this, new GenericDataArgs<Answer>(answer));
                            // The request is dropped and the next one is sent.
                            _attempts = 0;
                            _actualRequest = null;
                            TryToSend();
                            break;

                        // The same request is sent again, counted against MAX_ATTEMPTS. It is
                        // dropped once the limit is reached.
                        case Enum_answer.ANSWER_UpdateParamFail:
                            UpdateParamFailEvent?.Invoke(this, new GenericDataArgs<Answer>(answer));
                            Log.Error(String.Format("Received fail on {0}: {1}", answer.ResType, answer.DataObj));
                            TryToResend();
                            break;




                        // A size error is final for this request: it is dropped and the next one
                        // is sent without retrying.
                        case Enum_answer.ANSWER_InvalidParamSize:
                            InvalidParamSizeEvent?.Invoke(this, new GenericDataArgs<Answer>(answer));
                            Log.Error(String.Format("Data received error - {0}", answer.ResType));
                            _attempts = 0;
                            _actualRequest = null;
                            Log.Error(String.Format("Received error on {0}: {1}", answer.ResType, answer.DataObj));
                            TryToSend();
                            break;

                        // Like a size error, the request is dropped without retrying, but no event
                        // is raised for these two answers.
                        case Enum_answer.ANSWER_InvalidRequest:
                        case Enum_answer.ANSWER_InvalidParamRequest:
                            Log.Error(String.Format("Data received error - {0}", answer.ResType));
                            _attempts = 0;
                            _actualRequest = null;

                            Log.Error(String.Format("Received error on {0}: {1}", answer.ResType, answer.DataObj));
                            TryToSend();
                            break;


                        // A busy device gets the same request again, counted against MAX_ATTEMPTS.
                        case Enum_answer.ANSWER_SystemBusy:
                            Log.Error(String.Format("Received busy on {0}: {1}", answer.ResType, answer.DataObj));
                            TryToResend();
                            break;


                        // These answers throw. The handler queued in Port_device_DataReceived
                        // catches the exception and retries, and the timer was already stopped
                        // above.
                        case Enum_answer.ANSWER_FreeOperationResult1:
                        case Enum_answer.ANSWER_FreeOperationResult2:
                            throw new WrongPathException("Logic: NON VALID ZONE 1");


                        case Enum_answer.ANSWER_ClearFlashFail:
                            throw new WrongPathException("Logic: NON VALID ZONE 2");


                        case Enum_answer.ANSWER_EventManagerFail:
                            throw new WrongPathException("Logic: NON VALID ZONE 3");


                        default:
                            throw new WrongPathException("Logic: NON VALID ZONE 4");



                    }


                }
                else
                {
                    Log.Debug("Logic: NON SO SE QUA VA BENE STA COSA!");
                }
            }



        }

        #region resource newlement
        public bool IsDisposed { get { return disposed; } }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls do nothing. The disposed flag also makes TryToSend and TryToResend
            // return immediately.
            if (disposed) return;

            if (disposing)
            {
                _receiveTimer?.Stop();
                TUtils.Destroy(ref _receiveTimer);
            }

            disposed = true;
        }
        bool disposed;
        #endregion
    }
}
