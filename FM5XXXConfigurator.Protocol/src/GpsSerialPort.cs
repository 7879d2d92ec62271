using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using System.Text;
using System.Data;

using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Common.YModem;
using FM5XXXConfigurator.Protocol.Parsing;
using FM5XXXConfigurator.Protocol.Requesting;
using FM5XXXConfigurator.Protocol.FMEventArgs;

using Jalterex.Logging;
using Duration = System.TimeSpan;


namespace FM5XXXConfigurator.Protocol
{
    /// <summary>
    /// Instances can also be built directly, since the constructor is public. Each instance owns
    /// its own port, buffer and profile parser, while the lock that guards creation of Instance is
    /// static and shared. Dispose only disposes the port.
    /// </summary>
    public class GpsSerialPort : IDisposable
    {
        /// <summary>
        /// Assigned only in the constructor. Every queued operation enters this object's monitor
        /// with TryEnter, so it is both the transport and the lock that keeps two operations from
        /// interleaving requests and replies on the wire.
        /// </summary>
        private SerialPort _port;
        /// <summary>
        /// Set true by a queued operation only after it has taken the monitor, and set false in
        /// that operation's finally block. PingSimPinStatus, PingFMSData, PingSensors and the
        /// DataReceived handler read it without any lock, so they stay off the port and the buffer
        /// while an operation is running.
        /// </summary>
        private bool _isBusy;
        /// <summary>
        /// Written only through NeedPingFms; PingFMSData sends its request only while this is true.
        /// </summary>
        private bool _needPingFms;
        /// <summary>
        /// Read by ReadRecords between steps and set true by ReadRecords itself when the device
        /// reports an abort. ReadRecords never sets it back to false, and it returns right after
        /// the records info when the flag is still set, so a caller has to clear it through
        /// AbortRerodsReading before the next read.
        /// </summary>
        private bool _abortRecordsReading;
        /// <summary>
        /// Static lock used only by the double-checked creation inside Instance.
        /// </summary>
        private static object synObject = new object();

        /// <summary>
        /// Accumulates text read from the port by FillBuffer or by the DataReceived handler.
        /// Response parsers are handed its whole current content, so text left from one exchange is
        /// seen by the next one unless ClearBuffer runs before each request.
        /// </summary>
        private StringBuilder _buffer;
        /// <summary>
        /// Turns the numbered packets gathered by CollectProfileResponses into Profile data;
        /// AppendProfile is its only user.
        /// </summary>
        private ProfileParseInvoker _profileParser;

        /// <summary>
        /// Filled on the first read of Instance and never cleared afterwards.
        /// </summary>
        private static GpsSerialPort _instance;
        /// <summary>
        /// Double-checked creation: the outer null test skips the lock once the instance exists,
        /// and the inner test stops two threads that both saw null from each building a port.
        /// </summary>
        public static GpsSerialPort Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (synObject)
                    {
                        if (_instance == null)
                        {
                            _instance = new GpsSerialPort();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Private backing fields for the public events declared below. Each public event only adds
        /// to or removes from its field, and the On... invokers further down read the field to
        /// raise it.
        /// </summary>
        private event EventHandler<GpsSerialPortErrorEventArgs> _error;

        private event EventHandler<DeviceFoundEventArgs> _deviceFound;
        private event EventHandler<ProfileReceivedEventArgs> _profileReceived;
        private event EventHandler<ProfileReceivedEventArgs> _profileForVerificationReceived;
        private event EventHandler<ProfileSentEventArgs> _profileSent;
        private event EventHandler<ImeiReceivedEventArgs> _imeiReceived;

        private event EventHandler<DeviceResetEventArgs> _resetDeviceReceived;
        private event EventHandler<ActualProfileReceivedEventArgs> _actualProfileReceived;
        private event EventHandler<CodeVersionReceivedEventArgs> _codeVersionReceived;
        private event EventHandler<VersionRecievedEventArgs> _versionReceived;
        private event EventHandler<HWVersionRecievedEventArgs> _hwversionReceived;
        private event EventHandler<FM5XXXFoundEventArgs> _FM5XXxFound;
        private event EventHandler<OnlyDeviceFoundEventArgs> _deviceSearchEnded;

        private event EventHandler<ConfSecurityEventArgs> _keywordAdded;
        private event EventHandler<ConfSecurityEventArgs> _keywordChanged;
        private event EventHandler<ConfSecurityEventArgs> _securityOff;
        private event EventHandler<LoginEventArgs> _afterLogin;
        private event EventHandler<SuccessEventArgs> _afterUnlock;

        private event EventHandler<DataValidatedEventArgs> _dataValidated;

        private event EventHandler<PinStateEventArgs> _simpinStateReceived;
        private event EventHandler<SensorsEventArgs> _sensorsReceived;
        private event EventHandler<SimPinStateEventArgs> _afterRegisterSimPin;

        private event EventHandler<PortCrashEventArgs> _portCloseCrash;
        private event EventHandler<TimeoutEventArgs> _timeoutExtended;
        private event EventHandler<CodeEventArgs> _codeReceived;
        private event EventHandler<MessageEventArgs> _messageReceived;

        private event EventHandler<LLSPolynomsReceivedEventArgs> _llsPolynomsReceived;
        private event EventHandler<CanDataReceivedEventArgs> _fmsDataReceived;

        private event EventHandler<RecordsInfoEventArgs> _recordsInfoReceived;
        private event EventHandler<RecordsDataReceivedEventArgs> _recordsDataReceived;

        private event EventHandler<FlashManRecievedEventArgs> _flashManReceived;

        private event EventHandler<MessageEventArgs> _backupMessageReceived;
        private event EventHandler modemSetup;
        private event EventHandler _pingReceived;

        private event EventHandler<FileTransmissionEventArgs> fileTransmissionProgressChanged;

        #region Events

        public event EventHandler ModemSetup
        {
            add { modemSetup += value; }
            remove { modemSetup -= value; }
        }

        /// <summary>
        /// Handlers are mostly called on the worker thread of the operation that produced the
        /// result, or on the port's event thread for data handled by DataReceived. CodeReceived,
        /// CodeVersionReceived and DeviceReseted are raised with BeginInvoke and run on another
        /// pool thread.
        /// </summary>
        public event EventHandler<DeviceFoundEventArgs> DeviceFound { add { _deviceFound += value; } remove { _deviceFound -= value; } }
        public event EventHandler<ProfileReceivedEventArgs> ProfileReceived { add { _profileReceived += value; } remove { _profileReceived -= value; } }
        public event EventHandler<ProfileReceivedEventArgs> ProfileForVerificationReceived { add { _profileForVerificationReceived += value; } remove { _profileForVerificationReceived -= value; } }
        public event EventHandler<LLSPolynomsReceivedEventArgs> LLSPolynomsReceived { add { _llsPolynomsReceived += value; } remove { _llsPolynomsReceived -= value; } }
        public event EventHandler<CanDataReceivedEventArgs> FMSDataReceived { add { _fmsDataReceived += value; } remove { _fmsDataReceived -= value; } }
        /// <summary>
        /// Raised by both WriteConfiguration and WriteLLSPolynoms with the same argument type, so a
        /// handler cannot tell from the event alone which write finished.
        /// </summary>
        public event EventHandler<ProfileSentEventArgs> ConfigurationSent { add { _profileSent += value; } remove { _profileSent -= value; } }
        /// <summary>
        /// Raised only when Close itself throws outside its inner handling.
        /// </summary>
        public event EventHandler<PortCrashEventArgs> PortCloseCrash { add { _portCloseCrash += value; } remove { _portCloseCrash -= value; } }

        /// <summary>
        /// Raised by GetCfgConnect from the Connect reply and by GetDeviceInfo when the DeviceImei
        /// flag is requested.
        /// </summary>
        public event EventHandler<ImeiReceivedEventArgs> ImeiReceived { add { _imeiReceived += value; } remove { _imeiReceived -= value; } }
        /// <summary>
        /// Raised by both BackupConfiguration and RestoreConfiguration with the message text of the
        /// device reply.
        /// </summary>
        public event EventHandler<MessageEventArgs> BackupMessageReceived { add { _backupMessageReceived += value; } remove { _backupMessageReceived -= value; } }

        public event EventHandler<DeviceResetEventArgs> DeviceReseted { add { _resetDeviceReceived += value; } remove { _resetDeviceReceived -= value; } }
        public event EventHandler<ActualProfileReceivedEventArgs> ActualProfileReceived { add { _actualProfileReceived += value; } remove { _actualProfileReceived -= value; } }
        public event EventHandler<CodeVersionReceivedEventArgs> CodeVersionReceived { add { _codeVersionReceived += value; } remove { _codeVersionReceived -= value; } }
        public event EventHandler<VersionRecievedEventArgs> VersionReceived { add { _versionReceived += value; } remove { _versionReceived -= value; } }
        public event EventHandler<HWVersionRecievedEventArgs> HWVersionReceived { add { _hwversionReceived += value; } remove { _hwversionReceived -= value; } }
        /// <summary>
        /// Raised by SearchForDevice and ConnectToDevice once per search, for the first port whose
        /// Connect reply is valid, before DeviceSearchEnded.
        /// </summary>
        public event EventHandler<FM5XXXFoundEventArgs> FM5XXXFound { add { _FM5XXxFound += value; } remove { _FM5XXxFound -= value; } }
        /// <summary>
        /// Raised at the end of every search that took the monitor, whether a device was found or
        /// not.
        /// </summary>
        public event EventHandler<OnlyDeviceFoundEventArgs> DeviceSearchEnded { add { _deviceSearchEnded += value; } remove { _deviceSearchEnded -= value; } }

        public event EventHandler<ConfSecurityEventArgs> KeywordAdded { add { _keywordAdded += value; } remove { _keywordAdded -= value; } }
        public event EventHandler<ConfSecurityEventArgs> KeywordChanged { add { _keywordChanged += value; } remove { _keywordChanged -= value; } }
        public event EventHandler<ConfSecurityEventArgs> SecurityOff { add { _securityOff += value; } remove { _securityOff -= value; } }
        public event EventHandler<LoginEventArgs> AfterLogin { add { _afterLogin += value; } remove { _afterLogin -= value; } }
        public event EventHandler<SuccessEventArgs> AfterUnlock { add { _afterUnlock += value; } remove { _afterUnlock -= value; } }

        public event EventHandler<DataValidatedEventArgs> DataValidated { add { _dataValidated += value; } remove { _dataValidated -= value; } }

        public event EventHandler<PinStateEventArgs> SimPinStateReceived { add { _simpinStateReceived += value; } remove { _simpinStateReceived -= value; } }
        public event EventHandler<SensorsEventArgs> SensorsReceived { add { _sensorsReceived += value; } remove { _sensorsReceived -= value; } }
        public event EventHandler<SimPinStateEventArgs> AfterRegisterSimPin { add { _afterRegisterSimPin += value; } remove { _afterRegisterSimPin -= value; } }

        /// <summary>
        /// Raised when an awaited reply never becomes valid. Several operations raise this instead
        /// of their own result event, so a caller waiting for a specific result should also listen
        /// here.
        /// </summary>
        public event EventHandler<TimeoutEventArgs> Timeout { add { _timeoutExtended += value; } remove { _timeoutExtended -= value; } }
        /// <summary>
        /// Raised only by GetCode.
        /// </summary>
        public event EventHandler<CodeEventArgs> CodeReceived { add { _codeReceived += value; } remove { _codeReceived -= value; } }
        /// <summary>
        /// Carries per-profile progress from ReadConfiguration and WriteConfiguration, with Ok or
        /// Error status.
        /// </summary>
        public event EventHandler<MessageEventArgs> MessageReceived { add { _messageReceived += value; } remove { _messageReceived -= value; } }

        public event EventHandler<RecordsInfoEventArgs> RecordsInfoReceived { add { _recordsInfoReceived += value; } remove { _recordsInfoReceived -= value; } }
        public event EventHandler<RecordsDataReceivedEventArgs> RecordsDataReceived { add { _recordsDataReceived += value; } remove { _recordsDataReceived -= value; } }

        /// <summary>
        /// Raised by GetFlashManufacturer, which GetCfgConnect and GetDeviceInfo queue after they
        /// finish.
        /// </summary>
        public event EventHandler<FlashManRecievedEventArgs> FlashManReceived { add { _flashManReceived += value; } remove { _flashManReceived -= value; } }

        public event EventHandler PingReceived { add { _pingReceived += value; } remove { _pingReceived -= value; } }

        public event EventHandler<FileTransmissionEventArgs> FileTransmissionProgressChanged { add { fileTransmissionProgressChanged += value; } remove { fileTransmissionProgressChanged -= value; } }

        /// <summary>
        /// Raised with the exception caught by an operation, by FillBuffer or by the PortName
        /// setter. FillBuffer swallows its read errors after raising this, so one failed read can
        /// raise Error while the operation keeps polling.
        /// </summary>
        public event EventHandler<GpsSerialPortErrorEventArgs> Error { add { _error += value; } remove { _error -= value; } }  

        #endregion

        /// <summary>
        /// Configures a closed port with the fixed settings from GpsSerialPortConstants and picks a
        /// default port name, without opening anything. The data, pin and error events are wired
        /// here, so the DataReceived handler is live as soon as the port is opened.
        /// </summary>
        public GpsSerialPort()
        {
            Log("Creating GpsSerialPort.");

            _port = new SerialPort();

            //setting port name
            var names = SerialPort.GetPortNames();
            // Only names starting with COM are kept. They are sorted as strings, not as numbers,
            // so {COM3, COM10, COM2} becomes {COM10, COM2, COM3} and COM10 becomes the default;
            // the search methods use a numeric sort instead.
            var comPorts = Array.FindAll(names, (str => str.StartsWith("COM")));
            try
            {
                // A failing comparison is logged and the unsorted order is kept.
                Array.Sort(comPorts, CompareCOMPorts);
            }
            catch
            {
                Log("Com port sorting error, showing unsorted");
            }
            
            // With no COM port present, PortName keeps the SerialPort default.
            if (comPorts.Length > 0)
            {
                _port.PortName = comPorts[0];
            }

            //constant settings
            _port.DataBits = GpsSerialPortConstants.DataBits;
            _port.BaudRate = GpsSerialPortConstants.BaudRate;
            _port.Parity = GpsSerialPortConstants.Parity;
            _port.StopBits = GpsSerialPortConstants.StopBits;
            _port.Encoding = GpsSerialPortConstants.Encoding;
            _port.Handshake = GpsSerialPortConstants.Handshake;
            // Replies are read with ReadExisting and requests written with Write, so NewLine only
            // affects ReadLine and WriteLine, which this class does not call.
            _port.NewLine = Constants.ResponsePacketEndToken;

            // DTR and RTS are asserted from the moment the port is opened.
            _port.DtrEnable = true;
            _port.RtsEnable = true;

            // PinChanged and ErrorReceived only log. DataReceived parses unsolicited SIM, sensor
            // and FMS messages, including replies to the Ping methods.
            _port.PinChanged += _port_PinChanged;
            _port.DataReceived += _port_DataReceived;
            _port.ErrorReceived += _port_ErrorReceived;

            _buffer = new StringBuilder();
            _profileParser = new ProfileParseInvoker();

            Log("GpsSerialPort created.");
        }

        /// <summary>
        /// Setter only. It gates PingFMSData; ReadFmsData does not look at it.
        /// </summary>
        public bool NeedPingFms
        {
            set { _needPingFms = value; }
        }

        /// <summary>
        /// Plain string comparison used by the constructor's sort.
        /// </summary>
        private static Int32 CompareCOMPorts(String port1, String port2)
        {
            return port1.CompareTo(port2);
        }

        /// <summary>
        /// SerialPort refuses a new name while the port is open. That failure is logged and raised
        /// through Error instead of thrown, so the previous name stays in effect and the caller
        /// only learns of it through the event.
        /// </summary>
        public string PortName
        {
            get
            {
                return _port.PortName;
            }
            set
            {
                try
                {
                    _port.PortName = value;
                    Debug("Setting portname {0}", _port.PortName);
                }
                catch (Exception ex)
                {
                    LogError("While setting PortName.", ex);
                    OnError(ex);
                }
            }
        }

        public bool IsOpen
        {
            get
            {
                return _port.IsOpen;
            }
        }

        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }
        }

        /// <summary>
        /// Reports an opening failure, such as a busy or missing port, as false instead of an
        /// exception; the search loops rely on this to skip ports that cannot be opened.
        /// </summary>
        public bool Open()
        {
            try
            {
                _port.Open();
                return true;
            }
            catch (Exception ex)
            {
                LogError("While opening port " + PortName, ex);
                return false;
            }
        }

        /// <summary>
        /// Waits half a second, then starts the close on a delegate through BeginInvoke so the
        /// caller is not held by the close. The return value is read right after the close has been
        /// started, so it can be false while the background close is still pending.
        /// </summary>
        public bool Close()
        {
            try
            {
                Thread.Sleep(500);
                try
                {
                    Action action = () =>
                    {
                        if (_port != null && _port.IsOpen)
                        {
                            try { _port.Close(); }
                            catch { }
                        }
                    };

                    // The completion callback is empty; exceptions from SerialPort.Close are
                    // already swallowed inside the action.
                    action.BeginInvoke(ar => { }, _port);
                }
                catch
                {
                    // Reached when BeginInvoke itself throws, which is the case on runtimes
                    // without delegate BeginInvoke support; the port is then closed synchronously.
                    if (_port.IsOpen)
                    {
                        _port.Close();
                    }
                }
                
            }
            catch (Exception ex)
            {
                // PortCloseCrash is raised before logging, and the method reports false.
                OnPortCloseCrash(PortName);
                LogError("While colsing port" + PortName, ex);
                return false;
            }
            return (!_port.IsOpen);
        }

        /// <summary>
        /// Written by a caller on its own thread while ReadRecords reads it on the worker thread;
        /// ReadRecords acts on it only at fixed points.
        /// </summary>
        public bool AbortRerodsReading
        {
            get { return _abortRecordsReading; }
            set { _abortRecordsReading = value; }
        }

        #region Methods

        /// <summary>
        /// Sends CodeRequest after a successful ping and raises CodeReceived with the reply text,
        /// or Timeout. A failed ping raises nothing at all here, unlike most operations.
        /// </summary>
        public void GetCode()
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
                                             {
                                                 // TryEnter gives up at once when another operation
                                                 // holds the port, so a call made while busy is
                                                 // dropped rather than queued behind the running one,
                                                 // and no event reports that.
                                                 if (!Monitor.TryEnter(_port))
                                                 {
                                                     return;
                                                 }
                                                 // The early return above sits before the try block,
                                                 // so only the thread that acquired the monitor
                                                 // reaches the finally that exits it and clears
                                                 // _isBusy; a dropped call never clears the flag of
                                                 // the running operation.
                                                 _isBusy = true;
                                                 try
                                                 {
                                                      // ping
                                                     if (TryPingPort())
                                                     {
                                                         CodeResponse response = null;

                                                         Duration responseTime = new Duration();

                                                         // Cleared before sending so the parser below sees
                                                         // only text that arrives after this request.
                                                         ClearBuffer();
                                                         // The wait is measured from just before the request
                                                         // is written.
                                                         var now = DateTime.Now;

                                                         Send(new CodeRequest());
                                                         do
                                                         {
                                                             // Each pass re-parses the whole accumulated buffer,
                                                             // so a reply split across several reads becomes
                                                             // valid once its last part is in; the loop reads
                                                             // again at once without sleeping.
                                                             FillBuffer();
                                                             if (_buffer.Length > 0)
                                                             {
                                                                 response = new CodeResponse(_buffer.ToString());
                                                             }

                                                             responseTime = DateTime.Now.Subtract(now);
                                                             // Validity is tested after the elapsed time is
                                                             // taken, so a reply completed on the pass that
                                                             // crosses WaitCodeTimeout is still accepted.
                                                             if (response != null && response.IsValid) break;

                                                         } while (responseTime.TotalMilliseconds < GpsSerialPortConstants.WaitCodeTimeout);

                                                         // A reply that parsed but never became valid is
                                                         // treated like no reply: Timeout is raised.
                                                         if (response != null && response.IsValid)
                                                         {
                                                             OnCodeReceived(response.Response);
                                                         }
                                                         else
                                                         {
                                                             OnTimeout(TimeoutReason.ResponseTimeout);
                                                         }
                                                     }
                                                 }
                                                 catch (Exception ex)
                                                 {
                                                     LogError("GetCode().", ex);
                                                     OnError(ex);
                                                 }
                                                 finally
                                                 {
                                                     // The monitor is released before _isBusy is cleared,
                                                     // so for a moment the port is free while IsBusy
                                                     // still reads true; a Ping method called in that
                                                     // moment just sends nothing.
                                                     Monitor.Exit(_port);
                                                     _isBusy = false;
                                                 }
                                             });
        }

        /// <summary>
        /// Sends the PIN in SimPinRegRequest and raises AfterRegisterSimPin with the reply text
        /// only when a valid reply arrives within WaitRegSimPinTimeout. No event at all is raised
        /// when the wait runs out. IsSecretRequest keeps the PIN out of the debug log.
        /// </summary>
        public void RegisterSimPin(string pin)
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
                                             {
                                                 if (!Monitor.TryEnter(_port))
                                                 {
                                                     return;
                                                 }
                                                 _isBusy = true;

                                                 try
                                                 {
                                                     // ping
                                                     if (TryPingPort())
                                                     {

                                                         SimPinRegResponse response = null;

                                                         Duration responseTime = new Duration();

                                                         ClearBuffer();
                                                         var now = DateTime.Now;

                                                         Send(new SimPinRegRequest(pin));
                                                         do
                                                         {
                                                             FillBuffer();
                                                             if (_buffer.Length > 0)
                                                             {
                                                                 response = new SimPinRegResponse(_buffer.ToString());
                                                             }

                                                             responseTime = DateTime.Now.Subtract(now);
                                                             if (response != null && response.IsValid) break;

                                                         } while (responseTime.TotalMilliseconds <
                                                                  GpsSerialPortConstants.WaitRegSimPinTimeout);

                                                         if (response != null && response.IsValid)
                                                         {
                                                             OnAfterRegisterSimPin(response.Response);
                                                         }
                                                     }
                                                     else
                                                     {
                                                         // A failed ping is reported as DeviceFound(false)
                                                         // with the current port name.
                                                         OnDeviceFound(false, PortName);
                                                     }
                                                 }
                                                 catch (Exception ex)
                                                 {
                                                     LogError("RegisterSimPin().", ex);
                                                     OnError(ex);
                                                 }
                                                 finally
                                                 {
                                                     Monitor.Exit(_port);
                                                     _isBusy = false;
                                                 }
                                             });
        }

        /// <summary>
        /// Fire-and-forget: it writes SimPinRequest and reads nothing. The reply is parsed by the
        /// DataReceived handler, which only acts while no operation is busy, and no lock is taken,
        /// so IsBusy is the only guard.
        /// </summary>
        public void PingSimPinStatus()
        {
            if (_port.IsOpen && !IsBusy)
            {
                Send(new SimPinRequest());
            }
        }

        /// <summary>
        /// Same pattern as PingSimPinStatus, additionally gated by NeedPingFms; the reply reaches
        /// FMSDataReceived through the DataReceived handler.
        /// </summary>
        public void PingFMSData()
        {
            if (_port.IsOpen && !IsBusy && _needPingFms)
            {
                Send(new GetFmsDataRequest());
            }
        }

        /// <summary>
        /// The reply is parsed by the DataReceived handler, which raises SensorsReceived.
        /// </summary>
        public void PingSensors()
        {
            if (_port.IsOpen && !IsBusy)
            {
                Send (new SensorsRequest());
            }
        }

        /// <summary>
        /// Polling counterpart of PingSimPinStatus: it waits for SimPinResponse itself within
        /// WaitSimPinStateTimeout and raises SimPinStateReceived with both the text and the parsed
        /// PinState. A timeout raises no event.
        /// </summary>
        public void GetSimPinState()
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
                                             {
                                                 if (!Monitor.TryEnter(_port))
                                                 {
                                                     return;
                                                 }
                                                 _isBusy = true;

                                                 try
                                                 {
                                                     // ping
                                                     if (TryPingPort())
                                                     {

                                                         SimPinResponse response = null;

                                                         Duration responseTime = new Duration();

                                                         ClearBuffer();
                                                         var now = DateTime.Now;

                                                         Send(new SimPinRequest());
                                                         do
                                                         {
                                                             FillBuffer();
                                                             if (_buffer.Length > 0)
                                                             {
                                                                 response = new SimPinResponse(_buffer.ToString());
                                                             }

                                                             responseTime = DateTime.Now.Subtract(now);
                                                             if (response != null && response.IsValid) break;
                                                         } while (responseTime.TotalMilliseconds <
                                                                  GpsSerialPortConstants.WaitSimPinStateTimeout);

                                                         if (response != null && response.IsValid)
                                                         {
                                                             OnSimPinStateReceived(response.Response, response.PinState);
                                                         }
                                                     }
                                                     else
                                                     {
                                                         OnDeviceFound(false, PortName);
                                                     }
                                                 }
                                                 catch (Exception ex)
                                                 {
                                                     LogError("GetSimPinState().", ex);
                                                     OnError(ex);
                                                 }
                                                 finally
                                                 {
                                                     Monitor.Exit(_port);
                                                     _isBusy = false;
                                                 }
                                             });
        }

        /// <summary>
        /// Sends the key once in UnlockRequest, then probes the device with ConnectRequest to read
        /// its login counter. The probe loop runs at most ConnectionAttempts + 1 times: with
        /// ConnectionAttempts = 3, i counts 1, 2, 3 and 4 before the while test fails. Each probe
        /// gets its own WaitConnectTimeout window and is followed by a WaitUnlockTimeout sleep.
        /// </summary>
        public void Unlock(string key)
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
                                             {
                                                 if (!Monitor.TryEnter(_port))
                                                 {
                                                     return;
                                                 }
                                                 _isBusy = true;
                                                 Thread.CurrentThread.Name = "Unlock Thread";
                                                 try
                                                 {
                                                     // ping
                                                     if (TryPingPort())
                                                     {
                                                         Debug("***** UNLOCK STARTED *****");

                                                         ConnectResponse response = null;

                                                         ClearBuffer();
                                                         Duration responseTime = new Duration();
                                                         // now is taken before the unlock request and taken
                                                         // again after each Connect request, so every attempt
                                                         // gets its own WaitConnectTimeout window.
                                                         var now = DateTime.Now;

                                                         Send(new UnlockRequest(key));
                                                         // Only collects what has already arrived; the
                                                         // ClearBuffer at the start of the first probe
                                                         // discards it, so the direct reply to the unlock
                                                         // request is never parsed.
                                                         FillBuffer();

                                                         int i = 0;

                                                         do
                                                         {
                                                             // Each probe starts from an empty buffer. The
                                                             // response variable is not reset, though, so when a
                                                             // probe receives nothing the object from the
                                                             // previous probe is still tested.
                                                             ClearBuffer();

                                                             Send(new ConnectRequest());
                                                             now = DateTime.Now;
                                                             do
                                                             {
                                                                 FillBuffer();
                                                                 if (_buffer.Length > 0)
                                                                 {
                                                                     response = new ConnectResponse(_buffer.ToString());
                                                                 }

                                                                 if (response != null)
                                                                 {
                                                                     Debug("Connection Response: {0}, {1}, {2}, {3}, {4}", response.Imei,
                                                                         response.FirmwareVersion, response.Hash,
                                                                         response.LoginRequired, response.LoginCounter);
                                                                     Debug("Response IsValid: {0}", response.IsValid);
                                                                 }

                                                                 responseTime = DateTime.Now.Subtract(now);
                                                                 if (response != null && response.IsValid) break;
                                                             } while (responseTime.TotalMilliseconds <
                                                                      GpsSerialPortConstants.WaitConnectTimeout);

                                                             // The attempt is counted before the sleep and the
                                                             // exit test.
                                                             i++;
                                                             // The sleep comes before the exit test, so even a
                                                             // valid reply on the first probe costs one full
                                                             // WaitUnlockTimeout.
                                                             Thread.Sleep(GpsSerialPortConstants.WaitUnlockTimeout);

                                                             // A nonzero LoginCounter ends the probing even when
                                                             // the reply is not valid, so the checks below may
                                                             // then see an invalid reply and report failure.
                                                             if ((response != null && response.IsValid) ||
                                                                 (response != null && response.LoginCounter != 0)) break;

                                                         } while (i <= GpsSerialPortConstants.ConnectionAttempts);

                                                         if (response != null)
                                                         {
                                                             Debug("Connection Response: {0}, {1}, {2}, {3}, {4}", response.Imei,
                                                                 response.FirmwareVersion, response.Hash,
                                                                 response.LoginRequired, response.LoginCounter);
                                                             Debug("Response IsValid: {0}", response.IsValid);
                                                         }


                                                         if (response != null && response.IsValid)
                                                         {
                                                             // Success is reported only when a valid Connect
                                                             // reply carries a login counter of exactly 5
                                                             // (MaxLoginCounter). Any other counter, or no valid
                                                             // reply, raises AfterUnlock(false).
                                                             if (response.LoginCounter == ConfiguratorSecurity.MaxLoginCounter)
                                                             {
                                                                 OnAfterUnlock(true);
                                                             }
                                                             else
                                                             {
                                                                 OnAfterUnlock(false);
                                                             }
                                                         }
                                                         else
                                                         {
                                                             OnAfterUnlock(false);
                                                         }
                                                     }
                                                     else
                                                     {
                                                         OnDeviceFound(false, PortName);
                                                     }
                                                 }
                                                 catch (Exception ex)
                                                 {
                                                     LogError("Unlock().", ex);
                                                     OnError(ex);
                                                 }
                                                 finally
                                                 {
                                                     Monitor.Exit(_port);
                                                     _isBusy = false;
                                                 }
                                             });
        }

        /// <summary>
        /// Sends both keyword entries in AddKeywordRequest and raises KeywordAdded with the
        /// NewKeywordSaved flag of the last parsed reply, even when that reply never became valid.
        /// Timeout is raised only when nothing arrived at all within WaitAddKeywordResponseTimeout.
        /// </summary>
        public void AddKeyword(string keyword, string confirmKeyword)
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
                                                     {
                                                         if (!Monitor.TryEnter(_port))
                                                         {
                                                             return;
                                                         }
                                                         _isBusy = true;
                                                         try
                                                         {
                                                             // ping
                                                             if (TryPingPort())
                                                             {
                                                                 ConfSecurityResponse response = null;

                                                                 Duration responseTime = new Duration();
                                                                 ClearBuffer();
                                                                 var now = DateTime.Now;

                                                                 Send(new AddKeywordRequest(keyword, confirmKeyword));
                                                                 do
                                                                 {
                                                                     FillBuffer();
                                                                     if (_buffer.Length > 0)
                                                                     {
                                                                         response = new ConfSecurityResponse(_buffer.ToString());
                                                                     }

                                                                     responseTime = DateTime.Now.Subtract(now);
                                                                     if (response != null && response.IsValid) break;

                                                                 } while (GpsSerialPortConstants.WaitAddKeywordResponseTimeout > responseTime.TotalMilliseconds);

                                                                 if (response != null)
                                                                 {
                                                                     if (response.NewKeywordSaved)
                                                                     {
                                                                         OnAddKeyword(true, response.Response);
                                                                     }
                                                                     else
                                                                     {
                                                                         OnAddKeyword(false, response.Response);
                                                                     }
                                                                 }
                                                                 else
                                                                 {
                                                                     OnTimeout(TimeoutReason.ResponseTimeout);
                                                                 }
                                                             }
                                                             else
                                                             {
                                                                 OnDeviceFound(false, PortName);
                                                             }
                                                         }
                                                         catch (Exception ex)
                                                         {
                                                             LogError("AddKeyword().", ex);
                                                             OnError(ex);
                                                         }
                                                         finally
                                                         {
                                                             Monitor.Exit(_port);
                                                             _isBusy = false;
                                                         }
                                                     });
        }

        /// <summary>
        /// Same flow as AddKeyword, with the ChangeKeyword request and the KeywordChanged flag; it
        /// waits for the same WaitAddKeywordResponseTimeout and logs failures under the AddKeyword
        /// name.
        /// </summary>
        public void ChangeKeyword(string currentKeyword, string newKeyword, string confirmKeyword)
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
                                                     {
                                                         if (!Monitor.TryEnter(_port))
                                                         {
                                                             return;
                                                         }
                                                         _isBusy = true;
                                                         try
                                                         {
                                                             // ping
                                                             if (TryPingPort())
                                                             {
                                                                 ConfSecurityResponse response = null;

                                                                 Duration responseTime = new Duration();
                                                                 ClearBuffer();
                                                                 var now = DateTime.Now;

                                                                 Send(new ChangeKeyword(currentKeyword, newKeyword, confirmKeyword));
                                                                 do
                                                                 {
                                                                     FillBuffer();
                                                                     if (_buffer.Length > 0)
                                                                     {
                                                                         response = new ConfSecurityResponse(_buffer.ToString());
                                                                     }

                                                                     responseTime = DateTime.Now.Subtract(now);
                                                                     if (response != null && response.IsValid) break;

                                                                 } while (
                                                                     GpsSerialPortConstants.WaitAddKeywordResponseTimeout >
                                                                     responseTime.TotalMilliseconds);

                                                                 if (response != null)
                                                                 {
                                                                     if (response.KeywordChanged)
                                                                     {
                                                                         OnKeywordChanged(true, response.Response);
                                                                     }
                                                                     else
                                                                     {
                                                                         OnKeywordChanged(false, response.Response);
                                                                     }
                                                                 }
                                                                 else
                                                                 {
                                                                     OnTimeout(TimeoutReason.ResponseTimeout);
                                                                 }
                                                             }
                                                             else
                                                             {
                                                                 OnDeviceFound(false, PortName);
                                                             }
                                                         }
                                                         catch (Exception ex)
                                                         {
                                                             LogError("AddKeyword().", ex);
                                                             OnError(ex);
                                                         }
                                                         finally
                                                         {
                                                             Monitor.Exit(_port);
                                                             _isBusy = false;
                                                         }
                                                     });
        }

        /// <summary>
        /// Same flow as AddKeyword with SecurityOffRequest, reporting the SecurityOff flag of the
        /// last parsed reply; the wait uses WaitVersionTimeout.
        /// </summary>
        public void SwitchSecurityOff()
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
                                                     {
                                                         if (!Monitor.TryEnter(_port))
                                                         {
                                                             return;
                                                         }
                                                         _isBusy = true;
                                                         try
                                                         {
                                                             // ping
                                                             if (TryPingPort())
                                                             {
                                                                 ConfSecurityResponse response = null;

                                                                 Duration responseTime = new Duration();
                                                                 ClearBuffer();
                                                                 var now = DateTime.Now;

                                                                 Send(new SecurityOffRequest());
                                                                 do
                                                                 {
                                                                     FillBuffer();
                                                                     if (_buffer.Length > 0)
                                                                     {
                                                                         response = new ConfSecurityResponse(_buffer.ToString());
                                                                     }

                                                                     responseTime = DateTime.Now.Subtract(now);
                                                                     if (response != null && response.IsValid) break;

                                                                 } while (GpsSerialPortConstants.WaitVersionTimeout >
                                                                          responseTime.TotalMilliseconds);

                                                                 if (response != null)
                                                                 {
                                                                     if (response.SecurityOff)
                                                                     {
                                                                         OnSecurityOff(true, response.Response);
                                                                     }
                                                                     else
                                                                     {
                                                                         OnSecurityOff(false, response.Response);
                                                                     }
                                                                 }
                                                                 else
                                                                 {
                                                                     OnTimeout(TimeoutReason.ResponseTimeout);
                                                                 }
                                                             }
                                                             else
                                                             {
                                                                 OnDeviceFound(false, PortName);
                                                             }
                                                         }
                                                         catch (Exception ex)
                                                         {
                                                             LogError("SecurityOff().", ex);
                                                             OnError(ex);
                                                         }
                                                         finally
                                                         {
                                                             Monitor.Exit(_port);
                                                             _isBusy = false;
                                                         }
                                                     });
        }

        /// <summary>
        /// Sends the keyword and reads the reply as a ConnectResponse. Success requires
        /// LoginCounter &gt;= attempsLeft: with attempsLeft = 3, a counter of 3 or 4 gives
        /// AfterLogin(true) and a counter of 2 gives AfterLogin(false), the counter being passed on
        /// either way. No valid reply raises Timeout with LoginTimeout instead of ResponseTimeout.
        /// Failures are logged under the GetImei name.
        /// </summary>
        public void Login(string keyword, byte attempsLeft)
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
                                                     {
                                                         if (!Monitor.TryEnter(_port))
                                                         {
                                                             return;
                                                         }
                                                         _isBusy = true;
                                                         try
                                                         {
                                                             // ping
                                                             if (TryPingPort())
                                                             {
                                                                 ConnectResponse response = null;

                                                                 ClearBuffer();
                                                                 Duration responseTime;
                                                                 var now = DateTime.Now;

                                                                 Send(new LoginRequest(keyword));
                                                                 do
                                                                 {
                                                                     FillBuffer();
                                                                     if (_buffer.Length > 0)
                                                                     {
                                                                         response = new ConnectResponse(_buffer.ToString());
                                                                     }

                                                                     responseTime = DateTime.Now.Subtract(now);
                                                                     if (response != null && response.IsValid) break;

                                                                 } while (GpsSerialPortConstants.WaitConnectTimeout >
                                                                          responseTime.TotalMilliseconds);

                                                                 if (response != null && response.IsValid)
                                                                 {
                                                                     if (response.LoginCounter >=
                                                                         attempsLeft)
                                                                     {
                                                                         OnAfterLogin(true, response.LoginCounter);
                                                                     }
                                                                     else
                                                                     {
                                                                         OnAfterLogin(false, response.LoginCounter);
                                                                     }
                                                                 }
                                                                 else
                                                                 {
                                                                     OnTimeout(TimeoutReason.LoginTimeout);
                                                                 }
                                                             }
                                                             else
                                                             {
                                                                 OnDeviceFound(false, PortName);
                                                             }
                                                         }
                                                         catch (Exception ex)
                                                         {
                                                             LogError("GetImei().", ex);
                                                             OnError(ex);
                                                         }
                                                         finally
                                                         {
                                                             Monitor.Exit(_port);
                                                             _isBusy = false;
                                                         }
                                                     });
        }

        /// <summary>
        /// Runs on the caller's thread and takes no lock; GetCfgConnect is its only caller and runs
        /// it while still holding the monitor. A valid reply raises HWVersionReceived; a timeout
        /// raises nothing.
        /// </summary>
        private void GetHardwareVersion()
        {
            HWVersionResponse response = null;

            ClearBuffer();
            Duration responseTime;
            var now = DateTime.Now;
            Send(new HWVersionRequest());

            do
            {
                FillBuffer();
                if (_buffer.Length > 0)
                {
                    response = new HWVersionResponse(_buffer.ToString());
                }

                responseTime = DateTime.Now.Subtract(now);
                if (response != null && response.IsValid) break;

            } while (
                GpsSerialPortConstants.WaitVersionTimeout >
                                     responseTime.TotalMilliseconds);



            if (response != null && response.IsValid)
            {
                OnHWVersionReceived(response.HardwareVersion);
            }
        }


        /// <summary>
        /// Raises VersionReceived with the parsed firmware version, or Timeout after
        /// WaitVersionTimeout.
        /// </summary>
        public void GetVersion()
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
                                                     {
                                                         if (!Monitor.TryEnter(_port))
                                                         {
                                                             return;
                                                         }
                                                         _isBusy = true;
                                                         try
                                                         {
                                                             if (TryPingPort())
                                                             {
                                                                 VersionResponse response = null;

                                                                 ClearBuffer();
                                                                 Duration responseTime;
                                                                 var now = DateTime.Now;

                                                                 Send(new VersionRequest());
                                                                 do
                                                                 {
                                                                     FillBuffer();
                                                                     if (_buffer.Length > 0)
                                                                     {
                                                                         response = new VersionResponse(_buffer.ToString());
                                                                     }

                                                                     responseTime = DateTime.Now.Subtract(now);
                                                                     if (response != null && response.IsValid) break;

                                                                 } while (GpsSerialPortConstants.WaitVersionTimeout >
                                                                          responseTime.TotalMilliseconds);

                                                                 if (response != null && response.IsValid)
                                                                 {
                                                                     OnVersionReceived(response.FirmwareVersion);
                                                                 }
                                                                 else
                                                                 {
                                                                     OnTimeout(TimeoutReason.ResponseTimeout);
                                                                 }
                                                             }
                                                             else
                                                             {
                                                                 OnDeviceFound(false, PortName);
                                                             }
                                                         }
                                                         catch (Exception ex)
                                                         {
                                                             LogError("GetVersion().", ex);
                                                             OnError(ex);
                                                         }
                                                         finally
                                                         {
                                                             Monitor.Exit(_port);
                                                             _isBusy = false;
                                                         }
                                                     });
        }

        /// <summary>
        /// Sends ConnectRequest up to ConnectionAttempts times, each with its own
        /// WaitConnectTimeout window. On a valid reply it raises ImeiReceived and VersionReceived
        /// from that same reply, then asks for the hardware version before releasing the port.
        /// Whatever the outcome, once the monitor was taken GetFlashManufacturer is queued
        /// afterwards.
        /// </summary>
        public void GetCfgConnect()
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
                                                     {
                                                         if (!Monitor.TryEnter(_port))
                                                         {
                                                             return;
                                                         }
                                                         _isBusy = true;
                                                         try
                                                         {
                                                             if (TryPingPort())
                                                             {
                                                                 ConnectResponse response = null;

                                                                 // With ConnectionAttempts at zero or below the loop
                                                                 // never runs, response stays null and Timeout is
                                                                 // raised.
                                                                 int attempsCounter = GpsSerialPortConstants.ConnectionAttempts;
                                                                 while (attempsCounter > 0)
                                                                 {
                                                                     // Reset per attempt so an invalid reply from a
                                                                     // failed attempt cannot satisfy the final check.
                                                                     response = null;
                                                                     ClearBuffer();
                                                                     var now = DateTime.Now;

                                                                     Send(new ConnectRequest());
                                                                     Duration responseTime;
                                                                     do
                                                                     {
                                                                         FillBuffer();
                                                                         if (_buffer.Length > 0)
                                                                         {
                                                                             response = new ConnectResponse(_buffer.ToString());
                                                                         }

                                                                         responseTime = DateTime.Now.Subtract(now);
                                                                         if (response != null && response.IsValid) break;

                                                                     } while (GpsSerialPortConstants.WaitConnectTimeout >
                                                                              responseTime.TotalMilliseconds);

                                                                     if (response != null && response.IsValid)
                                                                     {
                                                                         break;
                                                                     }

                                                                     attempsCounter--;

                                                                 }

                                                                 if (response != null && response.IsValid)
                                                                 {
                                                                     OnImeiReceived(response.Imei);
                                                                     OnVersionReceived(response.FirmwareVersion);
                                                                     // Runs inside this work item, so the hardware reply
                                                                     // is read while the monitor is still held and no
                                                                     // other operation can slip in between.
                                                                     GetHardwareVersion();
                                                                 }
                                                                 else
                                                                 {
                                                                     OnTimeout(TimeoutReason.ResponseTimeout);
                                                                 }
                                                             }
                                                             else
                                                             {
                                                                 OnDeviceFound(false, PortName);
                                                             }
                                                         }
                                                         catch (Exception ex)
                                                         {
                                                             LogError("GetCfgConnect().", ex);
                                                             OnError(ex);
                                                         }
                                                         finally
                                                         {
                                                             Monitor.Exit(_port);
                                                             _isBusy = false;
                                                         }
                                                         // Queued only after the finally has released the
                                                         // monitor. It is a separate work item, so an
                                                         // operation queued in the meantime can take the port
                                                         // first, and GetFlashManufacturer is then dropped by
                                                         // its own TryEnter.
                                                         GetFlashManufacturer();
                                                     });
        }

        /// <summary>
        /// Same retry loop as GetCfgConnect, for FlashMangRequest with WaitFlashManufacturer; it
        /// raises FlashManReceived with the reply text, or Timeout after all attempts fail.
        /// </summary>
        private void GetFlashManufacturer()
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
            {
                if (!Monitor.TryEnter(_port))
                {
                    return;
                }
                _isBusy = true;
                try
                {
                    if (TryPingPort())
                    {
                        FlashManResponse response = null;

                        int attempsCounter = GpsSerialPortConstants.ConnectionAttempts;
                        while (attempsCounter > 0)
                        {
                            response = null;
                            ClearBuffer();
                            var now = DateTime.Now;

                            Send(new FlashMangRequest());
                            Duration responseTime;
                            do
                            {
                                FillBuffer();
                                if (_buffer.Length > 0)
                                {
                                    response = new FlashManResponse(_buffer.ToString());
                                }

                                responseTime = DateTime.Now.Subtract(now);
                                if (response != null && response.IsValid) break;

                            } while (GpsSerialPortConstants.WaitFlashManufacturer >
                                        responseTime.TotalMilliseconds);

                            if (response != null && response.IsValid)
                            {
                                break;
                            }

                            attempsCounter--;

                        }

                        if (response != null && response.IsValid)
                        {
                            OnFlashManReceived(response.Response);
                        }
                        else
                        {
                            OnTimeout(TimeoutReason.ResponseTimeout);
                        }
                    }
                    else
                    {
                        OnDeviceFound(false, PortName);
                    }
                }
                catch (Exception ex)
                {
                    LogError("GetFlashManufacturer().", ex);
                    OnError(ex);
                }
                finally
                {
                    Monitor.Exit(_port);
                    _isBusy = false;
                }
            });
        }

        /// <summary>
        /// Walks every port name in numeric order, opening each, pinging it and sending
        /// ConnectRequest. The first valid reply raises FM5XXXFound, with a security status
        /// computed from IMEI, firmware, hash and login counter, and stops the search. Every opened
        /// port is closed again, including the matching one, and the port is left named after the
        /// found port, or after the last one tried, so the caller has to Open it afterwards.
        /// </summary>
        public void SearchForDevice()
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
                                                     {
                                                         if (!Monitor.TryEnter(_port))
                                                         {
                                                             return;
                                                         }
                                                         _isBusy = true;
                                                         // These names come sorted by port number, unlike the
                                                         // string sort in the constructor.
                                                         string[] comPorts = Jalterex.IO.SerialPort.Utilities.GetPortNamesSortedByNumber();
                                                         var searchResult = false;
                                                         var comPortName = string.Empty;
                                                         FM5XXXFoundEventArgs FM5XXXArgs = null;

                                                         try
                                                         {
                                                             ConnectResponse response;

                                                             foreach (var comPort in comPorts)
                                                             {
                                                                 // Goes through the PortName setter, which needs a
                                                                 // closed port; each pass closes the port before the
                                                                 // next assignment.
                                                                 PortName = comPort;
                                                                 if (Open())
                                                                 {
                                                                     ClearBuffer();
                                                                     if (TryPingPort())
                                                                     {
                                                                         response = null;

                                                                         ClearBuffer();
                                                                         Send(new ConnectRequest());

                                                                         Duration responseTime;
                                                                         var now = DateTime.Now;
                                                                         do
                                                                         {
                                                                             FillBuffer();
                                                                             if (_buffer.Length > 0)
                                                                             {
                                                                                 response = new ConnectResponse(_buffer.ToString());
                                                                             }

                                                                             responseTime = DateTime.Now.Subtract(now);
                                                                             if (response != null && response.IsValid) break;

                                                                         } while (responseTime.TotalMilliseconds <
                                                                                  GpsSerialPortConstants.WaitConnectTimeout);

                                                                         if (response != null && response.IsValid)
                                                                         {
                                                                             var securityStatus = ConfiguratorSecurity.GetSecurityStatus(response.Imei, response.FirmwareVersion, response.Hash, response.LoginCounter);
                                                                             FM5XXXArgs = new FM5XXXFoundEventArgs(response.Imei, response.FirmwareVersion, securityStatus, response.LoginRequired, response.LoginCounter);
                                                                             OnFM5XXXFound(FM5XXXArgs);
                                                                             searchResult = true;
                                                                             comPortName = comPort;
                                                                             // searchResult was set just above, so this branch is
                                                                             // taken every time; the port is closed here because
                                                                             // the break skips the close that follows the if.
                                                                             if (searchResult)
                                                                             {
                                                                                 _port.Close();
                                                                                 break;
                                                                             }
                                                                         }
                                                                     }
                                                                     // Reached for ports that opened but did not answer
                                                                     // with a valid Connect reply.
                                                                     _port.Close();
                                                                 }
                                                             }
                                                         }
                                                         catch (Exception ex)
                                                         {
                                                             LogError("SearchForDevice().", ex);
                                                             OnError(ex);
                                                         }
                                                         finally
                                                         {
                                                             Monitor.Exit(_port);
                                                             _isBusy = false;
                                                             // Raised in the finally, so an exception during the
                                                             // search still ends with DeviceSearchEnded(false)
                                                             // after Error.
                                                             if (searchResult)
                                                             {
                                                                 OnDeviceSearchEnd(searchResult, comPortName, FM5XXXArgs);
                                                             }
                                                             else
                                                             {
                                                                 // OnDeviceSearchEnd reads fields from its argument,
                                                                 // so an empty args object is passed when nothing was
                                                                 // found instead of the null FM5XXXArgs.
                                                                 OnDeviceSearchEnd(searchResult, comPortName, new FM5XXXFoundEventArgs());
                                                             }
                                                         }
                                                     });
        }

        /// <summary>
        /// Same search as SearchForDevice, but startPortName is tried first and the baud rate is
        /// changed before any port is opened. With ports COM1, COM3, COM5 and startPortName COM3
        /// the order becomes COM3, COM1, COM5; a name not in the list is still put in front. The
        /// new baud rate remains set on the port afterwards.
        /// </summary>
        public void ConnectToDevice(string startPortName, string baudRate)
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
                                               {
                                                   if (!Monitor.TryEnter(_port))
                                                   {
                                                       return;
                                                   }
                                                   _isBusy = true;
                                                   var comPorts = new List<string>(Jalterex.IO.SerialPort.Utilities.GetPortNamesSortedByNumber());
                                                   comPorts.Remove(startPortName);
                                                   comPorts.Insert(0, startPortName);

                                                   var searchResult = false;
                                                   var comPortName = string.Empty;
                                                   FM5XXXFoundEventArgs FM5XXXArgs = null;

                                                   try
                                                   {
                                                       // A non-numeric baudRate throws here; the catch
                                                       // raises Error and the finally still reports
                                                       // DeviceSearchEnded(false).
                                                       _port.BaudRate = Convert.ToInt32(baudRate);

                                                       ConnectResponse response;

                                                       foreach (var comPort in comPorts)
                                                       {
                                                           PortName = comPort;
                                                           if (Open())
                                                           {
                                                               ClearBuffer();
                                                               if (TryPingPort())
                                                               {
                                                                   response = null;

                                                                   ClearBuffer();
                                                                   Send(new ConnectRequest());

                                                                   Duration responseTime;
                                                                   var now = DateTime.Now;
                                                                   do
                                                                   {
                                                                       FillBuffer();
                                                                       if (_buffer.Length > 0)
                                                                       {
                                                                           response = new ConnectResponse(_buffer.ToString());
                                                                       }

                                                                       responseTime = DateTime.Now.Subtract(now);
                                                                       if (response != null && response.IsValid) break;
                                                                   } while (responseTime.TotalMilliseconds <
                                                                            GpsSerialPortConstants.WaitConnectTimeout);

                                                                   if (response != null && response.IsValid)
                                                                   {
                                                                       var securityStatus = ConfiguratorSecurity.GetSecurityStatus(response.Imei, response.FirmwareVersion, response.Hash, response.LoginCounter);
                                                                       FM5XXXArgs = new FM5XXXFoundEventArgs(response.Imei, response.FirmwareVersion, securityStatus, response.LoginRequired, response.LoginCounter);
                                                                       OnFM5XXXFound(FM5XXXArgs);
                                                                       searchResult = true;
                                                                       comPortName = comPort;
                                                                       if (searchResult)
                                                                       {
                                                                           _port.Close();
                                                                           break;
                                                                       }
                                                                   }
                                                               }
                                                               _port.Close();
                                                           }
                                                       }
                                                   }
                                                   catch (Exception ex)
                                                   {
                                                       LogError("SearchForDevice().", ex);
                                                       OnError(ex);
                                                   }
                                                   finally
                                                   {
                                                       Monitor.Exit(_port);
                                                       _isBusy = false;
                                                       if (searchResult)
                                                       {
                                                           OnDeviceSearchEnd(searchResult, comPortName, FM5XXXArgs);
                                                       }
                                                       else
                                                       {
                                                           OnDeviceSearchEnd(searchResult, comPortName, new FM5XXXFoundEventArgs());
                                                       }
                                                   }
                                               });
        }

        #region Execute

        /// <summary>
        /// Sends the request, reads the response into buffer and invokes response parser.
        /// </summary>
        private IResponsePacket Execute(IRequestPacket request, TimeSpan timeout)
        {
            // The Execute overloads pair Send with a receive helper that builds the reply through
            // the request's own ResponsePacket factory, so the caller needs only the request. None
            // of them clears the buffer, so the caller clears it first, as ResetDevice does.
            Send(request);
            return Receive(request.ResponsePacket, timeout);
        }

        /// <summary>
        /// Sends the request, reads the response into buffer and invokes response parser.
        /// </summary>
        private IResponsePacket Execute(IRequestPacket request, TimeSpan timeout, out TimeSpan duration)
        {
            Send(request);
            return TryReceive(request.ResponsePacket, timeout, out duration);
        }

        /// <summary>
        /// Sends the request, reads the response into buffer and invokes response parser.
        /// </summary>
        private IResponsePacket Execute(IRequestPacket request, int timeout)
        {
            Send(request);
            // The elapsed time is discarded.
            return TryReceive(request.ResponsePacket, timeout, out _);
        }

        /// <summary>
        /// Sends the request, reads the response into buffer and invokes response parser.
        /// </summary>
        private IResponsePacket Execute(IRequestPacket request, int timeout, out TimeSpan duration)
        {
            Send(request);
            return TryReceive(request.ResponsePacket, timeout, out duration);
        }

        /// <summary>
        /// Reads the response into buffer and invokes response parser until response is valid or timeout is reached.
        /// </summary>
        /// <typeparam name="TResponse">Type of the response packet.</typeparam>
        /// <param name="responseSelector">Response invoker.</param>
        /// <param name="timeout">Timeout.</param>
        private TResponse Receive<TResponse>(Func<string, TResponse> responseSelector, TimeSpan timeout) where TResponse : class, IResponsePacket
        {
            // Same as TryReceive but without the elapsed time.
            return TryReceive(responseSelector, timeout, out _);
        }

        /// <summary>
        /// Reads the response into buffer and invokes response parser until response is valid or timeout is reached.
        /// </summary>
        /// <typeparam name="TResponse">Type of the response packet.</typeparam>
        /// <param name="responseSelector">Response invoker.</param>
        /// <param name="timeout">Timeout.</param>
        private TResponse TryReceive<TResponse>(Func<string, TResponse> responseSelector, TimeSpan timeout, out TimeSpan duration) where TResponse : class, IResponsePacket
        {
            // Returns the first valid reply, or else the last reply parsed before the timeout even
            // if invalid, or the default null when nothing arrived; callers check both null and
            // IsValid.
            var response = default(TResponse);

            // A Stopwatch measures the wait, unlike the DateTime.Now polling in most operations.
            var watch = Stopwatch.StartNew();

            do
            {
                FillBuffer();
                if (_buffer.Length > 0)
                {
                    response = responseSelector(_buffer.ToString());
                    // A valid reply returns from inside the loop, so the loop condition only ends
                    // it on timeout, and only once more than the full timeout has passed.
                    if (response.IsValid)
                    {
                        duration = watch.Elapsed;
                        return response;
                    }
                }
            } while (!(response != null && response.IsValid || watch.Elapsed > timeout));

            // Reached only on timeout; the duration is then at least the timeout.
            duration = watch.Elapsed;
            return response;
        }

        /// <summary>
        /// Reads the response into buffer and invokes response parser until response is valid or timeout is reached.
        /// </summary>
        /// <typeparam name="TResponse">Type of the response packet.</typeparam>
        /// <param name="responseSelector">Response invoker.</param>
        /// <param name="timeout">Timeout.</param>
        private TResponse TryReceive<TResponse>(Func<string, TResponse> responseSelector, int timeout, out TimeSpan duration) where TResponse : class, IResponsePacket
        {
            // Converts milliseconds, so 1500 becomes one and a half seconds.
            return TryReceive(responseSelector, TimeSpan.FromMilliseconds(timeout), out duration);
        }

        #endregion Execute

        /// <summary>
        /// Proves a reset by reading the device's reset counter before and after: it asks for the
        /// count, sends ResetDeviceRequest, waits for ResetInitiatedResponse, closes the port for
        /// AfterResetInitiatedTimeout, reopens and pings it, reads the count again and sends
        /// ConnectRequest. Only a strictly larger second count is success: counts 12 then 13
        /// succeed, while 12 then 12, or a missing count, report RESET FAILED. Each failure returns
        /// from inside the try, so the finally still releases the monitor.
        /// </summary>
        public void ResetDevice()
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
                                             {
                                                 if (!Monitor.TryEnter(_port))
                                                 {
                                                     return;
                                                 }
                                                 _isBusy = true;
                                                 Thread.CurrentThread.Name = "ResetDevice thread";
                                                 try
                                                 {
                                                     // ping
                                                     if (!TryPingPort())
                                                     {
                                                         OnDeviceFound(false, PortName);
                                                         return;
                                                     }

                                                     ClearBuffer();
                                                     // Waits a fixed twenty seconds for the count rather
                                                     // than a GpsSerialPortConstants value.
                                                     var resetCountResponse = Execute(new GetResetCountRequest(), TimeSpan.FromSeconds(20)) as GetResetCountResponse;
                                                     // Null when nothing parsed or the reply was not a
                                                     // GetResetCountResponse.
                                                     var resetCountResponseStart = resetCountResponse?.ResetCount;


                                                     if (!resetCountResponseStart.HasValue)
                                                     {
                                                         Debug("***** RESET FAILED REASON UNKNOW *****");
                                                         OnResetDevice("RESET FAILED", PortName,
                                                                       SecurityState.Unknown, true, 0);
                                                         return;
                                                     }

                                                     // The buffer is not cleared before this request, so
                                                     // text left from the count exchange is part of what
                                                     // ResetInitiatedResponse is built from.
                                                     Send(new ResetDeviceRequest());
                                                     Debug("***** WAITING FOR Reset start response *****");

                                                     var resetResponse = TryReceive(
                                                             x => new ResetInitiatedResponse(x),
                                                             GpsSerialPortConstants.WaitResetInitiatedTimeout,
                                                             out var duration);

                                                     if (resetResponse == null || !resetResponse.IsValid)
                                                     {
                                                         Debug("***** TIMEOUT *****");
                                                         LogBuffer();
                                                         OnTimeout(TimeoutReason.ResponseTimeout);
                                                         return;
                                                     }
                                                     Debug("***** RESET INITIATED in {0} ms *****", duration.TotalMilliseconds);

                                                     Debug("***** {0} PORT CLOSED FOR RESET *****", _port.PortName);
                                                     // The port is closed while the device restarts and
                                                     // reopened after the pause. Open's result is not
                                                     // checked, so a port that cannot be reopened shows
                                                     // up as a failed ping just below.
                                                     _port.Close();
                                                     Thread.Sleep(GpsSerialPortConstants.AfterResetInitiatedTimeout);
                                                     Open();
                                                     Debug("***** {0} PORT has been OPENED AFTET RESET *****", _port.PortName);

                                                     if (!TryPingPort())
                                                     {
                                                         OnDeviceFound(false, PortName);
                                                         return;
                                                     }
                                                     ClearBuffer();

                                                     resetCountResponse = Execute(new GetResetCountRequest(), TimeSpan.FromSeconds(20)) as GetResetCountResponse;
                                                     var resetCountResponseEnd = resetCountResponse?.ResetCount;


                                                     if (!resetCountResponseEnd.HasValue)
                                                     {
                                                         Debug("***** RESET FAILED REASON UNKNOW *****");
                                                         OnResetDevice("RESET FAILED", PortName, SecurityState.Unknown, true, 0);
                                                         return;
                                                     }
                                           
                                                     // This reply only supplies the details for
                                                     // DeviceReseted; success is decided by the counter
                                                     // comparison whatever it contains.
                                                     Send(new ConnectRequest());

                                                     var responseConnect = TryReceive(
                                                             x => new ConnectResponse(x),
                                                             GpsSerialPortConstants.WaitConnectTimeout,
                                                             out var durationConnect);

                                                     // Both counts are known to have values here because
                                                     // the earlier checks returned otherwise.
                                                     if (resetCountResponseStart < resetCountResponseEnd)
                                                     {
                                                         Debug("***** RESET SUCCESSFUL *****");

                                                         if (responseConnect != null && responseConnect.IsValid)
                                                         {
                                                             var securityStatus = ConfiguratorSecurity.GetSecurityStatus(responseConnect.Imei,
                                                               responseConnect.FirmwareVersion, responseConnect.Hash, responseConnect.LoginCounter);

                                                             OnResetDevice(responseConnect.FirmwareVersion.ToString(), PortName, securityStatus,
                                                              responseConnect.LoginRequired, responseConnect.LoginCounter);
                                                         }
                                                         else
                                                         {
                                                             // A confirmed reset without a valid Connect reply is
                                                             // still reported through DeviceReseted, only without
                                                             // firmware or security details.
                                                             OnResetDevice("Unknow", PortName, SecurityState.Unknown, true, 0);
                                                         }
                                                         return;
                                                     }

                                                     Debug("***** RESET FAILED REASON UNKNOW *****");
                                                     OnResetDevice("RESET FAILED", PortName, SecurityState.Unknown, true, 0);
                                                 }
                                                 catch (Exception ex)
                                                 {
                                                     LogError("ResetDevice().", ex);
                                                     OnError(ex);
                                                 }
                                                 finally
                                                 {
                                                     Monitor.Exit(_port);
                                                     _isBusy = false;
                                                 }
                                             });
        }

        /// <summary>
        /// Sends ActualProfileRequest and waits ReadActualProfileTimeout. ActualProfileReceived is
        /// raised only when infoData includes the ActualProfile flag; the request is sent either
        /// way, so without the flag a valid reply raises nothing, while a timeout still raises
        /// Timeout.
        /// </summary>
        public void GetActualProfile(PeriodicInfoData infoData)
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
            {
                if (!Monitor.TryEnter(_port))
                {
                    return;
                }
                _isBusy = true;
                Thread.CurrentThread.Name = "ActualProfile thread";
                try
                {
                    if (TryPingPort())
                    {
                        ClearBuffer();
                        Send(new ActualProfileRequest());
                        ActualProfileResponse response = null;
                        DateTime now = DateTime.Now;
                        Debug("***** WAITING FOR ActualProfile response *****");
                        TimeSpan responseTime;
                        do
                        {
                            FillBuffer();
                            if (_buffer.Length > 0)
                            {
                                response = new ActualProfileResponse(_buffer.ToString());
                            }

                            responseTime = DateTime.Now.Subtract(now);
                            if (response != null && response.IsValid) break;

                        } while (responseTime.TotalMilliseconds < GpsSerialPortConstants.ReadActualProfileTimeout);

                        Debug("***** ELAPSED TIME {0} ms *****", responseTime.TotalMilliseconds);

                        if (response != null && response.IsValid)
                        {
                            Debug("***** ActualProfile: {0} *****", response.ActualProfile);
                            // Flag test: with infoData = ActualProfile | CodeVersion the AND keeps
                            // ActualProfile and the test passes; with CodeVersion alone it yields
                            // zero and fails.
                            if ((infoData & PeriodicInfoData.ActualProfile) == PeriodicInfoData.ActualProfile)
                            {
                                OnActualProfileReceived(response.ActualProfile);
                            }
                        }
                        else
                        {
                            Debug("***** TIMEOUT *****");
                            LogBuffer();
                            OnTimeout(TimeoutReason.ResponseTimeout);
                        }
                    }
                    else
                    {
                        OnDeviceFound(false, PortName);
                    }
                }
                catch (Exception ex)
                {
                    LogError("ActualProfile().", ex);
                    OnError(ex);
                }
                finally
                {
                    Monitor.Exit(_port);
                    _isBusy = false;
                }
            });
        }

        /// <summary>
        /// Runs on the caller's thread and takes no lock itself. It reuses ReadActualProfileTimeout
        /// and reports only the firmware version, as CodeVersionReceived, when infoData includes
        /// CodeVersion.
        /// </summary>
        private void GetPeriodicInfo(PeriodicInfoData infoData)
        {
            PeriodicInfoResponse response = null;

            ClearBuffer();
            DateTime now = DateTime.Now;
            Send(new PeriodicInfoRequest());
            TimeSpan responseTime;

            do
            {
                FillBuffer();
                if (_buffer.Length > 0)
                {
                    response = new PeriodicInfoResponse(_buffer.ToString());
                }

                responseTime = DateTime.Now.Subtract(now);
                if (response != null && response.IsValid) break;

            } while (responseTime.TotalMilliseconds < GpsSerialPortConstants.ReadActualProfileTimeout);

            Debug("***** ELAPSED TIME {0} ms *****", responseTime.TotalMilliseconds);

            if (response != null && response.IsValid)
            {
                Debug("***** PeriodicInfo: {0},{1} *****", response.ActualProfileNr, response.FirmwareVersion.ToString());
                if ((infoData & PeriodicInfoData.CodeVersion) == PeriodicInfoData.CodeVersion)
                {
                    OnCodeVersionReceived(response.FirmwareVersion);
                }
            }
            else
            {
                Debug("***** TIMEOUT *****");
                LogBuffer();
                OnTimeout(TimeoutReason.ResponseTimeout);
            }
        }

        /// <summary>
        /// Retries PeriodicInfoRequest up to ConnectionAttempts times, then raises one event per
        /// flag set in infoData, in the order actual profile, IMEI, hardware version, firmware
        /// version, all from the same reply. GetFlashManufacturer is queued after the monitor is
        /// released, except after a timeout, whose return inside the try skips that call.
        /// </summary>
        public void GetDeviceInfo(PeriodicInfoData infoData)
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
            {
                if (!Monitor.TryEnter(_port))
                {
                    return;
                }
                _isBusy = true;
                try
                {
                    if (TryPingPort())
                    {
                        PeriodicInfoResponse response = null;
                        int attempsCounter = GpsSerialPortConstants.ConnectionAttempts;
                        while (attempsCounter > 0)
                        {
                            ClearBuffer();
                            // Reset per attempt so a failed attempt's invalid reply cannot pass
                            // the check after the loop.
                            response = null;

                            TimeSpan responseTime;

                            Debug("***** WAITING FOR Device PeriodicInfo response *****");
                            var now = DateTime.Now;
                            Send(new PeriodicInfoRequest());
                            do
                            {
                                FillBuffer();
                                if (_buffer.Length > 0)
                                {
                                    response = new PeriodicInfoResponse(_buffer.ToString());
                                }

                                responseTime = DateTime.Now.Subtract(now);
                                if (response != null && response.IsValid) break;
                            } while (responseTime.TotalMilliseconds < GpsSerialPortConstants.WaitConnectTimeout);

                            Debug("***** ELAPSED TIME {0} ms *****", responseTime.TotalMilliseconds);

                            if (response != null && response.IsValid)
                            {
                                break;
                            }
                            attempsCounter--;

                        }

                        // Also reached when ConnectionAttempts is zero or below and no request was
                        // sent at all.
                        if (response == null || !response.IsValid)
                        {
                            Debug("***** TIMEOUT OR INVALID PeriodicInfoResponse*****");
                            LogBuffer();
                            OnTimeout(TimeoutReason.ResponseTimeout);
                            return;
                        }

                        // Always true here, since the invalid case returned just above.
                        if (response.IsValid)
                        {
                            Debug(
                                " ***** DEVICE PERIODIC INFO ***** \n     Firmware Version:   {0}, \n     Device IMEI:    {1}, \n     Hardware Ver:         {2}, \n     Actual Profile: {3}, ",
                                response.FirmwareVersion.ToString(), response.DeviceImei, response.HardwareVersion, response.ActualProfileNr);

                            if ((infoData & PeriodicInfoData.ActualProfile) == PeriodicInfoData.ActualProfile)
                            {
                                OnActualProfileReceived(response.ActualProfileNr);
                            }

                            if ((infoData & PeriodicInfoData.DeviceImei) == PeriodicInfoData.DeviceImei)
                            {
                                OnImeiReceived(response.DeviceImei);
                            }

                            if ((infoData & PeriodicInfoData.HardwareVersion) == PeriodicInfoData.HardwareVersion)
                            {
                                OnHWVersionReceived(response.HardwareVersion);
                            }

                            if ((infoData & PeriodicInfoData.CodeVersion) == PeriodicInfoData.CodeVersion)
                            {
                                OnCodeVersionReceived(response.FirmwareVersion);
                            }
                        }
                    }
                    else
                    {
                        OnDeviceFound(false, PortName);
                    }
                }
                catch (Exception ex)
                {
                    LogError("GetDeviceInfo().", ex);
                    OnError(ex);
                }
                finally
                {
                    Monitor.Exit(_port);
                    _isBusy = false;
                }
                GetFlashManufacturer();
            });
        }

        /// <summary>
        /// Writes the two polynomial strings unchanged, each followed by a wait for its
        /// confirmation text, then sends write_param with RequestPacketEndToken appended and waits
        /// for the written marker. A missing confirmation does not stop the later steps; only the
        /// final ConfigurationSent reports whether all three markers were seen. A failed ping
        /// raises nothing.
        /// </summary>
        public void WriteLLSPolynoms(string poly1, string poly2)
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
            {
                if (!Monitor.TryEnter(_port))
                {
                    return;
                }
                _isBusy = true;
                Thread.CurrentThread.Name = "WriteLLSPolynoms thread";
                try
                {
                    if (TryPingPort())
                    {
                        // DeviceFound(true) is raised before anything is written.
                        OnDeviceFound(true, PortName);
                        try
                        {
                            ClearBuffer();
                            // Written directly rather than through Send, so the caller's string
                            // goes out exactly as given.
                            _port.Write(poly1);
                            Debug("-->:{0}", poly1);

                            DateTime now = DateTime.Now;
                            TimeSpan responseTime;
                            bool lls1PolySent = false;
                            do
                            {
                                FillBuffer();
                                if (_buffer.Length > 0)
                                {
                                    // The marker is searched in the whole buffer on each pass, so
                                    // it is found even when it arrives split across reads.
                                    lls1PolySent = _buffer.ToString().Contains("LLS1 Polynoms Configured");
                                }
                                responseTime = DateTime.Now.Subtract(now);

                            } while (!lls1PolySent && responseTime.TotalMilliseconds <
                                     GpsSerialPortConstants.WaitLlsWriteResponseTimeout);

                            // Discards the first exchange so the second marker has to come from
                            // new text.
                            ClearBuffer();
                            _port.Write(poly2);
                            Debug("-->:{0}", poly2);

                            now = DateTime.Now;
                            bool lls2PolySent = false;
                            do
                            {
                                FillBuffer();
                                if (_buffer.Length > 0)
                                {
                                    lls2PolySent = _buffer.ToString().Contains("LLS2 Polynoms Configured");
                                }
                                responseTime = DateTime.Now.Subtract(now);

                            } while (!lls2PolySent && responseTime.TotalMilliseconds <
                                     GpsSerialPortConstants.WaitLlsWriteResponseTimeout);

                            // The buffer is not cleared before this request, so the search for the
                            // written marker also covers text left from the second polynomial's
                            // exchange.
                            string writeRequest = string.Format("S:write_param:{0}",
                                Constants.RequestPacketEndToken);
                            _port.Write(writeRequest);
                            Debug("-->:{0}", writeRequest);

                            // This wait uses AfterPacketSentTimeout, not
                            // WaitLlsWriteResponseTimeout.
                            now = DateTime.Now;
                            bool param_write = false;
                            do
                            {
                                FillBuffer();
                                if (_buffer.Length > 0)
                                {
                                    param_write = _buffer.ToString().Contains("[GLOBALS]-> Written");
                                }
                                responseTime = DateTime.Now.Subtract(now);

                            } while (!param_write && responseTime.TotalMilliseconds <
                                     GpsSerialPortConstants.AfterPacketSentTimeout);

                            // True only if all three markers were found within their waits.
                            OnProfileSent(new ProfileSentEventArgs(lls1PolySent && lls2PolySent && param_write));
                        }
                        catch (Exception ex)
                        {
                            LogError("Send()", ex);
                            OnError(ex);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogError("WriteLLSPolynoms().", ex);
                    OnError(ex);
                }
                finally
                {
                    Monitor.Exit(_port);
                    _isBusy = false;
                }
            });
        }

        /// <summary>
        /// Reads polynomial 1 and then 2 into a table of seven columns, nr and a0 to a5, retrying
        /// the pair up to four times. On success LLSPolynomsReceived is raised with true from
        /// inside the loop; after four failed passes it is raised once with false and whatever rows
        /// were added. A failed ping raises nothing.
        /// </summary>
        public void ReadLLSPolynoms()
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
            {
                if (!Monitor.TryEnter(_port))
                {
                    return;
                }
                _isBusy = true;
                Thread.CurrentThread.Name = "ReadLLSPolynoms thread";
                DataTable llsPolynoms = new DataTable();
                try
                {
                    llsPolynoms.Columns.Add("nr", typeof (Int16));
                    llsPolynoms.Columns.Add("a0", typeof (decimal));
                    llsPolynoms.Columns.Add("a1", typeof (decimal));
                    llsPolynoms.Columns.Add("a2", typeof (decimal));
                    llsPolynoms.Columns.Add("a3", typeof (decimal));
                    llsPolynoms.Columns.Add("a4", typeof (decimal));
                    llsPolynoms.Columns.Add("a5", typeof (decimal));

                    // Rows created from the table carry its columns but are not added yet;
                    // AppendLLSPolynoms hands back through its out parameter the row to add.
                    DataRow appendedRowFirst = llsPolynoms.NewRow();
                    DataRow outputDataRowFirst = llsPolynoms.NewRow();

                    DataRow appendedRowSecond = llsPolynoms.NewRow();
                    DataRow outputDataRowSecond = llsPolynoms.NewRow();


                    if (TryPingPort())
                    {
                        OnDeviceFound(true, PortName);
                        bool repeatNeeded = false;
                        ProfileReceivedResult llsPolynomsReceived;
                        bool? result = null;
                        int attemps = 0;
                        do
                        {
                            ClearBuffer();
                            // AppendLLSPolynoms returns only GlobalParametersReceived or Failed,
                            // so the first is the success case here.
                            llsPolynomsReceived = AppendLLSPolynoms("1", appendedRowFirst, out outputDataRowFirst);
                            switch (llsPolynomsReceived)
                            {
                                case ProfileReceivedResult.Ok:
                                case ProfileReceivedResult.GlobalParametersReceived:
                                {
                                    // On a retry the row is already in the table and was
                                    // refilled in place.
                                    if (outputDataRowFirst.RowState == DataRowState.Detached) llsPolynoms.Rows.Add(outputDataRowFirst);
                                    llsPolynomsReceived = AppendLLSPolynoms("2", appendedRowSecond, out outputDataRowSecond);
                                    break;
                                }
                            }
                            // When the first read failed, its Failed result falls through to this
                            // switch and counts as one attempt without the second polynomial being
                            // requested.
                            switch (llsPolynomsReceived)
                            {
                                case ProfileReceivedResult.Ok:
                                case ProfileReceivedResult.GlobalParametersReceived:
                                {
                                    // Reached only after both reads succeeded on this pass.
                                    llsPolynoms.Rows.Add(outputDataRowSecond);
                                    OnLLSPolynomsReceived(llsPolynoms, true);
                                    repeatNeeded = false;
                                    break;
                                }
                                case ProfileReceivedResult.Failed:
                                case ProfileReceivedResult.NotReceived:
                                {
                                    repeatNeeded = true;
                                    attemps++;
                                    break;
                                }
                            }
                        } while (repeatNeeded && attemps < 4);

                        if (repeatNeeded)
                        {
                            result = false;
                            OnLLSPolynomsReceived(llsPolynoms, result.Value);
                        }
                        else
                        {
                            result = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogError("ReadLLSPolynoms().", ex);
                    OnError(ex);
                }
                finally
                {
                    Monitor.Exit(_port);
                    _isBusy = false;
                }
            });
        }
        
        /// <summary>
        /// Requests FMS data and polls until the reply is valid and not empty within
        /// ReadFMSParametersTimeout, retrying up to FMS_READ_ATTEMPTS times. A failed ping, an
        /// exception or exhausted attempts all raise FMSDataReceived(false, null).
        /// </summary>
        public void ReadFmsData()
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
            {
                if (!Monitor.TryEnter(_port))
                {
                    return;
                }
                _isBusy = true;
                Thread.CurrentThread.Name = "ReadFMSData thread";
                try
                {
                    if (TryPingPort())
                    {
                        OnDeviceFound(true, PortName);
                        bool needRepeat = false;
                        var attemps = 0;
                        do
                        {
                            ProfileReceivedResult profileReceived;
                            ClearBuffer();
                            Stopwatch stopWatch = new Stopwatch();
                            Debug("***** WAITING FOR FMS DATA *****");

                            FmsDataResponse requestResult = null;
                            ClearBuffer();
                            Send(new GetFmsDataRequest());
                            stopWatch.Start();
                            do
                            {
                                FillBuffer();
                                // Runs on every poll pass, so with debug logging on the buffer is
                                // logged repeatedly while waiting.
                                LogBuffer();
                                // A fresh response is filled from the whole buffer on each pass.
                                requestResult = new FmsDataResponse();
                                requestResult.Fill(_buffer.ToString());
                                if (requestResult.IsValid && !requestResult.IsEmpty)
                                {
                                    break;
                                }
                                
                            } while (stopWatch.Elapsed.TotalMilliseconds <
                                GpsSerialPortConstants.ReadFMSParametersTimeout);
                            stopWatch.Stop();
                            if (requestResult.IsValid && !requestResult.IsEmpty)
                                profileReceived = ProfileReceivedResult.Ok;

                            else
                                profileReceived = ProfileReceivedResult.Failed;
                            switch (profileReceived)
                            {
                                case ProfileReceivedResult.Ok:
                                    {
                                        // Only a reply with CanData set raises the success event
                                        // and clears needRepeat; otherwise needRepeat keeps its
                                        // previous value and the attempt counter does not advance.
                                        if (requestResult.CanData != null)
                                        {
                                            OnFmsDataReceived(true, requestResult.CanData);
                                            needRepeat = false;
                                        }
                                        break;
                                    }
                                case ProfileReceivedResult.Failed:
                                case ProfileReceivedResult.NotReceived:
                                    {
                                        needRepeat = true;
                                        attemps++;
                                        break;
                                    }
                            }
                        } while (needRepeat && attemps < GpsSerialPortConstants.FMS_READ_ATTEMPTS);

                        if (needRepeat)
                        {
                            OnFmsDataReceived(false, null);
                        }

                    }
                    else
                    {
                        OnFmsDataReceived(false, null);
                    }
                }
                catch (Exception ex)
                {
                    OnFmsDataReceived(false, null);
                    LogError("ReadFMSData().", ex);
                    OnError(ex);
                }
                finally
                {
                    Monitor.Exit(_port);
                    _isBusy = false;
                }
            });
        }

        /// <summary>
        /// Sends the request for one polynomial and polls until GetLLSPolynoms parses as valid or
        /// ReadParametersTimeout passes, with no sleep between reads. The parser gets inRow and
        /// sets outRow on every pass, so outRow comes from the last pass.
        /// </summary>
        ProfileReceivedResult AppendLLSPolynoms(string polyIndex, DataRow inRow, out DataRow outRow)
        {
            ProfileReceivedResult result = ProfileReceivedResult.Failed;
            Stopwatch llsLoadTimer = new Stopwatch();
            Debug("***** WAITING FOR LLS POLYNOMS DATA *****");

            Send(new GetLLSPolynomsRequest(polyIndex));
            //Start the stopwatch and clear the response buffer
            llsLoadTimer.Start();
            GetLLSPolynoms response = null;
            // Clearing after the send drops only text already in the buffer; the reply itself is
            // still waiting in the port until FillBuffer pulls it in.
            ClearBuffer();

            //read until response is valid or stopwatch elapsed time >= GpsSerialPortConstants.ReadParametersTimeout
            while (true)
            {
                FillBuffer();
                response = new GetLLSPolynoms(_buffer.ToString(), inRow, out outRow, polyIndex);
                // A response object is built on every pass, so the loop ends only on validity or
                // on the timeout.
                if (response != null && (response.IsValid || llsLoadTimer.Elapsed.TotalMilliseconds >= GpsSerialPortConstants.ReadParametersTimeout))
                    break;
            }
            
            LogBuffer();
            llsLoadTimer.Stop();

            //if received response is valid
            if (response != null && response.IsValid)
            {
                result = ProfileReceivedResult.GlobalParametersReceived;
            }
            else
            {
                result = ProfileReceivedResult.Failed;
            }
            return result;
        }

        /// <summary>
        /// Reads every ProfileType in enum order, global parameters through AppendGlobalParameters
        /// and the others through GetProfileRequest, CollectProfileResponses and AppendProfile,
        /// merging each into one Profile. Each type gets up to PROFILE_READ_ATTEMPS tries, and the
        /// first type that exhausts them stops the whole read. The result goes to
        /// ProfileForVerificationReceived when verify is true and to ProfileReceived otherwise; Ok
        /// also needs the merged profile to report HasFourProfileData.
        /// </summary>
        public void ReadConfiguration(bool verify = false)
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
            {
                if (!Monitor.TryEnter(_port))
                {
                    return;
                }
                _isBusy = true;
                Thread.CurrentThread.Name = "ReadProfile thread";
                try
                {
                    if (TryPingPort())
                    {
                        Log(verify ? "ReadProfile() for verification." : "ReadProfile()");
                        OnDeviceFound(true, PortName);

                        Profile overallProfile = new Profile();
                        bool? result = null;

                        //read all profiles and global parameters
                        foreach (ProfileType profileType in Enum.GetValues(typeof(ProfileType)))
                        {
                            bool repeatNeeded = false;
                            int attemps = 0;
                            do
                            {
                                // Cleared before every attempt so a retry does not parse leftovers
                                // from the failed one.
                                ClearBuffer();
                                Profile receivedProfile;
                                ProfileReceivedResult profileReceived;
                                if (profileType == ProfileType.GlobalParameters)
                                {
                                    profileReceived = AppendGlobalParameters(out receivedProfile);
                                }
                                else
                                {
                                    Send(new GetProfileRequest((int)profileType));
                                    profileReceived = AppendProfile(CollectProfileResponses(profileType),
                                        out receivedProfile, (int)profileType);
                                }

                                switch (profileReceived)
                                {
                                    case ProfileReceivedResult.Ok:
                                    case ProfileReceivedResult.GlobalParametersReceived:
                                        {
                                            // Each type is merged as soon as it arrives, so after
                                            // a later failure the partial profile still goes out
                                            // with the Failed result.
                                            overallProfile.Merge(receivedProfile, false, MissingSchemaAction.Ignore);
                                            overallProfile.AcceptChanges();
                                            OnMessagereceived(string.Format("{0} received", profileType), MessageStatus.Ok);
                                            repeatNeeded = false;
                                            break;
                                        }
                                    case ProfileReceivedResult.Failed:
                                    case ProfileReceivedResult.NotReceived:
                                        {
                                            OnMessagereceived(string.Format("Failed to receive {0}, reattemping...", profileType), MessageStatus.Error);
                                            repeatNeeded = true;
                                            attemps++;
                                            break;
                                        }
                                }

                            } while (repeatNeeded && attemps < GpsSerialPortConstants.PROFILE_READ_ATTEMPS);

                            // A type that used up its attempts leaves result false and skips the
                            // remaining types.
                            if (repeatNeeded)//Read profile faiulure
                            {
                                result = false;
                                break;
                            }
                        
                            // Set after each completed type, so it ends true only when the loop
                            // finished every type.
                            result = true;
                        }

                        ProfileReceivedEventArgs args;
                        //if profile result was OK
                        if (result.HasValue && result.Value && overallProfile.HasFourProfileData)
                        {
                            args = new ProfileReceivedEventArgs(ProfileReceivedResult.Ok, overallProfile);
                        }
                        else
                        {
                            args = new ProfileReceivedEventArgs(ProfileReceivedResult.Failed, overallProfile);
                        }

                        if (verify)
                        {
                            OnProfileForVerificationReceived(args);
                        }
                        else
                        {
                            OnProfileReceived(args);
                        }
                    }
                    else
                    {
                        // A failed ping reports NotReceived with a null profile, then
                        // DeviceFound(false).
                        var notReceivedArgs = new ProfileReceivedEventArgs(ProfileReceivedResult.NotReceived, null);
                        if (verify)
                        {
                            OnProfileForVerificationReceived(notReceivedArgs);
                        }
                        else
                        {
                            OnProfileReceived(notReceivedArgs);
                        }
                        OnDeviceFound(false, PortName);
                    }
                }
                catch (Exception ex)
                {
                    LogError("ReadProfile().", ex);
                    OnError(ex);

                    // An exception is reported as Error and then as NotReceived with a null
                    // profile on the event chosen by verify.
                    var args = new ProfileReceivedEventArgs(ProfileReceivedResult.NotReceived, null);

                    if (verify)
                    {
                        OnProfileForVerificationReceived(args);
                    }
                    else
                    {
                        OnProfileReceived(args);
                    }
                }
                finally
                {
                    Monitor.Exit(_port);
                    _isBusy = false;
                }
            });
        }

        /// <summary>
        /// Rebuilds the write packets for both profiles and compares them pairwise by position,
        /// returning one Written/Read pair per difference or an empty string when they match. For
        /// global parameters the request strings are compared, skipping packets whose first-profile
        /// text contains TSENSOR or ODOMETER in any case; for other profiles packet Equals decides.
        /// Differing packet counts return a single message without comparing any packet.
        /// </summary>
        public string CompareProfiles(Profile aProfile, Profile bProfile, int profileNumber)
        {
            IRequestPacket[] aPackets;
            IRequestPacket[] bPackets;

            if (profileNumber == (int)ProfileType.GlobalParameters)
            {
                aPackets = CollectGlobalParameterPackets(aProfile);
                bPackets = CollectGlobalParameterPackets(bProfile);
            }
            else
            {
                // Both sides use the same packet builder as WriteConfiguration, so a difference
                // means the written and the read profile would produce different requests.
                aPackets = new SetProfileDataInvoker(aProfile, profileNumber).Packets;
                bPackets = new SetProfileDataInvoker(bProfile, profileNumber).Packets;
            }

            if (aPackets.Length != bPackets.Length)
            {
                return string.Format("Writen {0} and read {1} packets count vary", aPackets.Length, bPackets.Length);
            }

            StringBuilder log = new StringBuilder();
            for (int i = 0; i < aPackets.Length; i++)
            {
                if (profileNumber == (int)ProfileType.GlobalParameters)
                {
                    if (!aPackets[i].Request.Equals(bPackets[i].Request) && !aPackets[i].Request.ToUpper().Contains("TSENSOR") && !aPackets[i].Request.ToUpper().Contains("ODOMETER"))
                        log.AppendFormat("Writen: {1}{0}Read  : {2}{0}", Environment.NewLine, aPackets[i].Request, bPackets[i].Request);
                }
                else
                {
                    if (!aPackets[i].Equals(bPackets[i]))
                        log.AppendFormat("Writen: {1}{0}Read  : {2}{0}", Environment.NewLine, aPackets[i].Request, bPackets[i].Request);
                }
            }
            return log.ToString();
        }

        /// <summary>
        /// Writes each ProfileType in enum order: global parameters as SetGlobalParametersRequest
        /// packets, other types as SetProfileDataInvoker packets followed by SaveProfileRequest and
        /// a wait for ProfileFlashedResponse. With current true, only the type whose enum name
        /// equals currProfile is written; if none matches nothing is sent and ConfigurationSent
        /// reports false. ConfigurationSent is true only when every sent packet was acknowledged;
        /// the flash reply only changes the per-type message.
        /// </summary>
        public void WriteConfiguration(Profile profile, bool current, string currProfile)
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
            {
                if (!Monitor.TryEnter(_port))
                {
                    return;
                }
                _isBusy = true;
                Thread.CurrentThread.Name = "WriteConfiguration thread";
                try
                {
                    if (TryPingPort())
                    {
                        bool? resultCompleate = null;
                        foreach (ProfileType profileType in Enum.GetValues(typeof(ProfileType)))
                        {
                            bool? resultSend = null;
                            bool? resultFlash = null;
                            //Send global parameters only when it's current profile
                            if (current && currProfile != profileType.ToString())
                                continue;

                            //if profile type is GlobalParameters
                            if (profileType == ProfileType.GlobalParameters)
                            {
                                // Starts null so the first packet's result becomes the running
                                // value.
                                bool? globalParametersResult = null;
                                //writing all the global parameters: GPRS, SMS...
                                foreach (IRequestPacket packet in
                                    CollectGlobalParameterPackets(profile))
                                {
                                    //Stopwatch to measue time taken for response
                                    Stopwatch stopWatch = new Stopwatch();
                                    //request response
                                    IResponsePacket resp = null;
                                    //clear buffer
                                    ClearBuffer();
                                    //send packet
                                    Send(packet);
                                    //Start measuring time
                                    stopWatch.Start();
                                    do
                                    {
                                        FillBuffer();
                                        resp = packet.ResponsePacket(_buffer.ToString());
                                        if (resp != null && resp.IsValid)
                                            break;

                                    } while (stopWatch.ElapsedMilliseconds <= GpsSerialPortConstants.AfterPacketSentTimeout);
                                    stopWatch.Stop();

                                    // One unacknowledged packet makes the result false, but the
                                    // remaining packets are still sent.
                                    globalParametersResult = globalParametersResult == null ? resp.IsValid : globalParametersResult & resp.IsValid;
                                    if (!resp.IsValid)
                                    {
                                        Debug("No response for packet {0}", packet.Request);
                                        Debug("***** ELAPSED TIME {0} ms *****", stopWatch.ElapsedMilliseconds);
                                        LogBuffer();
                                    }
                                    // Cleared after each packet as well as before it, so the next
                                    // reply starts from an empty buffer.
                                    ClearBuffer();
                                }

                                if (globalParametersResult == true)
                                {
                                    Debug("***** GLOBAL PARAMETERS SENT SUCCESSFULLY *****");
                                }

                                resultSend = globalParametersResult;
                                // No flash request follows the global parameters: their write
                                // acknowledgements stand for it.
                                resultFlash = globalParametersResult;
                            }
                            else
                            {
                                // Starts null for each type, so a type without packets leaves the
                                // overall result untouched.
                                resultSend = null;
                                //Setting all profile packets
                                foreach (var packet in new SetProfileDataInvoker(profile, (int)profileType).Packets)
                                {
                                    IResponsePacket resp = null;

                                    Stopwatch stopWatch = new Stopwatch();
                                    ClearBuffer();
                                    Send(packet);
                                    stopWatch.Start();
                                    do
                                    {
                                        FillBuffer();
                                        resp = packet.ResponsePacket(_buffer.ToString());
                                        if (resp != null && resp.IsValid)
                                            break;

                                    } while (stopWatch.ElapsedMilliseconds <= GpsSerialPortConstants.AfterPacketSentTimeout);
                                    stopWatch.Stop();

                                    if (resp == null || !resp.IsValid)
                                    {
                                        Debug("No response for packet {0}", packet.Request);
                                        Debug("***** ELAPSED TIME {0} ms *****", stopWatch.ElapsedMilliseconds);
                                        LogBuffer();
                                    }

                                    // Each packet's acknowledgement is ANDed in: true, true, false
                                    // gives false.
                                    resultSend = resultSend == null ? resp.IsValid : resultSend & resp.IsValid;
                                }
                                //Saving all profile packets
                                ClearBuffer();
                                // The buffer is cleared before the save request so only the flash
                                // reply is parsed.
                                Send(new SaveProfileRequest((int)profileType));
                                ProfileFlashedResponse response = null;
                                TimeSpan responseTime;
                                DateTime now = DateTime.Now;
                                Debug("***** WAITING FOR PROFILE FLASHED *****");
                                do
                                {
                                    FillBuffer();
                                    if (_buffer.Length > 0)
                                    {
                                        response = new ProfileFlashedResponse(_buffer.ToString());
                                    }

                                    responseTime = DateTime.Now.Subtract(now);
                                    if (response != null && response.IsValid)
                                        break;

                                } while (responseTime.TotalMilliseconds < GpsSerialPortConstants.DeviceFlashingTimeout);
                                Debug("***** ELAPSED TIME {0} ms *****", responseTime.TotalMilliseconds);
                                // resultFlash stays null when nothing arrived, which the check
                                // below treats as a failed flash.
                                if (response != null)
                                    resultFlash = response.IsValid;
                            }
                            //ProfileFlashed response is optional, so we will check Send response
                            if (resultFlash != null && (bool)resultFlash == true)
                            {
                                OnMessagereceived(string.Format("{0} flashed successfully", profileType), MessageStatus.Ok);
                            }
                            else
                            {
                                OnMessagereceived(string.Format("{0} flashing failed", profileType), MessageStatus.Error);
                            }
                            // Each type's send result is combined with AND into the overall result.
                            // A null result, where a type sent nothing, leaves the overall result
                            // as it was. For example, true then false becomes false.
                            resultCompleate = resultSend == null
                                              ? resultCompleate
                                              : resultCompleate == null
                                                  ? resultSend
                                                  : resultCompleate & resultSend;
                        }

                        if (resultCompleate != null && resultCompleate == true)
                        {
                            OnProfileSent(new ProfileSentEventArgs(true));
                        }
                        else
                        {
                            OnProfileSent(new ProfileSentEventArgs(false));
                        }
                    }
                    else
                    {
                        OnProfileSent(new ProfileSentEventArgs(false));
                        OnDeviceFound(false, PortName);
                    }
                }
                catch (Exception ex)
                {
                    LogError("SendProfile().", ex);
                    OnError(ex);
                    OnProfileSent(new ProfileSentEventArgs(false));
                }
                finally
                {
                    Monitor.Exit(_port);
                    _isBusy = false;
                }
            });
        }

        /// <summary>
        /// One SetGlobalParametersRequest per string from GetRequestStrings, in the order given.
        /// WriteConfiguration and CompareProfiles both build their packets here, so positions line
        /// up when two profiles are compared.
        /// </summary>
        private IRequestPacket[] CollectGlobalParameterPackets(Profile profile)
        {
            List<IRequestPacket> res = new List<IRequestPacket>();
            foreach (string s in profile.GlobalParameters.GetRequestStrings())
            {
                res.Add(new SetGlobalParametersRequest(s));
            }
            return res.ToArray();
        }

        /// <summary>
        /// Sends GetGlobalParametersRequest and polls until a valid parse or ReadParametersTimeout,
        /// without clearing first; ReadConfiguration clears before each attempt. On failure profile
        /// is null, which ReadConfiguration never merges because it retries or stops.
        /// </summary>
        ProfileReceivedResult AppendGlobalParameters(out Profile profile)
        {
            ProfileReceivedResult res = ProfileReceivedResult.Failed;
            Stopwatch stopWatch = new Stopwatch();
            Debug("***** WAITING FOR GLOBAL PARAMETERS DATA *****");
            Send(new GetGlobalParametersRequest());

            stopWatch.Start();
            GetGlobalParametersResponse response = null;
            do
            {
                FillBuffer();
                response = new GetGlobalParametersResponse(_buffer.ToString());
            } while (response == null || (!response.IsValid && stopWatch.Elapsed.TotalMilliseconds < GpsSerialPortConstants.ReadParametersTimeout));
            LogBuffer();
            Debug("***** ELAPSED TIME {0} ms *****", stopWatch.Elapsed.TotalMilliseconds);
            stopWatch.Stop();

            if (response != null && response.IsValid)
            {
                profile = response.Profile;
                res = ProfileReceivedResult.GlobalParametersReceived;
            }
            else
            {
                Debug("***** FAILED TO RECEIVE GLOBAL PARAMETERS *****");
                profile = null;
                res = ProfileReceivedResult.Failed;
            }

            return res;
        }

        /// <summary>
        /// Sends BackupConfigurationRequest and raises BackupMessageReceived with the reply
        /// message, or Timeout after BackupProfileTimeout.
        /// </summary>
        public void BackupConfiguration()
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
            {
                if (!Monitor.TryEnter(_port))
                {
                    return;
                }
                _isBusy = true;
                Thread.CurrentThread.Name = "Backup configuration thread";
                try
                {
                    if (TryPingPort())
                    {
                        ClearBuffer();
                        Send(new BackupConfigurationRequest());
                        BackupMessageResponse response = null;
                        DateTime now = DateTime.Now;
                        Debug("***** WAITING FOR Backup Configuration response *****");
                        TimeSpan responseTime;
                        do
                        {
                            FillBuffer();
                            if (_buffer.Length > 0)
                            {
                                response = new BackupMessageResponse(_buffer.ToString());
                            }

                            responseTime = DateTime.Now.Subtract(now);
                            if (response != null && response.IsValid) break;

                        } while (responseTime.TotalMilliseconds < GpsSerialPortConstants.BackupProfileTimeout);

                        Debug("***** ELAPSED TIME {0} ms *****", responseTime.TotalMilliseconds);

                        if (response != null && response.IsValid)
                        {
                            OnBackupMessageReceived(response.Message);
                        }
                        else
                        {
                            Debug("***** TIMEOUT *****");
                            LogBuffer();
                            OnTimeout(TimeoutReason.ResponseTimeout);
                        }
                    }
                    else
                    {
                        OnDeviceFound(false, PortName);
                    }
                }
                catch (Exception ex)
                {
                    LogError("BackupConfiguration().", ex);
                    OnError(ex);
                }
                finally
                {
                    Monitor.Exit(_port);
                    _isBusy = false;
                }
            });
        }

        /// <summary>
        /// Same flow as BackupConfiguration with RestoreConfigurationRequest and
        /// RestoreProfileTimeout; the reply is parsed with BackupMessageResponse and reported
        /// through the same event.
        /// </summary>
        public void RestoreConfiguration()
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
            {
                if (!Monitor.TryEnter(_port))
                {
                    return;
                }
                _isBusy = true;
                Thread.CurrentThread.Name = "Restore configuration thread";
                try
                {
                    if (TryPingPort())
                    {
                        ClearBuffer();
                        Send(new RestoreConfigurationRequest());
                        BackupMessageResponse response = null;
                        DateTime now = DateTime.Now;
                        Debug("***** WAITING FOR Restore Configuration response *****");
                        TimeSpan responseTime;
                        do
                        {
                            FillBuffer();
                            if (_buffer.Length > 0)
                            {
                                response = new BackupMessageResponse(_buffer.ToString());
                            }

                            responseTime = DateTime.Now.Subtract(now);
                            if (response != null && response.IsValid) break;

                        } while (responseTime.TotalMilliseconds < GpsSerialPortConstants.RestoreProfileTimeout);

                        Debug("***** ELAPSED TIME {0} ms *****", responseTime.TotalMilliseconds);

                        if (response != null && response.IsValid)
                        {
                            OnBackupMessageReceived(response.Message);
                        }
                        else
                        {
                            Debug("***** TIMEOUT *****");
                            LogBuffer();
                            OnTimeout(TimeoutReason.ResponseTimeout);
                        }
                    }
                    else
                    {
                        OnDeviceFound(false, PortName);
                    }
                }
                catch (Exception ex)
                {
                    LogError("RestoreConfiguration().", ex);
                    OnError(ex);
                }
                finally
                {
                    Monitor.Exit(_port);
                    _isBusy = false;
                }
            });

        }

        /// <summary>
        /// Sends a firmware file by YModem: the device is put into UART boot mode, and once its
        /// boot loader asks with 'C' the file's blocks go out one by one, then EOT and the empty
        /// block 0 that ends the session. Each step is reported through
        /// FileTransmissionProgressChanged, the data blocks with the percentage sent.
        /// </summary>
        public void UpdateFirmware(string filePath)
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
            {
                if (!Monitor.TryEnter(_port))
                {
                    return;
                }
                _isBusy = true;
                try
                {
                    // The blocks are built before the ping, so an unreadable file ends in Error
                    // before anything is sent.
                    var blocks = PacketBuilder.BuildFromFile(filePath).Select(p => p.Buffer).ToList();
                    // EOT goes in before the last block. With N data blocks the built list is
                    // block 0, N data blocks and the closing block, so after insertion it holds N
                    // + 3 entries and dataBlocks recovers N: 10 data blocks give 13 entries and
                    // dataBlocks = 10.
                    blocks.Insert(blocks.Count - 1, new[] { (byte)SpecialSymbols.EOT });
                    int dataBlocks = blocks.Count - 3;

                    if (TryPingPort())
                    {
                        ClearBuffer();
                        Send(new UartBootModeSetRequest());
                        DateTime now = DateTime.Now;
                        bool bootMode;
                        Debug("***** WAITING FOR UART boot mode *****");
                        do
                        {
                            FillBuffer();
                            // Boot mode counts as entered only while the last character read is
                            // 'C'; a 'C' followed by any other text does not count.
                            bootMode = _buffer.Length > 0 && _buffer[_buffer.Length - 1] == (char)SpecialSymbols.C;
                        } while (!bootMode && DateTime.Now.Subtract(now).TotalMilliseconds < GpsSerialPortConstants.WaitUARTBootModeTimeout);

                        if (!bootMode)
                        {
                            Debug("***** TIMEOUT *****");
                            LogBuffer();
                            OnTimeout(TimeoutReason.ResponseTimeout);
                            return;
                        }
                        OnFileTransmissionProgressChanged(0, TransmissionState.UARTBootModeEntered);

                        // Block 0 (name and size) starts the transmission, EOT ends it, and the
                        // empty block 0 ends the session.
                        for (int i = 0; i < blocks.Count; i++)
                        {
                            if (!SendYModemBlock(blocks[i]))
                            {
                                Debug("***** TIMEOUT AT YMODEM BLOCK {0} *****", i);
                                LogBuffer();
                                OnTimeout(TimeoutReason.ResponseTimeout);
                                return;
                            }
                            // With dataBlocks = 10: i = 0 is TransmissionStarted at 0 percent, i =
                            // 1 to 10 report progress from 10 to 100 percent, i = 11, the EOT, is
                            // TransmissionEnded at 100, and i = 12 is FileTransmitted at 100.
                            var step = i == 0 ? TransmissionState.TransmissionStarted
                                : i <= dataBlocks ? TransmissionState.TransmissionProgressChanged
                                : i == dataBlocks + 1 ? TransmissionState.TransmissionEnded : TransmissionState.FileTransmitted;
                            // Math.Max keeps the divisor at least 1, so a file without data blocks
                            // gives 0 percent instead of a division by zero.
                            OnFileTransmissionProgressChanged(Math.Min(i, dataBlocks) * 100 / Math.Max(dataBlocks, 1), step);
                        }
                    }
                    else
                    {
                        OnDeviceFound(false, PortName);
                    }
                }
                catch (Exception ex)
                {
                    LogError("UpdateFirmware().", ex);
                    OnError(ex);
                }
                finally
                {
                    Monitor.Exit(_port);
                    _isBusy = false;
                }
            });
        }

        /// <summary>
        /// Writes one YModem block (or EOT) and waits for the receiver's ACK. On NAK the block is
        /// written again, until WaitYModemPacketTimeout has passed since the first write. The
        /// receiver's 'C' between blocks is ignored.
        /// </summary>
        private bool SendYModemBlock(byte[] block)
        {
            // One deadline covers all writes of this block together, not each write separately.
            var now = DateTime.Now;
            do
            {
                // Cleared before each write so an ACK or NAK left from an earlier block cannot
                // satisfy this one.
                ClearBuffer();
                // Raw bytes go out directly, bypassing Send and its logging.
                _port.Write(block, 0, block.Length);
                string answer;
                do
                {
                    FillBuffer();
                    answer = _buffer.ToString();
                } while (answer.IndexOf((char)SpecialSymbols.ACK) < 0 && answer.IndexOf((char)SpecialSymbols.NACK) < 0
                         && DateTime.Now.Subtract(now).TotalMilliseconds < GpsSerialPortConstants.WaitYModemPacketTimeout);

                // An ACK anywhere in the reply wins, even when a NAK is also present.
                if (answer.IndexOf((char)SpecialSymbols.ACK) >= 0) return true;
                Debug("***** YMODEM BLOCK NOT ACKNOWLEDGED *****");
            } while (DateTime.Now.Subtract(now).TotalMilliseconds < GpsSerialPortConstants.WaitYModemPacketTimeout);
            // The deadline passed without an ACK; UpdateFirmware then stops and raises Timeout.
            return false;
        }

        #endregion Methods

        #region Event invokers

        /// <summary>
        /// Defaults to Log status; ReadConfiguration and WriteConfiguration pass Ok or Error.
        /// </summary>
        protected virtual void OnMessagereceived(string message, MessageStatus mStatus = MessageStatus.Log)
        {
            if (_messageReceived != null)
            {
                _messageReceived(this, new MessageEventArgs(message,mStatus));
            }
        }

        /// <summary>
        /// BeginInvoke returns before the handlers run, so GetCode can release the port while they
        /// are still working.
        /// </summary>
        protected virtual void OnCodeReceived(string code)
        {
            if (_codeReceived != null)
            {
                _codeReceived.BeginInvoke(this, new CodeEventArgs(code), null, null);
            }
        }

        protected virtual void OnPortCloseCrash(string portName)
        {
            if (_portCloseCrash != null)
            {
                _portCloseCrash(this, new PortCrashEventArgs(portName));
            }
        }

        protected virtual void OnAfterRegisterSimPin(string simpinState)
        {
            if (_afterRegisterSimPin != null)
            {
                _afterRegisterSimPin(this, new SimPinStateEventArgs(simpinState));
            }
        }

        protected virtual void OnSimPinStateReceived(string simpinState, PinState pinState)
        {
            if (_simpinStateReceived != null)
            {
                _simpinStateReceived(this, new PinStateEventArgs(simpinState,pinState));
            }
        }

        protected virtual void OnSensorsReceived(string[] sensors)
        {
            if (_sensorsReceived != null)
            {
                _sensorsReceived(this, new SensorsEventArgs(sensors));
            }
        }

        protected virtual void OnKeywordChanged(bool success, string answer)
        {
            if (_keywordChanged != null)
            {
                _keywordChanged(this, new ConfSecurityEventArgs(success, answer));
            }
        }

        protected virtual void OnActualProfileReceived(int profileNr)
        {
            if (_actualProfileReceived != null)
            {
                _actualProfileReceived(this, new ActualProfileReceivedEventArgs(profileNr));
            }
        }

        /// <summary>
        /// Raised through BeginInvoke like OnCodeReceived, so handlers run on another pool thread.
        /// </summary>
        protected virtual void OnCodeVersionReceived(FirmwareVersion firmvareVersion)
        {
            if (_codeVersionReceived != null)
            {
                _codeVersionReceived.BeginInvoke(this, new CodeVersionReceivedEventArgs(firmvareVersion), null, null);
            }
        }

        protected virtual void OnSecurityOff(bool success, string answer)
        {
            if (_securityOff != null)
            {
                _securityOff(this, new ConfSecurityEventArgs(success, answer));
            }
        }

        protected virtual void OnFileTransmissionProgressChanged(int progressPercentage, TransmissionState state)
        {
            if (fileTransmissionProgressChanged != null)
            {
                fileTransmissionProgressChanged(this, new FileTransmissionEventArgs(progressPercentage, state));
            }
        }

        /// <summary>
        /// Raised through BeginInvoke, so ResetDevice releases the port without waiting for the
        /// handlers.
        /// </summary>
        protected virtual void OnResetDevice(string codeVersion, string portName, SecurityState security,
                                             bool loginRequired, byte loginCounter)
        {
            if (_resetDeviceReceived != null)
            {
                _resetDeviceReceived.BeginInvoke(this, new DeviceResetEventArgs(codeVersion, portName, security, loginRequired, loginCounter), null, null);
            }
        }

        protected void OnAfterUnlock(bool success)
        {
            if (_afterUnlock != null)
            {
                _afterUnlock(this, new SuccessEventArgs(success));
            }
        }

        protected void OnAfterLogin(bool success, byte attempsLeft)
        {
            if (_afterLogin != null)
            {
                _afterLogin(this, new LoginEventArgs(success, attempsLeft));
            }
        }

        protected void OnAddKeyword(bool success, string requestAnswer)
        {
            if (_keywordAdded != null)
            {
                _keywordAdded(this, new ConfSecurityEventArgs(success, requestAnswer));
            }
        }

        protected void OnVersionReceived(FirmwareVersion firmwareVersion )
        {
            if (_versionReceived != null)
            {
                _versionReceived(this, new VersionRecievedEventArgs(firmwareVersion));
            }
        }

        protected void OnHWVersionReceived(string hardwareVersion)
        {
            if (_hwversionReceived != null)
            {
                _hwversionReceived(this, new HWVersionRecievedEventArgs(hardwareVersion));
            }
        }

        /// <summary>
        /// Copies the device details out of e into the event args, so e must not be null even when
        /// found is false.
        /// </summary>
        protected void OnDeviceSearchEnd(bool found, string portName, FM5XXXFoundEventArgs e)
        {

            if (_deviceSearchEnded != null)
            {
                _deviceSearchEnded(this, new OnlyDeviceFoundEventArgs(found, portName, e.IMEI, e.FirmwareVersion, e.SecuritySatus, e.LoginRequired, e.LoginCount));
            }
        }

        protected void OnFM5XXXFound(FM5XXXFoundEventArgs e)
        {
            if (_FM5XXxFound != null)
            {
                _FM5XXxFound(this, e);
            }
        }

        /// <summary>
        /// Builds the args from single values; the search methods use the other overload so they
        /// can keep the same args for DeviceSearchEnded.
        /// </summary>
        protected void OnFM5XXXFound(string imei, FirmwareVersion fwversion, SecurityState securityStatus, bool loginRequired, byte loginCounter)
        {
            if (_FM5XXxFound != null)
            {
                _FM5XXxFound(this, new FM5XXXFoundEventArgs(imei, fwversion, securityStatus, loginRequired, loginCounter));
            }
        }

        /// <summary>
        /// Runs synchronously on the thread that caught the error, usually a worker inside its
        /// catch block.
        /// </summary>
        protected void OnError(Exception error)
        {
            if (_error != null)
            {
                _error(this, new GpsSerialPortErrorEventArgs(error));
            }
        }

        protected void OnDeviceFound(bool found, string portName)
        {
            if (_deviceFound != null)
            {
                _deviceFound(this, new DeviceFoundEventArgs(found, portName));
            }
        }

        protected void OnProfileReceived(ProfileReceivedEventArgs args)
        {
            if (_profileReceived != null)
            {
                _profileReceived(this, args);
            }
        }

        protected void OnProfileForVerificationReceived(ProfileReceivedEventArgs args)
        {
            if (_profileForVerificationReceived != null)
            {
                _profileForVerificationReceived(this, args);
            }
        }

        protected void OnProfileSent(ProfileSentEventArgs args)
        {
            if (_profileSent != null)
            {
                _profileSent(this, args);
            }
        }

        protected void OnImeiReceived(string imei)
        {
            if (_imeiReceived != null)
            {
                _imeiReceived(this, new ImeiReceivedEventArgs(imei));
            }
        }

        protected void OnBackupMessageReceived(string message)
        {
            if (_backupMessageReceived != null)
            {
                _backupMessageReceived(this, new MessageEventArgs(message, MessageStatus.Log));
            }
        }

        protected void OnLLSPolynomsReceived(DataTable polynoms, bool result)
        {
            if (_llsPolynomsReceived != null)
            {
                _llsPolynomsReceived(this, new LLSPolynomsReceivedEventArgs(polynoms, result));
            }
        }

        /// <summary>
        /// The delegate is copied to a local before the null test, so a handler removed on another
        /// thread between the test and the call cannot leave a null call.
        /// </summary>
        private void OnFmsDataReceived(bool success, IList<string> canData)
        {
            var onGetCanDataHandler = _fmsDataReceived;
            if (onGetCanDataHandler != null) onGetCanDataHandler(this, new CanDataReceivedEventArgs(success, canData));
        }

        protected void OnPingReceived()
        {
            if (_pingReceived != null)
            {
                _pingReceived(this, EventArgs.Empty);
            }
        }

        protected virtual void OnModemSetup()
        {
            if (modemSetup != null)
            {
                modemSetup(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised from AppendProfile with the parser's validated responses when parsing succeeded
        /// and no supplied input was found.
        /// </summary>
        protected void OnDataValidated(Dictionary<string, string> data)
        {
            if (_dataValidated != null)
            {
                _dataValidated(this, new DataValidatedEventArgs(data));
            }
        }

        protected void OnTimeout(TimeoutReason tr)
        {
            if (_timeoutExtended != null)
            {
                _timeoutExtended(this, new TimeoutEventArgs(tr));
            }
        }

        /// <summary>
        /// Forwards IMEI, flash type and block count from the records info reply.
        /// </summary>
        protected void OnRecordsInfoReceived(RecordsInfoResponse recordsInfo)
        {
            if (_recordsInfoReceived != null)
            {
                _recordsInfoReceived(this, new RecordsInfoEventArgs(recordsInfo.Imei, recordsInfo.flashType, recordsInfo.DataBlocks));
            }
        }

        /// <summary>
        /// On failure ReadRecords passes an empty array with the block number.
        /// </summary>
        protected void OnRecordsDataReceived(bool success, byte[] data, int blockNum)
        {
            if (_recordsDataReceived != null)
            {
                _recordsDataReceived(this, new RecordsDataReceivedEventArgs(success, data, blockNum));
            }
        }

        protected void OnFlashManReceived(string flashMan)
        {
            if (_flashManReceived != null)
            {
                _flashManReceived(this, new FlashManRecievedEventArgs(flashMan));
            }
        }

        #endregion Raissing events

        #region Utilities

        #region Logging

        /// <summary>
        /// Each logging helper looks up its named logger on every call and checks the level first,
        /// so formatting is skipped when that level is off.
        /// </summary>
        static void Log(string msg)
        {
            ILog logger = LogManager.GetLogger("Protocol.SerialPort");
            if (logger.IsInfoEnabled)
            {
                logger.Info(msg);
            }
        }

        static void Log(string format, params string[] args)
        {
            ILog logger = LogManager.GetLogger("Protocol.SerialPort");
            if (logger.IsInfoEnabled)
            {
                logger.InfoFormat(format, args);
            }
        }

        static void Debug(string format, params object[] args)
        {
            ILog logger = LogManager.GetLogger("Protocol.SerialPort");
            if (logger.IsDebugEnabled)
            {
                logger.DebugFormat(format, args);
            }
        }

        /// <summary>
        /// A separate logger name, so buffer dumps can be switched on apart from the main log.
        /// </summary>
        private void LogBuffer()
        {
            ILog logger = LogManager.GetLogger("Protocol.BufferLogger");
            if (logger.IsDebugEnabled)
            {
                logger.DebugFormat("BUFFER: {0}", _buffer);
            }
        }

        /// <summary>
        /// Logs each profile packet as CollectProfileResponses drains it.
        /// </summary>
        static void LogPacket(IResponsePacket packet)
        {
            ILog logger = LogManager.GetLogger("Protocol.PacketLogger");
            if (logger.IsDebugEnabled)
            {
                logger.DebugFormat("PACKET: {0}", packet.Response);
            }
        }

        static void LogPacketParsing(IResponsePacket packet, bool result)
        {
            ILog logger = LogManager.GetLogger("Protocol.PacketLogger");
            if (logger.IsDebugEnabled)
            {
                logger.DebugFormat("PARSING PACKET: {0} - {1}", packet.Response, result ? "OK" : "FAILED");
            }
        }

        /// <summary>
        /// Used by every operation's catch block with the exception object.
        /// </summary>
        static void LogError(string error, Exception ex)
        {
            ILog logger = LogManager.GetLogger("Protocol.SerialPort");
            if (logger.IsErrorEnabled)
            {
                logger.Error(error, ex);
            }
        }

        static void LogError(string error, params object[] args)
        {
            ILog logger = LogManager.GetLogger("Protocol.SerialPort");
            if (logger.IsErrorEnabled)
            {
                logger.ErrorFormat(error, args);
            }
        }

        /// <summary>
        /// Used by the port's pin-changed and error events.
        /// </summary>
        static void LogMonitor(string format, params object[] args)
        {
            ILog logger = LogManager.GetLogger("SerialPort.Monitor");
            if (logger.IsInfoEnabled)
            {
                logger.InfoFormat(format, args);
            }
        }

        #endregion Logging




        #region Buffer

        /// <summary>
        /// Appends whatever the port has waiting without blocking. A closed port throws, which ends
        /// the calling operation through its catch; read errors are instead raised through Error
        /// and swallowed, so polling continues.
        /// </summary>
        private void FillBuffer()
        {
            if (!_port.IsOpen)
            {
                throw new InvalidOperationException("Port is closed.");
            }

            try
            {
                // ReadExisting is called only when bytes are waiting.
                if (_port.BytesToRead > 0)
                    _buffer.Append(_port.ReadExisting());
            }
            catch (Exception ex)
            {
                LogError("FillBuffer().", ex);
                OnError(ex);
            }
        }

        /// <summary>
        /// Empties the shared buffer. Each exchange calls it before sending so parsers see only the
        /// new reply.
        /// </summary>
        private void ClearBuffer()
        {
            _buffer.Remove(0, _buffer.Length);
        }

        /// <summary>
        /// Must be given text that is present in the buffer: IndexOf returns -1 otherwise, and
        /// Remove then throws ArgumentOutOfRangeException.
        /// </summary>
        private void RemoveBufferSubstring(string substring)
        {
            int index = _buffer.ToString().IndexOf(substring);
            _buffer.Remove(index, substring.Length);
        }

        #endregion

        #region Sending and receiving data

        /// <summary>
        /// Write errors, including write timeouts, are only logged. The caller goes on to wait for
        /// a reply and ends in its own timeout.
        /// </summary>
        private void Send(IRequestPacket requestPacket)
        {
            try
            {
                _port.Write(requestPacket.Request);
                // Requests listed by IsSecretRequest are logged as three asterisks.
                Debug("-->:{0}", IsSecretRequest(requestPacket) ? "***" : requestPacket.Request);
            }
            catch (Exception ex)
            {
                LogError("Send()", ex);
            }
        }

        /// <summary>
        /// Request types that carry keywords, unlock keys or PINs; a new request type carrying such
        /// data has to be added here to stay out of the debug log.
        /// </summary>
        private static bool IsSecretRequest(IRequestPacket requestPacket)
        {
            return requestPacket is LoginRequest || requestPacket is AddKeywordRequest || requestPacket is ChangeKeyword
                   || requestPacket is UnlockRequest || requestPacket is SimPinRegRequest;
        }



        /// <summary>
        /// Feeds the whole buffer to a ProfileResponseBuilder, drains every packet it can build,
        /// numbers the packets from 1 in arrival order and removes each packet's text from the
        /// buffer so it is not built again. It stops at the end packet or after ReadProfileTimeout.
        /// AppendProfile needs exactly PareserIdEnumLength packets, with the start packet under key
        /// 1 and the end packet under the last key.
        /// </summary>
        private Dictionary<short, IResponsePacket> CollectProfileResponses(ProfileType pType)
        {
            short counter = 0;
            var responseDictionary = new Dictionary<short, IResponsePacket>();
            ProfileResponseBuilder profileResponseBuilder = new ProfileResponseBuilder();
            var now = DateTime.Now;
            TimeSpan responseTime = default(TimeSpan);
            bool profileEndPacketReceived = false;
            Debug("***** WAITING FOR PROFILE {0} DATA *****", pType.ToString());
            do
            {
                FillBuffer();
                if (_buffer.Length > 0 && profileResponseBuilder.TryBuild(_buffer.ToString()))
                {
                    while (profileResponseBuilder.HasProfileResponse)
                    {
                        IResponsePacket packet = profileResponseBuilder.GetProfileResponse();
                        if (ProfileConstants.ProfileEndPacketRegex.IsMatch(packet.Response))
                        {
                            profileEndPacketReceived = true;
                        }
                        LogPacket(packet);
                        // Pre-increment makes the first key 1.
                        responseDictionary.Add( ++counter, packet);
                        RemoveBufferSubstring(packet.Response);
                    }
                }
                responseTime = DateTime.Now.Subtract(now);

            } while (!profileEndPacketReceived && responseTime.TotalMilliseconds < GpsSerialPortConstants.ReadProfileTimeout);

            // With fewer packets than expected, one more read is made and the buffer logged for
            // diagnosis; that extra text is not parsed.
            if (responseDictionary.Count < PareserIdEnumLength)
            {
                FillBuffer();
                LogBuffer();
            }

            Debug("***** PROFILE {0} DATA RECEIVED *****", pType.ToString());

            return responseDictionary;
        }

        /// <summary>
        /// The result comes from three facts: packet 1 matches the start pattern, the last expected
        /// packet matches the end pattern, and the parsed profile has data. All three give Ok. A
        /// start or end marker alone, or no profile data, gives Failed. NotReceived is reached only
        /// when neither marker matched while the profile still has data.
        /// </summary>
        private ProfileReceivedResult AppendProfile(Dictionary<short, IResponsePacket> responseDictionary, out Profile profile, int ProfileNumber)
        {
            bool parsedSuccessfully = false;
            ProfileReceivedResult result = ProfileReceivedResult.Failed;
            bool isFirstPacket = false;
            bool isEndPacket = false;
            bool isSuppliedInput = false;
            Dictionary<string, string> validatedResponses = null;

            Debug("Profile parsing started. Total packets to parse {0}", responseDictionary.Count);
            profile = new Profile();


            // With any other packet count nothing is parsed and both markers stay false.
            if (responseDictionary.Count == PareserIdEnumLength)
            {
                IResponsePacket firstPacket = responseDictionary[1];
                IResponsePacket endPacket = responseDictionary[PareserIdEnumLength];

                if (ProfileConstants.ProfileStartPacketRegex.IsMatch(firstPacket.Response))
                {
                    isFirstPacket = true;
                }
                if (ProfileConstants.ProfileEndPacketRegex.IsMatch(endPacket.Response))
                {
                    isEndPacket = true;
                }

                parsedSuccessfully = _profileParser.Fill(responseDictionary, profile, ProfileNumber, out isSuppliedInput, out validatedResponses);
            }
            Debug("Profile parsing completed. Result={0}, firstPacket={1},lastPacket={2}, suppliedInputParsed={3}",
                                  parsedSuccessfully, isFirstPacket, isEndPacket, isSuppliedInput);

            // Raised before the result is decided, so DataValidated can fire for an attempt that
            // ReadConfiguration then retries.
            if (parsedSuccessfully && !isSuppliedInput)
            {
                OnDataValidated(validatedResponses);
            }

            if (isFirstPacket && isEndPacket && profile.HasOneProfileData)
            {
                result = ProfileReceivedResult.Ok;
            }
            else if ((isFirstPacket && !isEndPacket) || (!isFirstPacket && isEndPacket) || !profile.HasOneProfileData)
            {
                result = ProfileReceivedResult.Failed;
            }
            else if (!isFirstPacket && !isEndPacket)
            {
                result = ProfileReceivedResult.NotReceived;
            }
            return result;
        }

        #endregion Sending and receiving packets

        #region Validate

        /// <summary>
        /// Returns false at once for a closed port. Otherwise it sends PingRequest with a 100 ms
        /// write timeout so a stalled port fails quickly, waits for the reply and restores the
        /// previous timeout. The buffer is empty on return because TryPingResponse clears it.
        /// </summary>
        private bool TryPingPort()
        {
            bool result = false;
            if (!_port.IsOpen)
            {
                return false;
            }

            if (_port.IsOpen)
            {
                ClearBuffer();
                int timeout = _port.WriteTimeout;
                _port.WriteTimeout = 100;
                Send(new PingRequest());

                result = TryPingResponse();
                _port.WriteTimeout = timeout;
            }

            if (result)
            {
                Log("Valid response from {0}", PortName);
            }
            else
            {
                Log("No response from {0}", PortName);
            }
            return result;
        }

        /// <summary>
        /// Polls every 100 ms until a PingResponse parses as valid or WaitPingTimeout passes;
        /// unlike the other waits it sleeps between reads, so a 1000 ms timeout allows about ten
        /// reads.
        /// </summary>
        private bool TryPingResponse()
        {
            bool ping = false;

            TimeSpan responseTime = new TimeSpan();

            ClearBuffer();
            var now = DateTime.Now;
            Debug("***** WAITING FOR PING RESPONSE *****");
            do
            {
                Thread.Sleep(100);
                FillBuffer();
                if (_buffer.Length > 0)
                {
                    var pingResponse = new PingResponse(_buffer.ToString());
                    ping = pingResponse.IsValid;
                }

                responseTime = DateTime.Now.Subtract(now);
            } while (!ping && (responseTime.TotalMilliseconds < GpsSerialPortConstants.WaitPingTimeout));

            Debug("***** TryPingResponse() _buffer={0}", _buffer);
            // Cleared so the ping reply does not reach the next request's parser.
            ClearBuffer();

            Debug("***** TryPingResponse() ping={0}, processedTime.TotalMilliseconds={1} *****", ping, responseTime.TotalMilliseconds);

            return ping;
        }

        #endregion Device testing for Response

        #region Records

        /// <summary>
        /// Asks for records info and reports it; unless the block count is -1 it starts an upload
        /// and reads that many binary blocks, acknowledging each valid one. Blocks are read as raw
        /// bytes straight from the port into a MemoryStream, not through the text buffer.
        /// RecordsDataReceived is raised for every block, with the data or an empty array, and a
        /// failed block does not stop the loop; only the abort flag does.
        /// </summary>
        public void ReadRecords()
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
            {
                if (!Monitor.TryEnter(_port))
                {
                    return;
                }
                _isBusy = true;
                Thread.CurrentThread.Name = "ReadRecords thread";
                try
                {
                    if (TryPingPort())
                    {
                        ClearBuffer();
                        Send(new RecordsInfoRequest());
                        RecordsInfoResponse response = null;
                        DateTime now = DateTime.Now;
                        TimeSpan responseTime = new TimeSpan();
                        Debug("***** WAITING FOR RecordsInfo response *****");
                        do
                        {
                            FillBuffer();
                            if (_buffer.Length > 0)
                            {
                                response = new RecordsInfoResponse(_buffer.ToString());
                            }
                            responseTime = DateTime.Now.Subtract(now);
                            if (response != null && response.IsValid) break;
                        } while (responseTime.TotalMilliseconds < GpsSerialPortConstants.WaitRecordsInfoTimeout);

                        Debug("***** ELAPSED TIME {0} ms *****", responseTime.TotalMilliseconds);

                        if (response != null && response.IsValid)
                        {
                            Debug("***** RecordsInfo: {0},{1},{2} *****", response.Imei, response.flashType, response.DataBlocks);
                            OnRecordsInfoReceived(response);
                        }
                        else
                        {
                            Debug("***** TIMEOUT *****");
                            LogBuffer();
                            OnTimeout(TimeoutReason.ResponseTimeout);
                            return;
                        }
                        Thread.Sleep(200);
                        if (_abortRecordsReading) return;

                        // -1 skips the upload; with 0 the upload request is sent but no block is
                        // read.
                        if (response.DataBlocks != -1)
                        {
                            int blocksSum = response.DataBlocks;
                            Send(new RecordsUploadRequest());
                            RecordsDataResponse blockResponse = null;
                            for (int i = 0; i < blocksSum; i++)
                            {
                                // Setting AbortRerodsReading sends an abort request but still
                                // finishes the current block. The method returns after that block
                                // has been reported, and a host abort is sent to the device then.
                                if (_abortRecordsReading)
                                {
                                    Send(new RecordsUploadAbortRequest());
                                }
                                var blockNum = i + 1;
                                Debug("***** READING Records DATA Block #{0} out of {1} *****", blockNum, blocksSum);
                                blockResponse = null;
                                now = DateTime.Now;
                                responseTime = new TimeSpan();
                                using (MemoryStream ms = new MemoryStream())
                                {
                                    do
                                    {
                                        // Bytes read here bypass FillBuffer and the text buffer,
                                        // so the binary block is not decoded as text.
                                        if (_port.BytesToRead > 0)
                                        {
                                            var buffer = new byte[_port.BytesToRead];
                                            _port.Read(buffer, 0, buffer.Length);
                                            ms.Write(buffer, 0, buffer.Length);
                                            // The whole stream is reparsed on every read, so a
                                            // block split across reads becomes valid once it is
                                            // complete.
                                            blockResponse = new RecordsDataResponse(ms);
                                            // A device abort sets the flag, so the method returns
                                            // after reporting this block and does not send its own
                                            // abort.
                                            if (blockResponse.Abort)
                                            {
                                                Debug("***** READING Records aborted by device *****");
                                                _abortRecordsReading = true;
                                                break;
                                            }
                                        }
                                        responseTime = DateTime.Now.Subtract(now);
                                        if (blockResponse != null && blockResponse.IsValid) break;
                                    } while (responseTime.TotalMilliseconds < GpsSerialPortConstants.WaitRecordsDataTimeout);
                                    Debug("{0}", GpsSerialPortConstants.Encoding.GetString(ms.ToArray()));
                                }

                                Debug("***** ELAPSED TIME {0} ms *****", responseTime.TotalMilliseconds);

                                // Only a valid block is acknowledged; a failed block gets no
                                // reply.
                                if (blockResponse != null && blockResponse.IsValid) Send( new RecordsUploadAck(blockResponse.IsValid));

                                if (blockResponse != null && blockResponse.IsValid)
                                {
                                    Debug("***** Records DATA Received #{0} out of {1} *****", blockNum, blocksSum);
                                    OnRecordsDataReceived(true, blockResponse.DataBytes, blockNum);
                                }
                                else
                                {
                                    Debug("***** FAILED To Read Records DATA #{0} out of {1} *****", blockNum,
                                        blocksSum);
                                    OnRecordsDataReceived(false, new byte[0], blockNum);
                                }

                                if (_abortRecordsReading)
                                {
                                    if (blockResponse == null || !blockResponse.Abort) Send(new RecordsUploadAbortRequest());
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        OnDeviceFound(false, PortName);
                    }
                }
                catch (Exception ex)
                {
                    LogError("ReadRecords().", ex);
                    // An exception still tries to stop the upload on the device before Error is
                    // raised.
                    Send(new RecordsUploadAbortRequest());
                    OnError(ex);
                }
                finally
                {
                    Monitor.Exit(_port);
                    _isBusy = false;
                }
            });
        }

        #endregion Records

        #region EventHandlers

        void _port_PinChanged(object sender, SerialPinChangedEventArgs e)
        {
            LogMonitor("SerialPort event: Pin Changed.");
        }

        /// <summary>
        /// Runs on the port's event thread and uses the shared buffer without the monitor, guarded
        /// only by IsBusy. When idle it replaces the buffer with whatever is waiting and tries it
        /// as SIM PIN, sensors and FMS data at once, raising each event whose parser accepts the
        /// text; this is how replies to the Ping methods arrive.
        /// </summary>
        void _port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (e.EventType == SerialData.Chars && !IsBusy)
            {
                ClearBuffer();
                _buffer.Append(_port.ReadExisting());

                // Text containing SIM gets one more read after 100 ms, so the rest of that reply
                // can arrive before it is parsed.
                if (_buffer.ToString().Contains("SIM"))
                {
                    Thread.Sleep(100);
                    _buffer.Append(_port.ReadExisting());
                }

                SimPinResponse simpin = new SimPinResponse(_buffer.ToString());
                SensorsResponse sensors = new SensorsResponse(_buffer.ToString());

                FmsDataResponse fmsDataResponse = new FmsDataResponse();

                fmsDataResponse.Fill(_buffer.ToString());
                if (simpin.IsValid)
                {
                    OnSimPinStateReceived(simpin.Response, simpin.PinState);
                }
                if (sensors.IsValid)
                {
                    OnSensorsReceived(sensors.ResponseSensors());
                }
                if (fmsDataResponse.IsValid)
                {
                    OnFmsDataReceived(true, fmsDataResponse.CanData);
                }
            }
        }

        void _port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            LogMonitor("SerialPort event: Error Received.");
		}

		#endregion Event handlers

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Standard dispose pattern; there is no finalizer, so the port is released only through
		/// this call.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_port != null)
				{
					// Disposing the SerialPort also closes it when it is open.
					_port.Dispose();
				}
			}
		}

		#endregion

        /// <summary>
        /// This is computed once per instance from the number of ParserID values. AppendProfile
        /// uses it both as the required packet count and as the key of the end packet, and
        /// CollectProfileResponses compares the received packet count against it.
        /// </summary>
        private Int16 PareserIdEnumLength = Convert.ToInt16(Enum.GetValues(typeof(ParserID)).Length);
    }
}
