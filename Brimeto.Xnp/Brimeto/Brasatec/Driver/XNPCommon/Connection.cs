/*
 * Manages one connection to an instrument through two XNP client handlers over the same link: a
 * user client that holds the authenticated session, and a secondary client. Connect uses
 * ConnectFast when IsConnectionRestarted is true and ConnectFull otherwise. ConnectFull
 * authenticates with PIN/PUK through AskForPinPuk, connects the secondary client or joins it to
 * the user's session, then loads instrument info, capabilities and root causes, hooks supervisor
 * events and starts a connection-loss watch. Later calls mostly go through the user client's
 * supervisor handler via SendRequest, which maps failures to driver exceptions, or to
 * NotConnectedException once the link is gone. The wireless setters write a setting and then ask
 * the receiver to apply it when the current connection closes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Core;
using Brimeto.Core.Battery;
using Brimeto.Core.CommonDiagnostics;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Supervisor;
using Brimeto.Core.SupervisorDiagnostic;
using Brimeto.Core.SupervisorManagement;
using Brimeto.Core.WirelessNetworking;
using Brimeto.Core.XnpProtocol;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.Core.Portable;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Wrapper;
using Brimeto.Xnp.XnpClient.Interop;
using GetActiveRadio_Request = Brimeto.Core.WirelessNetworking.GetActiveRadio_Request;
using GetActiveRadio_Response = Brimeto.Core.WirelessNetworking.GetActiveRadio_Response;
using SetActiveRadio_Request = Brimeto.Core.WirelessNetworking.SetActiveRadio_Request;

namespace Brimeto.Brasatec.Driver.XNPCommon
{
    internal partial class Connection : IDisposable
    {
        /// <summary>
        /// Signature of SensorError, which receives the exception mapped from a failed battery poll
        /// in simulator mode.
        /// </summary>
        internal delegate void SensorErrorDelegate(BrasatecException ex);
        
        /// <summary>
        /// Session timeout in seconds, given to the user client and to JoinSession when the
        /// secondary client joins the user's session.
        /// </summary>
        internal const int DefaultSessionTimeoutSeconds = 300;
        /// <summary>
        /// Error code in a failed connect's ErrorInfo that ConnectFull turns into an
        /// AuthorizationException, built from the state of the last PIN/PUK callback.
        /// </summary>
        private const byte PinPukVerificationFailedErrorCode = 28;
        /// <summary>
        /// Error code on the secondary connect that makes ConnectFull join the user client's
        /// existing session instead of failing.
        /// </summary>
        private const byte SessionNotAvailableErrorCode = 23;
        /// <summary>
        /// Data type that StartSensorConnectionLostListener subscribes to on non-simulator
        /// instruments and StopSensorConnectionLostListener unsubscribes from.
        /// </summary>
        private const byte DeviceListChangedDataType = 9;
        /// <summary>
        /// One wait handle serves every SendRequestAndWaitForEvent call, so each call resets it
        /// before sending. It is public so other code can set it and end a pending wait early.
        /// </summary>
        public readonly ManualResetEvent EventResetEvent = new ManualResetEvent(false);

        /// <summary>
        /// Holds the authenticated user session. Almost all requests and event subscriptions go
        /// through it, and IsConnected reflects its state.
        /// </summary>
        private readonly XnpClientHandlerUser xnpClientUser;
        /// <summary>
        /// Connected at User access level. RegisterClient can use it when asked, and
        /// UnregisterClient always uses it. When it reports Connected outside Connect, its session
        /// is resumed.
        /// </summary>
        private readonly XnpClientHandler xnpClientSecondary;

        private readonly string instrumentBaseName;
        private readonly DriverBase parentBrasatecInstrument;
        /// <summary>
        /// Protocol assembly loaded into the user client during a full connect, in addition to this
        /// class's own assembly.
        /// </summary>
        private readonly Assembly additionalXnpAssembly;

        /// <summary>
        /// Battery-poll timer; created only when IsSimulator is true and disposed by
        /// StopSensorConnectionLostListener or after a failed poll.
        /// </summary>
        private Timer sensorConnectionLostTimer;

        #region ClientStates

        /// <summary>
        /// Cleared at the start of each Connect. While it is true, IsConnected reports false even
        /// if the user client is connected.
        /// </summary>
        private bool errorEventstarted = false;
        /// <summary>
        /// True only for the duration of Connect. While it is set, Connected events from the
        /// secondary client are not answered with ResumeSession.
        /// </summary>
        private bool connecting;
        /// <summary>
        /// Link data of the latest Connect. AskForPinPuk hands out its Pin or Puk once and then
        /// blanks it.
        /// </summary>
        private LinkInfo linkInfo;


        /// <summary>
        /// Status from the latest PIN/PUK callback; it decides the lock flags of the
        /// AuthorizationException thrown after a failed connect.
        /// </summary>
        private PinPukStatus lastPinPukStatus;
        /// <summary>
        /// Holds the remainingAttempts value that the latest PIN/PUK callback received.
        /// </summary>
        private int lastMaxFailedAuthenticationAttempts;

        #endregion

        /// <summary>
        /// Raised synchronously with the user client's connection info. Events from the secondary
        /// client are never forwarded here.
        /// </summary>
        public event XnpConnectionEventHandler ConnectionEvent;

        /// <summary>
        /// Raised on a thread-pool task for each supervisor server event, once LoadEventBridge has
        /// run.
        /// </summary>
        public event XnpServerEventHandler ServerEvent;

        /// <summary>
        /// Raised from PowerChanged FI events on a task, synchronously from UpdatePower, and from
        /// the simulator poll timer.
        /// </summary>
        public event EventHandler<BatteryStatusUpdateEventArgs> BatteryUpdated;

        /// <summary>
        /// Raised once when a simulator battery poll fails while still connected; the poll timer is
        /// disposed right after.
        /// </summary>
        public event SensorErrorDelegate SensorError;

        /// <summary>
        /// Both clients are named after the instrument and share one connection-event handler,
        /// which tells them apart by sender. The handler is attached here, before any Connect, so
        /// link changes during a connect are already seen.
        /// </summary>
        public Connection(Assembly assembly, DriverBase sallnicusInstrument)
        {
            additionalXnpAssembly = assembly;
            instrumentBaseName = sallnicusInstrument.Name();
            xnpClientUser = new XnpClientHandlerUser(string.Format("{0} BRASATEC driver", instrumentBaseName), DefaultSessionTimeoutSeconds);
            xnpClientSecondary = new XnpClientHandler(string.Format("{0} BRASATEC driver (Secondary)", instrumentBaseName));
            parentBrasatecInstrument = sallnicusInstrument;

            xnpClientUser.ConnectionEvent += _connectionEventHandler_ConnectionEvent;
            xnpClientSecondary.ConnectionEvent += _connectionEventHandler_ConnectionEvent;
            IsConnectionRestarted = false;
        }

        private string sensorDataFirmware;
        public string SensorDataFirmware
        {
            get { return sensorDataFirmware; }
            private set { sensorDataFirmware = value; }
        }

        private string sensorDataModel;
        public string SensorDataModel
        {
            get { return sensorDataModel; }
            private set { sensorDataModel = value; }
        }

        private string sensorDataName;
        public string SensorDataName
        {
            get { return sensorDataName; }
            private set { sensorDataName = value; }
        }

        private string sensorDataSerial;
        public string SensorDataSerial
        {
            get { return sensorDataSerial; }
            private set { sensorDataSerial = value; }
        }

        /// <summary>
        /// Capabilities the instrument reports as actually selected, taken from the
        /// GetCapabilitiesV2 response in LoadCapabilitiesEx.
        /// </summary>
        private CapabilityV2[] actualCapabilities;
        public CapabilityV2[] ActualCapabilities
        {
            get { return actualCapabilities; }
            private set { actualCapabilities = value; }
        }

        /// <summary>
        /// Valid main capabilities followed by valid functional capabilities, filled by
        /// LoadCapabilitiesEx; IsSimulator reads it.
        /// </summary>
        private CapabilityV2[] validCapabilities;
        public CapabilityV2[] ValidCapabilities
        {
            get { return validCapabilities; }
            private set { validCapabilities = value; }
        }

        /// <summary>
        /// Detected capabilities whose ids appear among the broken main capabilities named by the
        /// root-cause requests, excluding id 7017.
        /// </summary>
        private CapabilityV2[] brokenCapabilities;
        public CapabilityV2[] BrokenCapabilities
        {
            get { return brokenCapabilities; }
            private set { brokenCapabilities = value; }
        }

        /// <summary>
        /// Root-cause ids as invariant-culture decimal strings. They are replaced on each
        /// LoadCapabilitiesEx and passed to MapToException calls; the value is null before the
        /// first load.
        /// </summary>
        private List<string> rootCauses;
        public List<string> RootCauses
        {
            get { return rootCauses; }
            set { rootCauses = value; }
        }

        /// <summary>
        /// Set on each Connect according to whether the link info is an XnpCirronetLinkInfo.
        /// </summary>
        private bool usesCirronet;
        public bool UsesCirronet
        {
            get { return usesCirronet; }
            private set { usesCirronet = value; }
        }

        public bool IsConnected
        {
            // Ignores the secondary client; only the user client's state and the error flag count.
            get { return xnpClientUser.IsConnected && !errorEventstarted; }
        }

        /// <summary>
        /// Decides between ConnectFast and ConnectFull. It is false after construction and can only
        /// be set from inside this class.
        /// </summary>
        private bool isConnectionRestarted;
        public bool IsConnectionRestarted
        {
            get { return isConnectionRestarted; }
            private set { isConnectionRestarted = value; }
        }

        /// <summary>
        /// User-client events are forwarded only when ConnectionEvent has subscribers. Without
        /// subscribers they fall through to the secondary check, which does not match them.
        /// </summary>
        private void _connectionEventHandler_ConnectionEvent(object sender, XnpConnectionInfo info)
        {
            if (sender == xnpClientUser && ConnectionEvent != null)
            {
                ConnectionEvent(this, info);
                return;
            }

            // A Connected event from the secondary client outside Connect resumes its session.
            if (sender == xnpClientSecondary && !connecting)
            {
                if (info.ConnectionState == XnpConnectionState.Connected)
                {
                    xnpClientSecondary.ResumeSession();
                }
            }            
        }

        /// <summary>
        /// Returns the Devices array of the supervisor's device info response, read through the
        /// user client.
        /// </summary>
        public DeviceInfo[] GetDevices()
        {
            GetDeviceInfo_Response devices;
            xnpClientUser.SupervisorHandler.GetDeviceInfo(out devices);
            return devices.Devices;
        }

        #region Connect

        /// <summary>
        /// linkInfo is stored before either path runs, because AskForPinPuk reads credentials from
        /// it during the connect. Any exception from either path triggers a full Disconnect before
        /// it is rethrown, and connecting is cleared in every case.
        /// </summary>
        public void Connect(LinkInfo linkInfo, ProgressCallback callback)
        {
            errorEventstarted = false;
            connecting = true;
            UsesCirronet = linkInfo.XnpLinkInfo is XnpCirronetLinkInfo;
            this.linkInfo = linkInfo;
            try
            {
                // A restarted connection only relinks the existing clients; otherwise a full
                // connect with authentication and data loading runs.
                bool wasRestarted = IsConnectionRestarted;
                if (wasRestarted)
                {
                    ConnectFast(linkInfo);
                }
                else
                {
                    ConnectFull(linkInfo, callback);
                }
            }
            catch (Exception)
            {
                Disconnect();
                throw;
            }
            finally
            {
                connecting = false;
            }
        }

        /// <summary>
        /// Switches the user client and then the secondary client to the new link. No
        /// re-authentication is done and no instrument data is reloaded. The first non-Ok result is
        /// mapped and thrown, and Connect then disconnects.
        /// </summary>
        private void ConnectFast(LinkInfo linkInfo)
        {
            var status = xnpClientUser.SwitchLinkTo(linkInfo.XnpLinkInfo);
            if (status != XnpClientResult.Ok)
            {
                throw parentBrasatecInstrument.MapToException(status);
            }

            status = xnpClientSecondary.SwitchLinkTo(linkInfo.XnpLinkInfo);
            if (status != XnpClientResult.Ok)
            {
                throw parentBrasatecInstrument.MapToException(status);
            }
        }

        /// <summary>
        /// The user client must connect first, because the secondary client may need to join the
        /// user's session. Data loading happens only after both clients are connected.
        /// </summary>
        private void ConnectFull(LinkInfo linkInfo, ProgressCallback callback)
        {
            ((IXnpClientProtocolHandler)this.xnpClientUser).LoadAssembly(typeof(Connection).GetTypeInfo().Assembly);
            ((IXnpClientProtocolHandler)this.xnpClientUser).LoadAssembly(this.additionalXnpAssembly);

            // Cancellation is checked after the assemblies are loaded and before the blocking
            // connect begins.
            callback.ThrowIfCanceled();

            // The credentials are copied now, because AskForPinPuk blanks linkInfo.Pin and
            // linkInfo.Puk as it hands them out. The copies set the exception flags below and are
            // written back after a successful connect.
            string pin = linkInfo.Pin;
            string puk = linkInfo.Puk;

            // The cancel delegate is registered only around the blocking Connect, so cancelling
            // during it calls CancelConnect on the user client.
            callback.AddCancelDelegate(CancelConnect);
            // The access-level callback answers 0 for any level and seed; PIN/PUK prompts go to
            // AskForPinPuk.
            IRequestInfo requestInfo = xnpClientUser.Connect(linkInfo.XnpLinkInfo, new AccessLevelCallback(delegate (InstrumentAccessLevel level, uint seed) { return 0; }), new PinPukCallback(AskForPinPuk));
            callback.RemoveCancelDelegate(CancelConnect);
            if (!requestInfo.IsOk)
            {
                if (requestInfo.ErrorInfo != null 
                    && requestInfo.ErrorInfo.ErrorCode == (TU8)PinPukVerificationFailedErrorCode)
                {
                    // Example: a PIN was supplied and the last status was PinLocked, so both PIN
                    // flags are true and both PUK flags are false. With no PIN supplied, only the
                    // first PIN flag is true.
                    throw new AuthorizationException("Accees denied",0, lastMaxFailedAuthenticationAttempts, lastPinPukStatus == PinPukStatus.PinLocked, (!string.IsNullOrEmpty(pin)) && lastPinPukStatus == PinPukStatus.PinLocked,
                        lastPinPukStatus == PinPukStatus.PukLocked, (!string.IsNullOrEmpty(puk)) && lastPinPukStatus == PinPukStatus.PukLocked);
                }
                // Any other connect failure is mapped with RootCauses as it stands at this point,
                // which is still unset on a first connect.
                throw parentBrasatecInstrument.MapToException(requestInfo.Status, requestInfo.ErrorInfo, RootCauses);
            }

            // The user was authenticated, remember the credentials for the next connect.
            this.linkInfo.Pin = pin;
            // These restored values are what a later Connect hands to AskForPinPuk.
            this.linkInfo.Puk = puk;

            // Same cancel pattern for the secondary client, which is requested at User access
            // level.
            callback.AddCancelDelegate(CancelConnectSecondary);
            requestInfo = xnpClientSecondary.Connect(linkInfo.XnpLinkInfo, InstrumentAccessLevel.User, new AccessLevelCallback(delegate (InstrumentAccessLevel level, uint seed) { return 0; }), new PinPukCallback(AskForPinPuk));
            callback.RemoveCancelDelegate(CancelConnectSecondary);
            if (!requestInfo.IsOk)
            {
                // Authentication failure on the secondary client is reported the same way as for
                // the user client.
                if (requestInfo.ErrorInfo != null && requestInfo.ErrorInfo.ErrorCode == (TU8)PinPukVerificationFailedErrorCode)
                {
                    throw new AuthorizationException("Accees denied", 0, lastMaxFailedAuthenticationAttempts, lastPinPukStatus == PinPukStatus.PinLocked, (!string.IsNullOrEmpty(pin)) && lastPinPukStatus == PinPukStatus.PinLocked,
                        lastPinPukStatus == PinPukStatus.PukLocked, (!string.IsNullOrEmpty(puk)) && lastPinPukStatus == PinPukStatus.PukLocked);
                } if (requestInfo.ErrorInfo != null && requestInfo.ErrorInfo.ErrorCode == (TU8)SessionNotAvailableErrorCode)
                {
                    // No session available: the secondary client joins the user client's session
                    // instead. Any other error code is mapped and thrown.
                    ResumeSecondaryClient(xnpClientSecondary);
                }
                else
                {
                    throw parentBrasatecInstrument.MapToException(requestInfo.Status, requestInfo.ErrorInfo, RootCauses);
                }
            }

            // Order matters here. LoadCapabilitiesEx fills ValidCapabilities, which IsSimulator
            // needs inside StartSensorConnectionLostListener. A failure or cancellation at any
            // step disconnects before rethrowing.
            try
            {
                callback.ThrowIfCanceled();

                LoadSensorData();

                LoadCapabilitiesEx();

                callback.ThrowIfCanceled();

                LoadEventBridge();

                StartSensorConnectionLostListener();

                callback.ThrowIfCanceled();
            }
            catch (Exception)
            {
                Disconnect();
                throw;
            }
        }

        /// <summary>
        /// Reads the current session id through the given client's supervisor handler and joins
        /// that session with the default timeout. A failure at either step is mapped and thrown.
        /// </summary>
        private void ResumeSecondaryClient(IXnpClient xnpClient)
        {
            if (xnpClient == null)
            {
                throw new ArgumentNullException("xnpClient");
            }

            SessionInfo responseData;
            IRequestInfo request = xnpClient.SupervisorHandler.GetSessionInfo(out responseData);
            if (!request.IsOk)
            {
                throw parentBrasatecInstrument.MapToException(request.Status, request.ErrorInfo, RootCauses);
            }

            request = xnpClient.JoinSession((uint)responseData.SessionId, DefaultSessionTimeoutSeconds);
            if (!request.IsOk)
            {
                throw parentBrasatecInstrument.MapToException(request.Status, request.ErrorInfo, RootCauses);
            }
        }

        /// <summary>
        /// Fills the four sensor data properties from GetInstrumentInfo. If the response is not a
        /// GetInstrumentInfo_Response, the properties keep their previous values.
        /// </summary>
        private void LoadSensorData()
        {
            GetInstrumentInfo_Request isReq = new GetInstrumentInfo_Request();
            IResponseData responseData;
            IRequestInfo requestInfo = xnpClientUser.SupervisorHandler.SendRequest(isReq, out responseData);
            if (!requestInfo.IsOk)
            {
                throw parentBrasatecInstrument.MapToException(requestInfo.Status, requestInfo.ErrorInfo, "GetInstrumentInfo failed;", RootCauses);
            }
            GetInstrumentInfo_Response resp = responseData as GetInstrumentInfo_Response;
            if (resp != null)
            {
                SensorDataFirmware = resp.FirmwareVersion;
                SensorDataName = resp.InstrumentName;

                SensorDataModel = resp.ModelName;

                // The model number is printed as is and the serial is zero-padded to five digits.
                // Example: model 12 and serial 345 give "1200345"; a serial with more than five
                // digits is printed in full.
                SensorDataSerial = string.Format("{0}{1:00000}", resp.ModelNumber.Value, resp.SerialNumber.Value);
            }
        }

        /// <summary>
        /// Loads the functional and main capabilities
        /// </summary>
        internal void LoadCapabilitiesEx()
        {
            // Makes three supervisor requests: detected/actual capabilities, then valid main
            // capabilities, then valid functional capabilities. It then asks for root causes of
            // each failing status.
            GetCapabilitiesEx_Request capRquest3 = default(GetCapabilitiesEx_Request);
            GetCapabilitiesEx_Response capRespond3 = default(GetCapabilitiesEx_Response);

            // Read the detected capabilities, so we can collect the broken ones at first
            GetCapabilitiesV2_Request detectedCapRequest = new GetCapabilitiesV2_Request();
            GetCapabilitiesV2_Response detectedCapResponse;
            // Any failed request is mapped and thrown, leaving properties set by earlier steps
            // unchanged.
            IRequestInfo detectedCapRequestInfo = this.xnpClientUser.SupervisorHandler.SendRequest(detectedCapRequest, out detectedCapResponse);
            if (!detectedCapRequestInfo.IsOk)
            {
                throw this.parentBrasatecInstrument.MapToException(detectedCapRequestInfo.Status, detectedCapRequestInfo.ErrorInfo, "GetCapabilities failed;", this.RootCauses);
            }
            
            // read all capabilities that are actually selected
            this.ActualCapabilities = detectedCapResponse.ActualCapabilities;

            // read all valid main capabilities
            capRquest3 = new GetCapabilitiesEx_Request(true, CapabilityType.Main, new TArray<TU16>());
            capRespond3 = default(GetCapabilitiesEx_Response);
            IRequestInfo info3 = this.xnpClientUser.SupervisorHandler.SendRequest(capRquest3, out capRespond3);
            if (!info3.IsOk)
            {
                throw this.parentBrasatecInstrument.MapToException(info3.Status, info3.ErrorInfo, "GetCapabilitiesEx failed;", this.RootCauses);
            }

            // read all valid functional capabilities
            capRquest3 = new GetCapabilitiesEx_Request(true, CapabilityType.Functional, new TArray<TU16>());
            GetCapabilitiesEx_Response capRespond = default(GetCapabilitiesEx_Response);
            IRequestInfo info = this.xnpClientUser.SupervisorHandler.SendRequest(capRquest3, out capRespond);
            if (!info.IsOk)
            {
                throw this.parentBrasatecInstrument.MapToException(info.Status, info.ErrorInfo, "GetCapabilitiesEx failed;", this.RootCauses);
            }
            // Main capabilities come first, then functional ones. Example: 3 main and 2 functional
            // give 5 entries, with the functional ones starting at index 3.
            this.ValidCapabilities = new CapabilityV2[capRespond3.Caps.Length + capRespond.Caps.Length];
            capRespond3.Caps.CopyTo(this.ValidCapabilities, 0);
            capRespond.Caps.CopyTo(this.ValidCapabilities, capRespond3.Caps.Length);

            List<int> rootCausesTemp = new List<int>();
            List<int> brokenMainCapabilities = new List<int>();
            // Only main capability entries with id 7016 are inspected. Each of their statuses that
            // is NotOk triggers one root-cause request for that status type, which adds to the two
            // lists.
            foreach (CapabilityV2 brokenFunc in capRespond3.Caps.Where(cap => cap.Id == 7016))
            {
                if (brokenFunc.FactoryCalibrated == CapabilityStatus.NotOk)
                {
                    Function_RootCause(CapabilityStatusType.FactoryCalibration, ref rootCausesTemp, ref brokenMainCapabilities);
                }

                if (brokenFunc.Valid == CapabilityStatus.NotOk)
                {
                    Function_RootCause(CapabilityStatusType.Valid, ref rootCausesTemp, ref brokenMainCapabilities);
                }

                if (brokenFunc.UserCalibrated == CapabilityStatus.NotOk)
                {
                    Function_RootCause(CapabilityStatusType.UserCalibration, ref rootCausesTemp, ref brokenMainCapabilities);
                }
            }

            // The detected capability lists are flattened, and capabilities whose id is among the
            // broken main ids are kept. If an id appears in several lists, it appears several
            // times.
            var broken = detectedCapResponse.DetectedCapabilities.SelectMany(detectedCapabilityList =>
                detectedCapabilityList.Capabilities.Where(capability =>
                    brokenMainCapabilities.Contains(capability.Id)));
            this.BrokenCapabilities = broken.ToArray().Where(cap => cap.Id != 7017).ToArray();

            // Replaces, not merges, any earlier root causes. Example: ids [3, 15] become ["3",
            // "15"].
            this.RootCauses = rootCausesTemp.Select(cause => cause.ToString(CultureInfo.InvariantCulture)).ToList();
        }

        /// <summary>
        /// Appends each root cause and main capability id from the response that is not already in
        /// the matching list, skipping a list that is null. Example: rootCausesTemp [3] and
        /// response causes [3, 5] give [3, 5].
        /// </summary>
        private void Function_RootCause(CapabilityStatusType name, ref List<int> rootCausesTemp, ref List<int> brokenMainCapabilities)
        {
            TU16[] rootCauses;

            CapabilityRootCause_Request rootRequest = new CapabilityRootCause_Request(name);
            CapabilityRootCause_Response rootRespond;
            IRequestInfo info = this.xnpClientUser.SupervisorHandler.SendRequest(rootRequest, out rootRespond);
            if (!info.IsOk)
            {
                throw this.parentBrasatecInstrument.MapToException(info.Status, info.ErrorInfo, "CapabilityRootCause failed;", this.RootCauses);
            }

            rootCauses = rootRespond.RootCauses;
            for (int i = 0; i < rootCauses.Length; i++)
            {
                if (rootCausesTemp != null)
                {
                    if (!rootCausesTemp.Contains(rootCauses[i]))
                    {
                        rootCausesTemp.Add(rootCauses[i]);
                    }
                }
            }

            rootCauses = rootRespond.MainCapabilities;
            for (int i = 0; i < rootCauses.Length; i++)
            {
                if (brokenMainCapabilities != null)
                {
                    if (!brokenMainCapabilities.Contains(rootCauses[i]))
                    {
                        brokenMainCapabilities.Add(rootCauses[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Cancel delegate handed to the progress callback around the user client's Connect.
        /// </summary>
        private void CancelConnect()
        {
            xnpClientUser.CancelConnect();
        }

        /// <summary>
        /// Cancel delegate handed to the progress callback around the secondary client's Connect.
        /// </summary>
        private void CancelConnectSecondary()
        {
            xnpClientSecondary.CancelConnect();
        }

        /// <summary>
        /// Public disconnect, always in Full mode; Connect also calls it on failure.
        /// </summary>
        public void Disconnect()
        {
            Disconnect(DisconnectMode.Full);
        }

        /// <summary>
        /// Loads the necessary server and FI event handler for supervisor device
        /// </summary>
        private void LoadEventBridge()
        {
            // Remove-then-add means a repeated LoadEventBridge leaves a single subscription.
            // Delegates with the same target and method compare equal, so the removal matches the
            // earlier handler.
            this.xnpClientUser.SupervisorHandler.ServerEvent -= new XnpServerEventHandler(this.SupervisorHandler_ServerEvent);
            this.xnpClientUser.SupervisorHandler.ServerEvent += new XnpServerEventHandler(this.SupervisorHandler_ServerEvent);
            this.xnpClientUser.SupervisorHandler.FiEvent -= new XnpFiEventHandler(this.SupervisorHandler_PowerChangedEvent);
            this.xnpClientUser.SupervisorHandler.FiEvent += new XnpFiEventHandler(this.SupervisorHandler_PowerChangedEvent);
        }

        /// <summary>
        /// Detaches the same two handlers that LoadEventBridge attaches.
        /// </summary>
        private void UnloadEventBridge()
        {
            this.xnpClientUser.SupervisorHandler.ServerEvent -= new XnpServerEventHandler(this.SupervisorHandler_ServerEvent);
            this.xnpClientUser.SupervisorHandler.FiEvent -= new XnpFiEventHandler(this.SupervisorHandler_PowerChangedEvent);
        }

        /// <summary>
        /// Subscribers run on a thread-pool task rather than on the thread that raised the
        /// supervisor event. The sender passed on is the supervisor handler.
        /// </summary>
        private void SupervisorHandler_ServerEvent(object sender, Server_Event serverEvent)
        {
            if (ServerEvent != null)
                Task.Run(() => this.ServerEvent(sender, serverEvent));
        }

        /// <summary>
        /// Only PowerChanged_Event data is forwarded, as BatteryUpdated on a task; other FI events
        /// are ignored.
        /// </summary>
        private void SupervisorHandler_PowerChangedEvent(object sender, FiHeader header, IEventData data)
        {
            PowerChanged_Event powerEvent = data as PowerChanged_Event;
            if (powerEvent != null)
            {
                Task.Run(() =>
                {
                    if (BatteryUpdated != null)
                    {
                        BatteryUpdated(this, new BatteryStatusUpdateEventArgs(powerEvent.Status));
                    }
                });
            }
        }

        public void RegisterClient(byte deviceId, uint deviceSerial, out IXnpDeviceHandler deviceHandler)
        {
            this.RegisterClient(deviceId, deviceSerial, out deviceHandler, false);
        }

        /// <summary>
        /// The secondary client is used only when asked for and connected, registering with 0 as
        /// its second argument. In every other case the device is added through the user client.
        /// </summary>
        public void RegisterClient(byte deviceId, uint deviceSerial, out IXnpDeviceHandler deviceHandler, bool useSecondaryClient)
        {
            IRequestInfo requestInfo;
            if (useSecondaryClient)
            {
                if (xnpClientSecondary.IsConnected)
                {
                    requestInfo = xnpClientSecondary.SupervisorHandler.RegisterClientToDevice(deviceId, 0, deviceSerial, out deviceHandler);
                }
                else
                {
                    requestInfo = xnpClientUser.AddDevice(deviceId, deviceSerial, out deviceHandler);
                }
            }
            else
            {
                requestInfo = xnpClientUser.AddDevice(deviceId, deviceSerial, out deviceHandler);
            }

            if (!requestInfo.IsOk)
            {
                throw parentBrasatecInstrument.MapToException(requestInfo.Status, requestInfo.ErrorInfo, string.Format("Failed to register instrument manager client {0} of type {1};", deviceSerial, deviceId), RootCauses);
            }
        }

        /// <summary>
        /// Removes the device through the user client; a failure is mapped with the serial number
        /// in the message.
        /// </summary>
        public void RemoveDevice(byte deviceType, uint serialNumber)
        {
            IRequestInfo requestInfo = xnpClientUser.RemoveDevice(deviceType, serialNumber);
            if (!requestInfo.IsOk)
            {
                throw parentBrasatecInstrument.MapToException(requestInfo.Status, requestInfo.ErrorInfo, string.Format("Failed to unregister client {0};", serialNumber), RootCauses);
            }
        }

        /// <summary>
        /// Always unregisters through the secondary client's supervisor handler, whichever client
        /// the handler was obtained from.
        /// </summary>
        public void UnregisterClient(IXnpDeviceHandler deviceHandler)
        {
            if (deviceHandler == null)
            {
                throw new ArgumentNullException("deviceHandler", "Device handler must not be null.");
            }
            IRequestInfo requestInfo = xnpClientSecondary.SupervisorHandler.UnregisterClientFromDevice(deviceHandler);
            if (!requestInfo.IsOk)
            {
                throw parentBrasatecInstrument.MapToException(requestInfo.Status, requestInfo.ErrorInfo, string.Format("Failed to unregister client {0};", deviceHandler.Name), RootCauses);
            }
        }

        /// <summary>
        /// Records the status and remaining attempts, then returns the stored PIN for PinLocked or
        /// the stored PUK for PukLocked, each only once. Example: a second PinLocked prompt in the
        /// same connect gets an empty string, because the PIN was blanked after the first.
        /// </summary>
        private string AskForPinPuk(PinPukStatus status, byte remainingAttempts)
        {
            this.lastMaxFailedAuthenticationAttempts = remainingAttempts;
            this.lastPinPukStatus = status;

            if (status == PinPukStatus.PinLocked && !string.IsNullOrEmpty(this.linkInfo.Pin))
            {
                string result = this.linkInfo.Pin;
                this.linkInfo.Pin = string.Empty;
                return result;
            }

            if (status != PinPukStatus.PukLocked || string.IsNullOrEmpty(this.linkInfo.Puk))
            {
                return string.Empty;
            }

            string puk = this.linkInfo.Puk;
            this.linkInfo.Puk = string.Empty;
            return puk;
        }

        /// <summary>
        /// Sets the PIN through the user client; failures surface through SendRequest's exception
        /// mapping.
        /// </summary>
        public void SetPin(string pin)
        {
            SetPin_Request reqPin = new SetPin_Request(pin);
            SetPin_Response respPin;
            SendRequest(reqPin, this.xnpClientUser.SupervisorHandler, out respPin);
        }

        /// <summary>
        /// Returns the PIN/PUK status reported by the supervisor; a failed request throws before
        /// the response is read.
        /// </summary>
        public PinPukStatus GetPinPukStatus()
        {
            GetPinPukStatus_Request request = new GetPinPukStatus_Request();
            GetPinPukStatus_Response response;
            SendRequest(request, this.xnpClientUser.SupervisorHandler, out response);
            return response.Status;
        }

        /// <summary>
        /// Reads the current PIN and PUK from the supervisor into the two out parameters.
        /// </summary>
        public void GetPinPuk(out string pin, out string puk)
        {
            GetPinPuk_Response respondedPinPuk = default(GetPinPuk_Response);

            GetPinPuk_Request request = new GetPinPuk_Request();
            SendRequest(request, this.xnpClientUser.SupervisorHandler, out respondedPinPuk);
            pin = respondedPinPuk.Pin;
            puk = respondedPinPuk.Puk;
        }

        /// <summary>
        /// Moves the supervisor to Measurement and then to Ready, in that order.
        /// </summary>
        private void SetStates()
        {
            this.xnpClientUser.SupervisorHandler.SetState(StateId.Measurement);
            this.xnpClientUser.SupervisorHandler.SetState(StateId.Ready);
        }

        #endregion

        /// <summary>
        /// Simulators are watched by polling battery status, because the device-list subscription
        /// is used only for non-simulator instruments.
        /// </summary>
        private void StartSensorConnectionLostListener()
        {
            if (IsSimulator())
            {
                // Due time 0 and period 10000 ms: the first poll runs at once, then one runs every
                // 10 seconds.
                sensorConnectionLostTimer = new Timer(SensorConnectionLostTimer_OnTimer, null, 0, 10000);
            }
            else
            {
                // Subscribes to device-list change notifications; the three trailing arguments are
                // passed as 0.
                Subscribe_Request subRequest = new Subscribe_Request(SubscriptionCommand.Subscribe, DeviceListChangedDataType, 0, 0, 0);
                SendRequest(subRequest, this.xnpClientUser.SupervisorHandler);
            }
        }

        /// <summary>
        /// Queries battery status synchronously and raises BatteryUpdated on the calling thread.
        /// </summary>
        public void UpdatePower()
        {
            BatteryStatus_Request batt = new BatteryStatus_Request();
            BatteryStatus_Response powerRes;

            SendRequest(batt, this.xnpClientUser.SupervisorHandler, out powerRes);
            if (BatteryUpdated != null)
            {
                BatteryUpdated(this, new BatteryStatusUpdateEventArgs(powerRes.Status));
            }
        }

        /// <summary>
        /// Mirrors the start. The simulator timer is disposed and cleared. Otherwise the
        /// unsubscribe is sent only while the user client is still connected.
        /// </summary>
        private void StopSensorConnectionLostListener()
        {
            if (IsSimulator())
            {
                if (sensorConnectionLostTimer != null)
                {
                    this.sensorConnectionLostTimer.Dispose();
                    this.sensorConnectionLostTimer = null;
                }
            }
            else
            {
                // When the user client is already disconnected, the unsubscribe request is
                // skipped.
                if (!xnpClientUser.IsConnected)
                    return;

                Subscribe_Request subRequest = new Subscribe_Request(SubscriptionCommand.Unsubscribe, DeviceListChangedDataType, 0, 0, 0);
                SendRequest(subRequest, this.xnpClientUser.SupervisorHandler);
            }
        }

        /// <summary>
        /// Runs on a timer thread. A failed poll raises SensorError only if the connection still
        /// counts as connected, then disposes the timer so polling stops. A successful poll raises
        /// BatteryUpdated.
        /// </summary>
        private void SensorConnectionLostTimer_OnTimer(object state)
        {
            if (IsConnected)
            {
                BatteryStatus_Request request = new BatteryStatus_Request();
                BatteryStatus_Response response;
                IRequestInfo requestInfo = xnpClientUser.SupervisorHandler.SendRequest(request, out response);
                if (!requestInfo.IsOk)
                {
                    // IsConnected is checked again because a failure during a disconnect should
                    // end silently.
                    if (!IsConnected)
                        return;

                    if (SensorError != null)
                    {
                        SensorError(parentBrasatecInstrument.MapToException(requestInfo.Status, requestInfo.ErrorInfo, RootCauses));
                    }
                    sensorConnectionLostTimer.Dispose();
                }
                else if (BatteryUpdated != null)
                {
                    BatteryUpdated(this, new BatteryStatusUpdateEventArgs(response.Status));
                }
            }
        }

        /// <summary>
        /// Checks if a virtual instrument is connected
        /// </summary>
        internal bool IsSimulator()
        {
            // Needs ValidCapabilities from LoadCapabilitiesEx; while the property is still null,
            // Any throws ArgumentNullException.
            return this.ValidCapabilities.Any(c => c.Id == 5031);
        }

        #region WirelessNetworking


        /// <summary>
        /// Returns WiFi if it is among the active radio interfaces, otherwise Cirronet.
        /// </summary>
        public LinkTypes GetActiveRadio()
        {
            GetActiveRadio_Request request = new GetActiveRadio_Request();
            GetActiveRadio_Response response;
            SendRequest(request,this.xnpClientUser.SupervisorHandler, out response);
                              
            // Example: radios [Cirronet, WiFi] give WiFi, and an empty list gives Cirronet.
            return response.Radios.Any(t => t.Type == LinkTypes.WiFi) ? LinkTypes.WiFi : LinkTypes.Cirronet;
        }

        /// <summary>
        /// Set the radio interface to use
        /// </summary>
        /// <param name="linkTyp">Interface to use</param>
        public void SetActiveRadio(LinkTypes linkTyp)
        {
            // Costs one GetActiveRadio round trip, but sends nothing when the requested link is
            // already active.
            if (GetActiveRadio() == linkTyp)
            {
                return;
            }

            // The request carries a single radio, the requested one.
            SetActiveRadio_Request request = new SetActiveRadio_Request(new List<LinkTypeWrap>() { new LinkTypeWrap(linkTyp) }.ToArray());
            SendRequest(request, xnpClientUser.SupervisorHandler);
            // The radio change takes effect when the current connection closes.
            this.ApplyChangesCloseAndReconnect();
        }

        /// <summary>
        /// Returns the network information currently set on the configuration.
        /// </summary>
        public GetNetworkInfo_Response GetNetworkInfo()
        {
            GetNetworkInfo_Request ninRequest = new GetNetworkInfo_Request();
            GetNetworkInfo_Response ninResponse;
            SendRequest(ninRequest,this.xnpClientUser.SupervisorHandler, out ninResponse);

            return ninResponse;
        }

        /// <summary>
        /// Returns the channel range information.
        /// </summary>
        public GetChannelRange_Response GetChannelRange()
        {
            GetChannelRange_Request request = new GetChannelRange_Request();
            GetChannelRange_Response response;
            SendRequest(request, this.xnpClientUser.SupervisorHandler, out response);
            return response;
        }

        /// <summary>
        /// Set the channel range on the configuration to use.
        /// </summary>
        /// <param name="serverChannel">Server/Base Channel to use.</param>
        /// <param name="frequency">Frequency to use</param>
        /// <param name="channels">Channels to use</param>
        public void SetChannelRange(int serverChannel, RadioFrequency frequency, IEnumerable<int> channels)
        {
            // Each channel and the server channel are converted to TU16 before sending; the change
            // is then applied on connection close.
            SetChannelRange_Request scrReq = new SetChannelRange_Request(frequency, channels.Select(c => (TU16)c).ToArray(), (TU16)serverChannel);
            SendRequest(scrReq,this.xnpClientUser.SupervisorHandler);
            this.ApplyChangesCloseAndReconnect();
        }

        /// <summary>
        /// Changes and transfer the wireless network settings.
        /// </summary>
        /// <param name="ssid">SSID for the network.</param>
        /// <param name="key">WEP key </param>
        /// <param name="networkType">Which type of network to set.</param>
        public void SetWifiNetworkInfo(string ssid, string key, NetworkType networkType)
        {
            // A null or empty key selects no encryption and any other key selects WEP;
            // authentication mode is always Open.
            bool isEncTypeNone = string.IsNullOrEmpty(key);
            SetNetworkInfo_Request setNIRequest = new SetNetworkInfo_Request(ssid, networkType, isEncTypeNone ? EncryptionType.None : EncryptionType.Wep, AuthenticationMode.Open, key);
            SetNetworkInfo_Response setNIResponse;
            SendRequest(setNIRequest, this.xnpClientUser.SupervisorHandler, out setNIResponse);

            this.ApplyChangesCloseAndReconnect();        
        }

        public void SetCirronetConfiguration(int lockoutKey, int networkNumber)
        {
            // networkNumber is cast to sbyte first, so in the default unchecked context 200
            // becomes -56.
            SetCirronetNetworkConfiguration_Request netConfReq = new SetCirronetNetworkConfiguration_Request((TS8)(sbyte)networkNumber, (TU8)lockoutKey);

            SetCirronetNetworkConfiguration_Response netConfResp;
            SendRequest(netConfReq, xnpClientUser.SupervisorHandler, out netConfResp);

            ApplyChangesCloseAndReconnect();
        }

        /// <summary>
        /// Reads the Cirronet settings back; the lockout key goes through a byte cast before
        /// widening to int.
        /// </summary>
        public void GetCirronetConfiguration(out int lockoutKey, out int networkNumber)
        {
            GetCirronetNetworkConfiguration_Request request = new GetCirronetNetworkConfiguration_Request();
            GetCirronetNetworkConfiguration_Response response;
            SendRequest(request, xnpClientUser.SupervisorHandler, out response);
            lockoutKey = (byte)response.LockoutKey;
            networkNumber = response.NetworkNumber.Value;
        }

        /// <summary>
        /// Sender wants to apply changes on receiver and afterwards newly connect to the receiver 
        /// </summary>
        private void ApplyChangesCloseAndReconnect()
        {
            // Tells the receiver to apply pending wireless changes when the current connection
            // closes.
            ApplyWirelessChanges_Request awcRequest = new ApplyWirelessChanges_Request(ApplyChangesTimeframe.CurrentConnectionClose);
            SendRequest(awcRequest, this.xnpClientUser.SupervisorHandler);
        }

        /// <summary>
        /// Sender wants to apply changes on receiver at once, so no reconnect is made.
        /// </summary>
        private void ApplyChangesImmediately()
        {
            // Tells the receiver to apply pending wireless changes at once.
            ApplyWirelessChanges_Request awcRequest = new ApplyWirelessChanges_Request(ApplyChangesTimeframe.Immediate);
            SendRequest(awcRequest, this.xnpClientUser.SupervisorHandler);
        }

        #endregion

        #region SendRequests - Responses

        /// <summary>
        /// Overload for requests whose response content is not needed; failures still throw.
        /// </summary>
        public void SendRequest(IRequestData requestData, IXnpDeviceHandler deviceHandler)
        {
            IResponseData responseData;
            SendRequest(requestData, deviceHandler, out responseData);
        }

        /// <summary>
        /// Returns on success. On failure it throws the mapped error while the connection still
        /// counts as connected, and NotConnectedException once it does not.
        /// </summary>
        public void SendRequest<TResponseData>(IRequestData requestData, IXnpDeviceHandler deviceHandler, out TResponseData responseData) where TResponseData : class, IResponseData
        {
            if (deviceHandler == null)
            {
                throw new ArgumentNullException("Device handler.");
            }

            IRequestInfo requestInfo = deviceHandler.SendRequest(requestData, out responseData);
            if (requestInfo.IsOk)
            {
                return;
            }

            if (IsConnected)
            {
                throw parentBrasatecInstrument.MapToException(requestInfo.Status, requestInfo.ErrorInfo, RootCauses);
            }
            throw new NotConnectedException();
        }

        /// <summary>
        /// Waits a fixed 20000 ms for an FI event of the requested type, with the same failure
        /// mapping as SendRequest.
        /// </summary>
        public void WaitForEvent<TEventData>(IXnpDeviceHandler deviceHandler, out TEventData eventData)
        {
            IRequestInfo requestInfo = deviceHandler.WaitForFiEvent(20000, out eventData);
            if (requestInfo.IsOk)
            {
                return;
            }

            if (IsConnected)
            {
                throw parentBrasatecInstrument.MapToException(requestInfo.Status, requestInfo.ErrorInfo, RootCauses);
            }
            throw new NotConnectedException();
        }


        #endregion

        /// <summary>
        /// Sends a request and waits for a requested event for a certain time.
        /// </summary>
        public void SendRequestAndWaitForEvent<TEventData>(IRequestData requestData, IXnpDeviceHandler deviceHandler, int timeOutMs, out TEventData eventData) where TEventData : class, IEventData
        {
            if (deviceHandler == null)
            {
                throw new ArgumentNullException("deviceHandler");
            }

            // Reset before sending so a signal left over from an earlier call cannot end this wait
            // at once. The wait ends when the requested event (or an error event) arrives, when
            // other code sets EventResetEvent, or when the timeout passes.
            EventResetEvent.Reset();

            // Written from the device handler's event thread and read after the wait returns.
            IEventData requestedEvent = null;
            // Keeps the requested event, or an error event, and ends the wait; other FI events the
            // device handler raises meanwhile are passed over.
            XnpFiEventHandler eventHandler = delegate(object sender, FiHeader header, IEventData data)
            {
                if (data is TEventData || data is ErrorEvent)
                {
                    requestedEvent = data;
                    EventResetEvent.Set();
                }
            };

            // Set from the user client's connection events only; it marks a link drop during the
            // request.
            bool hadLinkDown = false;
            XnpConnectionEventHandler connectionEventHandler = delegate(object sender, XnpConnectionInfo info)
            {
                if (info.ConnectionState == XnpConnectionState.LinkDown)
                    hadLinkDown = true;
            };

            // Handlers are attached before sending so an event arriving right after the request is
            // not missed.
            deviceHandler.FiEvent += eventHandler;

            // when linkdown occurs during request..
            xnpClientUser.ConnectionEvent += connectionEventHandler;

            IResponseData responseData;
            // A failed send is mapped directly, without the NotConnected check that SendRequest
            // makes.
            IRequestInfo requestInfo = deviceHandler.SendRequest(requestData, out responseData);

            //Error occured within request
            if (!requestInfo.IsOk)
            {
                throw parentBrasatecInstrument.MapToException(requestInfo.Status, requestInfo.ErrorInfo, RootCauses);
            }

            // Wait for event and timeout if not occurs
            if (!EventResetEvent.WaitOne(timeOutMs))
            {
                // On timeout, a link drop is reported first, then a lost connection, and only
                // otherwise a timeout naming the event type.
                if (hadLinkDown)
                {
                    throw new NotConnectedException("Linkdown occured within command.");
                }

                if (!IsConnected)
                {
                    throw new NotConnectedException();
                }

                throw new OperationTimeoutException(string.Format("Timeout while waiting for {0}.", typeof(TEventData)));
            }

            // Detaches both temporary handlers once the wait has been signalled.
            deviceHandler.FiEvent -= eventHandler;
            xnpClientUser.ConnectionEvent -= connectionEventHandler;

            // The wait can end with no event when other code set EventResetEvent; a link drop in
            // that case is reported as NotConnectedException.
            if (requestedEvent == null && hadLinkDown)
            {
                throw new NotConnectedException("Linkdown occured within command.");
            }

            if (requestedEvent is TEventData)
            {
                eventData = (TEventData) requestedEvent;
                return;
            }

            // An ErrorEvent is mapped using the request status from its FI header and its error
            // info.
            if (requestedEvent is ErrorEvent)
            {
                ErrorEvent errorEvent = requestedEvent as ErrorEvent;
                throw parentBrasatecInstrument.MapToException(errorEvent.EventFiHeader.RequestStatus, errorEvent.ErrorInfo, RootCauses);
            }

            // Reached when the wait was ended externally with no event and no link drop. The null
            // event concatenates as empty, giving "Unexpected Event: ".
            throw new BrasatecException("Unexpected Event: " + requestedEvent, 0);
        }

        /// <summary>
        /// Disconnects the secondary client and then the user client, only while IsConnected is
        /// true. Both clients are disposed in every case.
        /// </summary>
        public void Dispose()
        {
            if (IsConnected)
            {
                xnpClientSecondary.Disconnect();
                xnpClientUser.Disconnect();
            }

            xnpClientSecondary.Dispose();
            xnpClientUser.Dispose();
        }
    }
}
