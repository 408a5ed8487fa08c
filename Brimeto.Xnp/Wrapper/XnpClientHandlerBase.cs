using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Core.CommonDiagnostics;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Supervisor;
using Brimeto.Core.SupervisorDiagnostic;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Wrapper.Helpers;
using Brimeto.Xnp.Wrapper.Reflection;
using Brimeto.Xnp.XnpClient.Interop;

namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// Base implementation of IXnpClientBase.
    /// </summary>
    internal abstract class XnpClientHandlerBase : IXnpClientBase, IDisposable, IXnpClientInternal, IXnpClientDebug, IXnpClientProtocolHandler, IXnpClientTest
    {
        #region constants
        /// <summary>The default timeout when sending a request.</summary>
        private const ushort DefaultRequestTimeout = 2;

        /// <summary>The default timeout when sending a event.</summary>
        private const ushort DefaultEventTimeout = 5;
        #endregion
        #region fields
        /// <summary>True if disposed.</summary>
        private bool _disposed;

        /// <summary>Handler of supervisor communication.</summary>
        private readonly SupervisorHandler _supervisorHandler;

        /// <summary>Set by CancelConnect to tell connect to cancel.</summary>
        private bool _connectCancelFlag;

        /// <summary>True from the call of Connect until Disconnect is called.</summary>
        private bool _connectRequested;

        /// <summary>Is true while connect is in progress.</summary>
        private bool _connectIsPending;

        /// <summary>True if link has been started.</summary>
        private bool _linkCreated;

        /// <summary>True if supervisor support has been setup.</summary>
        private bool _supervisorConnectionSetup;

        /// <summary>Is true if connect has been called and connection is established.</summary>
        private bool _isConnected;

        /// <summary>
        /// Current connection state.
        /// </summary>
        private XnpConnectionState _connectionState;

        /// <summary>
        /// The address of the local client.
        /// </summary>
        private ushort _linkAddress;

        /// <summary>
        /// Sets the client to never use request timeout.
        /// </summary>
        private bool _useInfiniteTimeoutOnRequest;

        /// <summary>Callback object passed to ConnectService.</summary>
        private readonly XnpClientApi.XnpEventCallback _eventCallback;

        /// <summary>Callback object passed to ConnectService.</summary>
        private readonly XnpClientApi.XnpConnectCallback _connectCallback;

        /// <summary>
        /// Raw receive callback set for the connected link or null if not connected.
        /// </summary>
        private XnpClientApi.XnpRawReceiveCallback _rawReceiveCallback;

        /// <summary>
        /// Raw send callback set for the connected link or null if not connected.
        /// </summary>
        private XnpClientApi.XnpRawSendCallback _rawSendCallback;

        private readonly XnpClientTraceHandler _xnpClientTraceHandler;

        protected InstrumentAccessLevel AccessLevel;

        /// <summary>
        /// The timeout offset.
        /// </summary>
        private ushort _timeoutOffset;

        /// <summary>
        /// Event which should be sent when primary connection state is changed
        /// </summary>
        private XnpConnectionEventHandler _connectionEvent;

        /// <summary>
        /// Event which should be sent when DeviceEvent is received
        /// </summary>
        private XnpDeviceEventHandler _deviceEvent;

        /// <summary>
        /// The handle to the associated Xnp link or NULL if not connected to a link.
        /// </summary>
        private IntPtr _linkHandle;

        /// <summary>The ping time used when the ping override is enabled.</summary>
        private uint _lastPingTimeMs;

        /// <summary>True if the ping override is enabled.</summary>
        private bool _usePingOverride;

        /// <summary>The handle of the link being created by ConnectLink.</summary>
        private IntPtr _newLinkHandle;

        /// <summary>
        /// The client name
        /// </summary>
        private readonly string _name = string.Empty;

        /// <summary>
        /// Static, so the lock serialises link calls across every client instance in the process,
        /// not only within this one.
        /// </summary>
        private static readonly object _lockObj = new object();
        #endregion
        #region Constructor / Destructor
        /// <summary> Initializes a new instance of the <see cref="XnpClientHandlerBase"/> class.</summary>
        /// <param name="clientName">Client name sent to supervisor.</param>
        protected XnpClientHandlerBase(string clientName)
        {
            _name = clientName;
            _supervisorHandler = new SupervisorHandler(this);
            _eventCallback = HandleEvent;
            _connectCallback = HandleConnect;

            _xnpClientTraceHandler = new XnpClientTraceHandler(this);
        }
        #endregion Constructor / Destructor

        #pragma warning disable 1591
        /// <summary>
        /// Finalizes an instance of the <see cref="XnpClientHandlerBase"/> class.
        /// </summary>
        ~XnpClientHandlerBase()
        {
            Dispose(false);
        }
        #pragma warning restore 1591

        #region IXnpClientBase
        /// <summary>Gets the client name.</summary>
        /// <value>The client name.</value>
        public virtual string Name 
        { 
            get { return _name; } 
        }
        
        /// <summary>
        /// Gets the address of the local client.
        /// </summary>
        /// <value>
        /// The address that the client is using.
        /// </value>
        public virtual ushort Address
        {
            get { return _linkAddress; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is connected.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is connected; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsConnected 
        { 
            get { return _isConnected; } 
        }

        /// <summary>
        /// Gets the connection state.
        /// </summary>
        /// <value>
        /// The connection state.
        /// </value>
        public virtual XnpConnectionState ConnectionState
        {
            get { return _connectionState; }
            private set
            {
                // Subscribers are notified only on a real change, so repeated calls to
                // EstablishConnectionState stay silent.
                if (_connectionState != value)
                {
                    _connectionState = value;
                    OnConnectionStateChanged();
                }
            }
        }

        /// <summary>
        /// Gets the supervisor handler.
        /// </summary>
        /// <value>
        /// The supervisor handler.
        /// </value>
        public virtual IXnpSupervisorDeviceHandler SupervisorHandler
        {
            get { return _supervisorHandler; }
        }
        
        /// <summary>
        /// Gets or sets the timeout offset.
        /// </summary>
        /// <value>
        /// The timeout offset.
        /// </value>
        public virtual ushort TimeoutOffset
        {
            get { return _timeoutOffset; }
            private set { _timeoutOffset = value; }
        }

        /// <summary>
        /// Registers the client to supervisor.
        /// </summary>
        /// <returns>The request info for the request.</returns>
        public virtual IRequestInfo RegisterClientToSupervisor(out RegisterClientToSupervisor2_Response resRegister2)
        {
            return RegisterClientToSupervisor(0, out resRegister2);
        }
   
        /// <summary>
        /// It is a new and improved extension of the RegisterClientToSupervisor function that is still
        /// compatible with supervisor versions that doesn't support doesn't support it (older supervisors).
        /// </summary>        
        /// <param name="flags">
        /// Bits 7-0 - AccessLevel to unlock when unlocking is enabled in the calling client.
        /// Bit  8   - If set, tell instrument to use PinPuk method when unlocking
        /// Bits 31:9 reserved, must be zero.
        /// </param>
        /// <param name="resRegister2">
        /// Client may set responses of type >= RegisterClientToSupervisor2_ResponseWithLockStatus if 
        /// unlocking function is managed by Xnp wrapper.<p></p>
        /// Client may set <code>RegisterClientToSupervisor2_ResponseWithSupervisorSerial</code> response if supervisor unlocking function
        /// shall be used to unlock supervisor.<p></p>
        /// Client may set <code>RegisterClientToSupervisor2_Response</code> if a unlocking won't be necessary.
        /// </param>
        /// <returns>The request info for the request.</returns>
        public virtual IRequestInfo RegisterClientToSupervisor(uint flags, out RegisterClientToSupervisor2_Response resRegister2)
        {
            // Stays null unless the fallback register request is sent.
            RegisterClientToSupervisor_Response resRegister1 = null;
            var register2Req = new RegisterClientToSupervisor2_Request(flags, 0u, Name);
            resRegister2 = null;

            // The newer register request is tried first. If it fails, the older request is sent
            // instead, for supervisors that only understand that form.
            IRequestInfo requestInfo = SupervisorHandler.SendRequest(register2Req, out resRegister2);

            // The first request can block for its whole timeout, so cancellation is checked before
            // the fallback is sent.
            ThrowIfCanceled();

            if (!requestInfo.IsOk)
            {
                var register1 = new RegisterClientToSupervisor_Request(Name);
                requestInfo = SupervisorHandler.SendRequest(register1, out resRegister1);
            }

            if (requestInfo.IsOk)
            {
                // Only after this flag is set does SendRequest accept anything other than register
                // requests.
                _supervisorConnectionSetup = true;
                // Exactly one of the two responses is filled in: resRegister1 only when the
                // fallback ran, and resRegister2 otherwise. The serial number is taken from
                // whichever one exists.
                if (resRegister1 != null)
                {
                    _supervisorHandler.SetSerialNumber((uint)resRegister1.SupervisorSerial);
                }

                else if (resRegister2 != null)
                {
                    _supervisorHandler.SetSerialNumber((uint)resRegister2.SupervisorInstance.Serial);
                }
            }

            ThrowIfCanceled();

            return requestInfo;
        }

        /// <summary>
        /// Go to connection state Connected.
        /// OnConnectionStateChanged handler for the connection are notified to 
        /// be able to handle the instrument becoming active again.<p></p>
        /// 
        /// This function has the same function as calling Connect but in obsolete way. It will
        /// try to unlock the instrument with the given accessLevel and an automatically generated unlock call-back.
        /// </summary>
        /// <param name="accessLevel">The access level.</param>
        /// <returns>The request info for the request.</returns>
        public virtual IRequestInfo UnlockInstrument(InstrumentAccessLevel accessLevel)
        {
            // The default callback always returns 0 as the unlock code, whatever the lock code is.
            return UnlockInstrument(accessLevel, delegate { return 0; });
        }

        /// <summary>
        /// Go to connection state Connected.
        /// OnConnectionStateChanged handler for the connection are notified to 
        /// be able to handle the instrument becoming active again.<p></p>
        /// 
        /// This function has the same function as calling Connect but in an obsolete way.<p></p>
        /// </summary>
        /// <param name="accessLevel">The access level.</param>
        /// <param name="accessLevelCallback"> The callback to call on login.</param>
        /// <returns>The request info for the request.</returns>
        public virtual IRequestInfo UnlockInstrument(InstrumentAccessLevel accessLevel, AccessLevelCallback accessLevelCallback)
        {
            // The level is stored on the instance because later reconnects unlock to the same
            // level.
            AccessLevel = accessLevel;

            return UnlockInstrument(accessLevelCallback);
        }

        private IRequestInfo UnlockInstrument(AccessLevelCallback accessLevelCallback)
        {
            IRequestInfo rInfo;
            // The Locked level has no unlock code, so asking to unlock to it is an error and
            // nothing is sent.
            switch (AccessLevel)
            {
                case InstrumentAccessLevel.Locked:            //Nothing to do
                    rInfo = new RequestInfo(RequestStatus.Error, new GenericError(0, "Attempting to unlock instrument with access level = Locked."));
                    break;
                default:
                    IRequestInfo requestInfo = SupervisorHandler.GetUnlockAccessCode(AccessLevel, out uint lockCode);
                    uint unlockCode;
                    // If the lock code cannot be read, the unlock is still sent with code 0 and
                    // the supervisor's answer decides the outcome. In that case the callback is
                    // not called.
                    if (requestInfo.IsOk)
                    {
                        unlockCode = accessLevelCallback(AccessLevel, lockCode);
                    }
                    else
                    {
                        unlockCode = 0;
                    }

                    rInfo = SupervisorHandler.UnlockAccessLevel(AccessLevel, unlockCode);
                    break;
            }

            return rInfo;
        }

		/// <summary>
		/// Calculates an instrument unlock code from the instrument lock code using the Brimeto unlock protocol.
		/// </summary> 
		/// <param name="lockCode">the lock code</param>
		/// <returns> unlock code </returns>
		protected virtual uint LockCodeToUnlockCode(uint lockCode)
        {
            return 0;
        }

        private IRequestInfo OnSupervisorConnection(bool enableSupervisorSupport)
        {
            // Used on reconnect: the unlock code is always 0, and with pinPukCallback null, the
            // unlock relies on the supervisor already having the client unlocked.
            AccessLevelCallback accessCallback = (level, seed) => 0;

            return OnSupervisorConnection(enableSupervisorSupport, accessCallback, null);
        }

        private IRequestInfo OnSupervisorConnection(bool enableSupervisorSupport, AccessLevelCallback accessLevelCallback, PinPukCallback pinPukCallback)
        {
            RegisterClientToSupervisor2_Response register2Result;

            Brimeto.Core.Supervisor.ClientRegisterErrorFlags register2ResultFlags = Brimeto.Core.Supervisor.ClientRegisterErrorFlags.None;

            // Set port and establish the real connection from now on
            SetupXnpConnection(SupervisorHandler.Address);

            ThrowIfCanceled();

            IRequestInfo rInfo = RegisterClientToSupervisor(out register2Result);

            ThrowIfCanceled();

            // A reconnect counts as valid only when the supervisor reports AlreadyRegistered,
            // SameName and SameAddess all together. If any of them is missing, the instrument has
            // restarted or is configured differently. The older register request reports no flags.
            if (rInfo.IsOk && enableSupervisorSupport && register2Result != null)
            {
	            /*
	             * Checking whether the client is configured the same way as previously.
	             * This response flags are used to determine the instrument did not restart or differ configuration.
	             */
	            if (!(((register2Result.Result & Brimeto.Core.Supervisor.ClientRegisterErrorFlags.AlreadyRegistered) != 0) &&
	               ((register2Result.Result & Brimeto.Core.Supervisor.ClientRegisterErrorFlags.SameName) != 0) &&
	               ((register2Result.Result & Brimeto.Core.Supervisor.ClientRegisterErrorFlags.SameAddess) != 0)))
	            {
		            return new RequestInfo(RequestStatus.Error, new GenericError(0, "Attempting to reconnect, but instrument is restarted or different"));
	            }
            }

            // register2Result is null when the older register request was used. In that case there
            // is no Unlocked flag to check, so unlocking is always attempted.
            if (register2Result != null && rInfo.IsOk)
            {
                register2ResultFlags = register2Result.Result;
                // An access level that is already unlocked is not unlocked a second time.
                if ((register2Result.Result & Brimeto.Core.Supervisor.ClientRegisterErrorFlags.Unlocked) == 0)
                {
                    rInfo = UnlockInstrument(accessLevelCallback);
                }
            }
            else
            {
                if (rInfo.IsOk) 
                { 
                    rInfo = UnlockInstrument(accessLevelCallback); 
                }
            }

            ThrowIfCanceled();

			//Check if all is well and if the instruments pinpuk function shall be used
			if(register2Result != null && rInfo.IsOk && (register2ResultFlags & Brimeto.Core.Supervisor.ClientRegisterErrorFlags.PinPukEnabled) != 0)
			{
				rInfo = SupervisorHandler.UnlockPinPuk(pinPukCallback);
			}

			return rInfo;
        }
        
        /// <summary>Go to connection state Connected.</summary>
        /// <param name="linkInfo">Link XNP connection info.</param>
        [Obsolete("Method is deprecated, please use connect methods with PinPukCallback instead.")]
        public virtual IRequestInfo Connect(
            XnpLinkInfo linkInfo)
        {
            return Connect(linkInfo, null);
        }

        /// <summary>
        /// Go to connection state Connected.
        /// </summary>
        /// <param name="linkInfo">Link XNP connection info</param>
        /// <param name="pinPukCallback">
        /// Callback which will be executed if the device is using Pin/PUK and the connected access level is not unlocked.
        /// If not set it will be <value>null</value>
        /// </param>
        public virtual IRequestInfo Connect(XnpLinkInfo linkInfo, PinPukCallback pinPukCallback)
        {
            AccessLevelCallback accessLevelCallback = delegate { return 0; };

            return Connect(linkInfo, accessLevelCallback, pinPukCallback);
        }

        /// <summary>
        /// Go to connection state Connected.
        /// </summary>
        /// <param name="linkInfo">Link XNP connection info.</param>
        /// <param name="accessLevelCallback">
        /// Callback which will be executed if the device is not using Pin/PUK and the connected access level is not unlocked.
        /// If not set, it will be <value>null</value>
        /// </param>
        /// <param name="pinPukCallback">
        /// Callback which will be executed if the device is using Pin/PUK and the connected access level is not unlocked.
        /// If not set it will be <value>null</value>
        /// </param>        
        /// <remarks>
        /// pinPucCallback and/or accessLevelCallback shall be set if user don't want Connect process to unlock access level
        /// </remarks>
        public IRequestInfo Connect(XnpLinkInfo linkInfo, AccessLevelCallback accessLevelCallback, PinPukCallback pinPukCallback)
        {
            IRequestInfo reqInfo = new RequestInfo(RequestStatus.Ok);

            // Connect is single-shot until Disconnect clears _connectRequested; a second call is
            // rejected rather than reopening the link.
            if (_connectRequested)
            {
                return new RequestInfo(RequestStatus.Error, new GenericError(1, "Connect already called."));
            }

            _connectRequested = true;

            // The cancel flag is reset per Connect, so an earlier CancelConnect does not abort
            // this attempt.
            _connectCancelFlag = false;

            // While this flag is set, HandleConnect ignores link-up callbacks, and Disconnect
            // knows to cancel the running connect.
            _connectIsPending = true;

            try
            {
                // The same lock used by sends and by ReconnectHandling, so the whole link,
                // register and unlock sequence runs without interleaved traffic.
                lock (_lockObj)
                {
                    ConnectLink(linkInfo);
                    ThrowIfCanceled();

                    // Passing false skips the same-configuration check, because a first connect
                    // has no previous registration to compare against.
                    reqInfo = OnSupervisorConnection(false, accessLevelCallback, pinPukCallback);

                    if (reqInfo.IsOk)
                    {
                        reqInfo = OnConnect();
                    }
                }

                if (reqInfo.IsOk)
                {
                    _isConnected = true;
                }
            }

            catch (ConnectionCanceledException)
            {
                reqInfo = new RequestInfo(RequestStatus.Canceled);
            }

            catch (Exception ex)
            {
                reqInfo = new RequestInfo(RequestStatus.ProtocolError, new GenericError(1, ex.ToString()));
            }

            finally
            {
                _connectIsPending = false;
            }

            // Runs outside the lock, so ConnectionEvent subscribers are called without holding
            // _lockObj.
            if (reqInfo.IsOk)
            {
                EstablishConnectionState();
            }
            else
            {
                // Any failure, cancel included, runs the full Disconnect so the link and the
                // supervisor registration are released and the state becomes Disconnected.
                Disconnect();
            }

            return reqInfo;
        }
        
        /// <summary>
        /// Break off an ongoing connect method.(The Connect method will then return with status=Canceled)<p></p>
        /// </summary>
        /// <remarks>Does not wait or check that connect has returned.</remarks>
        /// <returns>Ok - flag is set and the connect function will cancel soon,
        /// Error - cancel has already been requested.</returns>
        public virtual IRequestInfo CancelConnect()
        {
            // CancelConnect only sets a flag; the running Connect notices it at its next
            // ThrowIfCanceled checkpoint. A second call while the flag is set returns Error.
            if (!_connectCancelFlag)
            { 
                _connectCancelFlag = true;
                return new RequestInfo(RequestStatus.Ok);
            }
            else
            {
                return new RequestInfo(RequestStatus.Error);
            }
        }

        /// <summary>
        /// Verifies that the connect command hasn't been canceled.
        /// </summary>
        protected void ThrowIfCanceled()
        {
            if (_connectCancelFlag)
            {
                throw new ConnectionCanceledException();
            }
        }

        /// <summary>
        /// Go to connection state Disconnected.<p></p>
        /// Client will also unregister from the supervisor if the link is up.
        /// </summary>
        /// <returns>The request info for the request.</returns>
        public virtual IRequestInfo Disconnect()
        {
            // Calling Disconnect without an earlier Connect is a no-op that returns Ok, so
            // repeated calls are harmless.
            if (!_connectRequested)
            {
                return new RequestInfo(RequestStatus.Ok);
            }

            // These flags are cleared first so that a link-down callback or a reconnect task
            // arriving during teardown finds nothing left to restore.
            _connectRequested = false;
            _isConnected = false;

            if (_connectIsPending)
            {
                CancelConnect();
            }

            // Unregistering needs a live link. When the link is already down, the supervisor entry
            // is simply forgotten locally.
            if (_linkCreated)
            {
                if (_supervisorConnectionSetup)
                {
                    var unregClientToServRequest = new UnregisterClientFromSupervisor_Request();
                    // The result of unregistering is ignored, so teardown continues even when the
                    // instrument does not answer.
                    SupervisorHandler.SendRequest(unregClientToServRequest, out UnregisterClientFromSupervisor_Response unregClientToServResponse);
                    _supervisorConnectionSetup = false;
                }
                RemoveXnpConnection(SupervisorHandler.Address);
            }

            // Cleared again here as well, because the branch above only clears it when the link is
            // still up.
            _supervisorConnectionSetup = false;

            DisconnectLink();

            // And finally set connection state
            EstablishConnectionState();

            return new RequestInfo(RequestStatus.Ok);
        }

        #region IXnpClientBase Events
        /// <summary>
        /// Event if primary connection state is changed
        /// </summary>
        public event XnpConnectionEventHandler ConnectionEvent
        {
            add
            {
                XnpConnectionEventHandler original;
                XnpConnectionEventHandler comparand;

                // Lock-free add: the new combined delegate is stored only if no other thread
                // changed the field in between. Otherwise the loop retries with the fresh value.
                do
                {
                    original = _connectionEvent;
                    comparand = original;
                    original = System.Threading.Interlocked.CompareExchange(ref _connectionEvent, original + value, comparand);
                }
                while (original != comparand);
            }

            remove
            {
                XnpConnectionEventHandler original;
                XnpConnectionEventHandler comparand;

                // Same lock-free retry as add. Removing a handler that was never added leaves the
                // list unchanged.
                do
                {
                    original = _connectionEvent;
                    comparand = original;
                    original = System.Threading.Interlocked.CompareExchange(ref _connectionEvent, original - value, comparand);
                }
                while (original != comparand);
            }
        }

        /// <summary>
        /// Event if DeviceEvent is received
        /// </summary>
        public event XnpDeviceEventHandler DeviceEvent
        {
            add
            {
                XnpDeviceEventHandler original;
                XnpDeviceEventHandler comparand;

                do
                {
                    original = _deviceEvent;
                    comparand = original;
                    original = System.Threading.Interlocked.CompareExchange(ref _deviceEvent, original + value, comparand);
                }
                while (original != comparand);
            }

            remove
            {
                XnpDeviceEventHandler original;
                XnpDeviceEventHandler comparand;

                do
                {
                    original = _deviceEvent;
                    comparand = original;
                    original = System.Threading.Interlocked.CompareExchange(ref _deviceEvent, original - value, comparand);
                }
                while (original != comparand);
            }
        }
        #endregion
        #endregion
        #region IXnpClientInternal
        /// <summary>
        /// Sends the request.
        /// </summary>
        /// <param name="requestData">The request data.</param>
        /// <param name="handle">The handle.</param>
        /// <param name="deviceAddress">The device address.</param>
        /// <param name="responseData">The response data.</param>
        /// <returns>The request info for the request.</returns>
        public virtual IRequestInfo SendRequest(IRequestData requestData, int handle, uint deviceAddress, out IResponseData responseData)
        {
            responseData = null;
            bool requiresRegistration = true;

            // Requests fail fast when no link exists; no native call is made in that case.
            if (!_linkCreated)
            {
                var errorInfo = $"Can not send {requestData}, link is not connected.";
                return new RequestInfo(RequestStatus.ProtocolError, new GenericError(1, errorInfo));
            }

            // Register requests are the only ones allowed before the client is registered, and
            // they are also sent with the registration requirement turned off in the native call.
            if (requestData is RegisterClientToSupervisor_Request ||
                requestData is RegisterClientToSupervisor2_Request)
            {
                requiresRegistration = false;
            }
            else if (!_supervisorConnectionSetup)
            {
                var errorInfo =
                    $"Can not send {requestData}, client is not registered to the supervisor!";
                return new RequestInfo(RequestStatus.ProtocolError, new GenericError(1, errorInfo));
            }

            // Verify input
            var cmdData = requestData as DeviceFuncBase;
            if (cmdData == null)
            {
                throw new Exception("SendRequest: Invalid request object.");
            }
        
            // Timeout priority: infinite wins, then a nonzero DefaultTimeOut on the method, then
            // the default of 2. After that TimeoutOffset is added.
            ushort timeout = DefaultRequestTimeout;

            if (_useInfiniteTimeoutOnRequest)
            {
                timeout = ushort.MaxValue;
            }
            else if (requestData is DeviceMethodBase && (ushort)((DeviceMethodBase)requestData).DefaultTimeOut != 0)
            {
                timeout = (ushort)((DeviceMethodBase)requestData).DefaultTimeOut;
            }

            // The addition saturates at ushort.MaxValue instead of wrapping. For example, 65530
            // plus an offset of 10 gives 65535, not 4.
            if (timeout > ushort.MaxValue - TimeoutOffset)
            {
                timeout = ushort.MaxValue;
            }
            else
            {
                timeout = (ushort)(timeout + TimeoutOffset);
            }

            // Create header
            var header = CreateXnpHeader(cmdData.Func_InterfaceId, cmdData.Func_Id, (TU16)timeout, handle);
            var responseHeader = new FiHeader();

            // Concat params
            var dataItems = new ITrblTypeSerialize[] { header, cmdData };

            using (var outStream = new MemoryStream())
            using (var binWriter = new BinaryWriter(outStream))
            {
                foreach (var dataItem in dataItems)
                {
                    if (dataItem != null)
                    {
                        dataItem.ToBinaryStream(binWriter);
                    }
                }

                // Setup outbuffer for the max possible message size
                byte[] outData = outStream.ToArray();
                // The receive buffer is 65535 bytes, the largest size this code allows for a
                // message.
                var inData = new byte[ushort.MaxValue];

                XnpClientResult result;
                int inDataLen;

                bool lockTaken = false;
                try
                {
                    // The send and the trace calls for it run under the static lock, so request
                    // and response pairs from different threads never interleave on the link.
                    System.Threading.Monitor.Enter(_lockObj, ref lockTaken);
                    _xnpClientTraceHandler.LogRequestSend(deviceAddress, header, cmdData);
                    result = (XnpClientResult)XnpClientApi.CallXnpSendRequest(LinkHandle, deviceAddress, outData.Length, outData, out inDataLen, inData, requiresRegistration ? 1 : 0);
                    _xnpClientTraceHandler.LogResponseReceived(deviceAddress, inDataLen, inData);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(_lockObj);
                    }
                }

                // With no response bytes, the native result code alone is reported as a send
                // error. The response header is then still default, so its CommandHandle is the
                // default too.
                if (inDataLen > 0)
                {
                    using (var memoryStream = new MemoryStream(inData))
                    using (var binaryReader = new BinaryReader(memoryStream))
                    {
                        responseHeader.ParseBinaryStream(binaryReader);

                        // A data response is parsed only when both the header status and the
                        // native result are Ok. Anything else is treated as an error response.
                        if (responseHeader.RequestStatus == RequestStatus.Ok && result == XnpClientResult.Ok)
                        {
                            // Parse responsedata
                            var responseData1 = GetResponseData(responseHeader, binaryReader);
                            // A null result means no loaded protocol assembly knows this interface
                            // and message pair. The error message lists the loaded assemblies to
                            // help diagnose it.
                            if (responseData1 == null)
                            {
                                string loadedAssemblyNames = string.Empty;
                                foreach (var loadedAssembly in LoadedAssemblies)
                                {
                                    if (loadedAssemblyNames.Length > 0)
                                    {
                                        loadedAssemblyNames += ", ";
                                    }
                                    loadedAssemblyNames += loadedAssembly.GetName().Name;
                                }
                                var errorMessage = $"Parse error while parsing response, could not find message [{responseHeader.InterfaceId}:{responseHeader.MessageId}] in the loaded protocol assemblies <{loadedAssemblyNames}>";
                                return new RequestInfo(RequestStatus.ProtocolError, new GenericError(1, errorMessage));
                            }

                            // The parse must consume exactly inDataLen bytes. Reading short or
                            // reading long is reported as a protocol error, not as partial data.
                            if (binaryReader.BaseStream.Position == inDataLen)
                            {
                                if (responseData1 is IResponseData)
                                {
                                    responseData = responseData1 as IResponseData;
                                    return new RequestInfo(responseHeader);
                                }
                                var errorMessage = string.Format("Parse error while parsing response, funcData is not a IResponseData, func data is a {0}, header is {1}", responseData1.Func_Name, responseHeader.Dump());
                                return new RequestInfo(RequestStatus.ProtocolError, new GenericError(1, errorMessage));
                            }

                            var errMsg = $"Parse error while parsing response, stream position ({binaryReader.BaseStream.Position}) differs from response length ({inDataLen}) after parse.";
                            return new RequestInfo(RequestStatus.ProtocolError, new GenericError(1, errMsg));
                        }

                        //Error message
                        var genericError = new GenericError();

                        // The data offset is skipped before the error body is read. It is used as
                        // a byte, so the offset is 0 to 255.
                        if ((byte)responseHeader.DataOffset > 0)
                        {
                            binaryReader.BaseStream.Position += (byte)responseHeader.DataOffset;
                        }

                        if (inDataLen > binaryReader.BaseStream.Position)
                        {
                            genericError.ParseBinaryStream(binaryReader);
                            if (binaryReader.BaseStream.Position == inDataLen)
                            {
                                return new RequestInfo(responseHeader.RequestStatus, genericError, (byte)responseHeader.CommandHandle);
                            }

                            var errMsg = string.Format("Parse error while parsing error response, stream position ({0}) differs from response length ({1}) after parse.", binaryReader.BaseStream.Position, inDataLen);
                            return new RequestInfo(responseHeader.RequestStatus, new GenericError(0, errMsg), (byte)responseHeader.CommandHandle);
                        }

                        // When the header says error but no error body follows, the result is
                        // Error if the native call succeeded, and RequestSentError with the native
                        // code if it did not.
                        if (result == XnpClientResult.Ok)
                        {
                            var errMsg = $"Parse failed, error response is missing.";
                            return new RequestInfo(RequestStatus.Error, new GenericError(0, errMsg), (byte)responseHeader.CommandHandle);
                        }

                        var lastErrorMessage = $"Parse of response failed, error response is missing. Return code: {result} {XnpClientApi.ParseXnpClientResult(result)}";
                        return new RequestInfo(RequestStatus.RequestSentError, new GenericError((byte)result, lastErrorMessage), (byte)responseHeader.CommandHandle);
                    }
                }

                var sendErrorInfo = $"XnpClientApi.XnpSendRequest call failed. Code: {result} {XnpClientApi.ParseXnpClientResult(result)}";
                return new RequestInfo(RequestStatus.RequestSentError, new GenericError((byte)result, sendErrorInfo), (byte)responseHeader.CommandHandle);
            }
        }

        /// <summary>
        /// Sends the event.
        /// </summary>
        /// <param name="eventData">The event data.</param>
        /// <param name="handle">The handle.</param>
        /// <param name="deviceAddress">The device address.</param>
        /// <returns>The request info for the request.</returns>
        public virtual IRequestInfo SendEvent(IEventData eventData, int handle, uint deviceAddress)
        {
            return this.SendEvent(eventData, handle, deviceAddress, FiMessageType.ClientEvent);
        }

        /// <summary>
        /// Sends the event.
        /// </summary>
        /// <param name="eventData">The event data.</param>
        /// <param name="handle">The handle.</param>
        /// <param name="deviceAddress">The device address.</param>
        /// <param name="messageType">Type of the message.</param>
        /// <returns>The request info for the request.</returns>
        private IRequestInfo SendEvent(IEventData eventData, int handle, uint deviceAddress, FiMessageType messageType)
        {
            if (!_linkCreated)
            {
                var errorInfo = $"Can not send {eventData}, link is not connected.";
                return new RequestInfo(RequestStatus.ProtocolError, new GenericError(1, errorInfo));
            }

            // Unlike SendRequest, this has no registration check, and the native call always
            // passes 1 for the registration flag.
            var cmdData = eventData as DeviceFuncBase;

            // Events use a default of 5 instead of 2, with the same override order and the same
            // saturating addition of the offset as requests.
            ushort timeout = DefaultEventTimeout;

            if (_useInfiniteTimeoutOnRequest)
            {
                timeout = ushort.MaxValue;
            }
            else if (eventData is DeviceMethodBase && (ushort)((DeviceMethodBase)eventData).DefaultTimeOut != 0)
            {
                timeout = (ushort)((DeviceMethodBase)eventData).DefaultTimeOut;
            }

            if (timeout > ushort.MaxValue - TimeoutOffset)
            {
                timeout = ushort.MaxValue;
            }
            else
            {
                timeout = (ushort)(timeout + TimeoutOffset);
            }

            // Verify input
            if (cmdData == null)
            {
                throw new Exception("XnpSendEvent: Invalid client event object.");
            }

            FiHeader fiHeader;
            switch (messageType)
            {
                case FiMessageType.DeviceEvent:
                    // Create header
                    fiHeader = CreateDeviceEventHeader(cmdData.Func_InterfaceId, cmdData.Func_Id, handle, timeout);
                    break;

                case FiMessageType.ClientEvent:
                    // Create header
                    fiHeader = CreateClientEventHeader(cmdData.Func_InterfaceId, cmdData.Func_Id, handle, timeout);
                    break;

                default:
                    throw new Exception("XnpSendEvent: Unsupported message type.");
            }

            // Give user a RequestInfo
            IRequestInfo ri = new RequestInfo(fiHeader);

            // Concat params
            var dataItems = new ITrblTypeSerialize[] { fiHeader, cmdData };

            using (var memoryStream = new MemoryStream())
            using (var binWriter = new BinaryWriter(memoryStream))
            {
                foreach (var dataItem in dataItems)
                {
                    if (dataItem != null)
                    {
                        dataItem.ToBinaryStream(binWriter);
                    }
                }

                byte[] data = memoryStream.ToArray();

                XnpClientResult result;

                lock (_lockObj)
                {
                    _xnpClientTraceHandler.LogEventSend(deviceAddress, fiHeader, cmdData);
                    result = (XnpClientResult)XnpClientApi.CallXnpSendEvent(LinkHandle, deviceAddress, data.Length, data, 1);
                }

                // Only a failure of the native send is reported. No response is read for events.
                if (result != 0)
                {
                    var errorInfo = $"XnpClientApi.XnpSendEvent call failed: {result} {XnpClientApi.ParseXnpClientResult(result)}";
                    ri = new RequestInfo(RequestStatus.RequestSentError, new GenericError((byte)result, errorInfo));
                }
            }

            return ri;
        }
        #endregion
        #region IXnpClientTest
        /// <summary>
        /// Adds an item to table that describes which model instrument the Xnp should communicate with.
        /// </summary>
        /// <param name="deviceAddress">Address of instrument</param>
        /// <returns>The request info for the request.</returns>
        public virtual IRequestInfo SetupConnectionToDevice(uint deviceAddress)
        {
            try
            {
                SetupXnpConnection(deviceAddress);
            }
            catch (Exception ex)
            {
                return new RequestInfo(RequestStatus.ProtocolError, new GenericError(1, ex.Message));
            }
            
            return new RequestInfo();
        }
        
        /// <summary>
        /// Deletes an item from the table that describes which model instrument the Xnp should communicate with.
        /// </summary>
        /// <param name="deviceAddress">Address of instrument</param>
        /// <returns>The request info for the request.</returns>
        public virtual IRequestInfo RemoveConnectionToDevice(uint deviceAddress)
        {
            try
            {
                this.RemoveXnpConnection(deviceAddress);
            }
            catch (Exception lastEx)
            {
                return new RequestInfo(RequestStatus.ProtocolError, new GenericError(1, lastEx.Message));
            }

            return new RequestInfo();
        }
        #endregion
        #region Properties
        /// <summary>Handle for link to use for associated link.</summary>
        /// <value>IntPtr.Zero if no link.</value>
        public virtual IntPtr LinkHandle
        {
            get { return _linkHandle; }
            private set { _linkHandle = value; }
        }

        /// <summary>Gets or sets a value indicating whether use infinite timeout when sending commands.</summary>
        /// <value><c>true</c> if to use infinite timeout when sending commands; otherwise, <c>false</c>.</value>
        public virtual bool UseInfiniteTimeoutOnRequest
        {
            get { return _useInfiniteTimeoutOnRequest; }
            set { _useInfiniteTimeoutOnRequest = value; }
        }

        /// <summary>Sets callback functions for raw data over link. Set callbacks before connect.</summary>
        /// <param name="rawReceiveCallback">Pointer to function receiving all data received on the link before Xnp processing. Null if not interested.</param>
        /// <param name="rawSendCallback">Pointer to function receiving all data sent on the link after Xnp processing. Null if not interested.</param>
        public virtual void SetRawCallbacks(XnpClientApi.XnpRawReceiveCallback rawReceiveCallback, XnpClientApi.XnpRawSendCallback rawSendCallback)
        {
            _rawReceiveCallback = rawReceiveCallback;
            _rawSendCallback = rawSendCallback;

            // Applied to the current handle. Before any link exists this passes IntPtr.Zero.
            XnpClientApi.CallSetRawCallbacks(LinkHandle, _rawReceiveCallback, _rawSendCallback);
        }

        /// <summary>
        /// Gets or sets a value indicating whether event and response are appended to the client traffic trace file
        /// as opposed to an overwritting the file.
        /// </summary>
        /// <value>
        ///   <c>true</c> if to use append mode when setting client traffic trace; otherwise, <c>false</c>.
        /// </value>
        public bool AppendClientTrafficTrace
        {
            get { return _xnpClientTraceHandler.AppendClientTrafficTrace; }
            set { _xnpClientTraceHandler.AppendClientTrafficTrace = value; }
        }

        /// <summary>
        /// Gets or sets the client traffic trace file. Start/stop tracing on the actual client link.
        /// </summary>
        /// <value>
        /// The client traffic trace file. When set to empty or <c>null</c> tracing on the link is disabled.
        /// </value>
        public virtual string ClientTrafficTraceFile
        {
            get { return _xnpClientTraceHandler.ClientTrafficTraceFile; }
            set { _xnpClientTraceHandler.ClientTrafficTraceFile = value; }
        }
    
        /// <summary>
        /// Gets or sets a value indicating whether event and response are appended to the client trace file as opposed to
        /// an overwritting the file.
        /// </summary>
        /// <value>
        ///   <c>true</c> if to use append mode when setting client trace; otherwise, <c>false</c>.
        /// </value>
        public bool AppendClientTrace
        {
            get { return _xnpClientTraceHandler.AppendClientTrace; }
            set { _xnpClientTraceHandler.AppendClientTrace = value; }
        }

        /// <summary>
        /// Gets or sets the client trace file. Information related to client like deviceEvent, request and its results and other information will be logged to file.
        /// </summary>
        /// <value>
        /// The client trace file. When set to empty or <c>null</c> tracing on the link is disabled.
        /// </value>
        public string ClientTraceFile
        {
            get { return _xnpClientTraceHandler.ClientTraceFile; }
            set { _xnpClientTraceHandler.ClientTraceFile = value; }
        }
        #endregion
        #region Device events
        /// <summary>
        /// Sends a request to the server to start sending a Device Event (or stop if already started).
        /// </summary>
        /// <param name="eventData">The event data.</param>
        /// <param name="handle">The handle.</param>
        /// <param name="toAddress">To address.</param>
        /// <returns>The request info for the request.</returns>
        public virtual IRequestInfo SendDeviceEvent(IEventData eventData, int handle, uint toAddress)
        {
            return this.SendEvent(eventData, handle, toAddress, FiMessageType.DeviceEvent);
        }
        #endregion
        #region Ping
        /// <summary>
        /// Gets the ping time used it <see cref="UsePingOverride"/> is enabled.
        /// </summary>
        /// <returns>The time.</returns>
        public virtual uint PingTime
        {
            get { return _lastPingTimeMs; }
            set { _lastPingTimeMs = value; }
        }

        /// <summary>
        /// Gets a value indicating whether to use the ping override.
        /// </summary>
        /// <returns>The logical state of the flag.</returns>
        public virtual bool UsePingOverride
        {
            get { return _usePingOverride; }
            set { _usePingOverride = value; }
        }
        #endregion
        #region IDisposable
        /// <summary>Disposes of this instance.</summary>
        public virtual void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>Releases the unmanaged resources.</summary>
        /// <param name="disposing">If set to <c>true</c> disposing.</param>
        protected virtual void Dispose(bool disposing)
        {
            // The finaliser also closes the native link, through Dispose(false). It does not
            // unregister from the supervisor.
            if (!_disposed)
            {
                DisconnectLink();
            }

            // Mark the instance as disposed
            _disposed = true;
        }
        #endregion
        #region Overriden by derived classes
        /// <summary>
        /// Called when the connection to the instrument has been set up.
        /// </summary>
        /// <returns>
        /// The request info.
        /// </returns>
        protected abstract IRequestInfo OnConnect();

        /// <summary>
        /// Called when the link to the instrument has been re-established.
        /// </summary>
        /// <returns>
        /// The request info.
        /// </returns>
        protected abstract IRequestInfo OnReconnect();
        #endregion
        #region Private methods
        #region Common
        /// <summary>Set the connection state to correct value.</summary>
        private void EstablishConnectionState()
        {
            // Order matters: Connected wins, then LinkDown while a connection is still wanted,
            // otherwise Disconnected.
            if (IsConnected)
            {
                ConnectionState = XnpConnectionState.Connected;
            }
            else if (_connectRequested)
            {
                ConnectionState = XnpConnectionState.LinkDown;
            }
            else
            {
                ConnectionState = XnpConnectionState.Disconnected;
            }
        }

        /// <summary>
        /// Xnps the receive device event.
        /// </summary>
        /// <param name="clientAddress">The client address.</param>
        /// <param name="length">The length.</param>
        /// <param name="buffer">The buffer.</param>
        private void HandleEvent(uint clientAddress, int length, byte[] buffer)
        {
            // The buffer is parsed from offset 0. Header fields and length are trusted as given,
            // and each parse failure becomes an ErrorEvent instead of an exception on the link
            // callback thread.
            var stream = new MemoryStream(buffer);
            var binaryReader = new BinaryReader(stream);
            var header = new FiHeader();

            try
            {
                header.ParseBinaryStream(binaryReader);
            }
            catch (Exception lastEx)
            {
                header.RequestStatus = RequestStatus.ProtocolError;
                HandleEvent(clientAddress, header, new ErrorEvent(header, new GenericError(0, lastEx.Message)));
                return;
            }

            // An Ok header carries event data, which is parsed with the loaded protocol
            // assemblies. Any other status carries a GenericError body.
            if (header.RequestStatus == RequestStatus.Ok)
            {
                try
                {
                    // Get data from event and add it too event
                    HandleEvent(clientAddress, header, GetResponseData(header, binaryReader) ?? throw new InvalidDataException($"Could not find message [{header.InterfaceId}:{header.MessageId}] in the loaded protocol assemblies"));
                }
                catch (Exception lastEx)
                {
                    header.RequestStatus = RequestStatus.ProtocolError;
                    HandleEvent(clientAddress, header, new ErrorEvent(header, new GenericError(0, lastEx.Message)));
                }
            }
            else
            {
                var genericError = new GenericError();

                if ((byte)header.DataOffset > 0)
                {
                    binaryReader.BaseStream.Position += (byte)header.DataOffset;
                }

                ErrorEvent errorEvent;
                if (length > binaryReader.BaseStream.Position)
                {
                    try
                    {
                        // If parsing the error body throws, an ErrorEvent for that is sent right
                        // away. The position check below then also runs, so subscribers can
                        // receive two events for one message.
                        try
                        {
                            genericError.ParseBinaryStream(binaryReader);
                        }
                        catch (Exception lastEx)
                        {
                            header.RequestStatus = RequestStatus.ProtocolError;
                            HandleEvent(clientAddress, header, new ErrorEvent(header, new GenericError(0, lastEx.Message)));
                        }
                        errorEvent = binaryReader.BaseStream.Position == length ? new ErrorEvent(header, genericError) : new ErrorEvent(header, new GenericError(0, string.Format("Parse error while parsing error event, stream position ({0}) differs from event length ({1}) after parse.", binaryReader.BaseStream.Position, length)));
                    }
                    catch (Exception lastEx)
                    {
                        errorEvent = new ErrorEvent(header, new GenericError(0, lastEx.Message));
                    }
                }
                else
                {
                    errorEvent = new ErrorEvent(header, new GenericError(0, string.Format("Parse failed, error response is missing.")));
                }

                // Handle err result
                HandleEvent(clientAddress, header, errorEvent);
            }
        }

        /// <summary>
        /// Dispatch the event to all DeviceEvent subscribers.
        /// </summary>
        /// <param name="clientAddress">The client address.</param>
        /// <param name="header">The header.</param>
        /// <param name="data">Data to be dispatched.</param>
        private void HandleEvent(uint clientAddress, FiHeader header, DeviceFuncBase data)
        {
            // With no DeviceEvent subscribers, the event is neither traced nor delivered.
            if (_deviceEvent != null)
            {
                _xnpClientTraceHandler.LogEventReceived(clientAddress, header, data);
                _deviceEvent(clientAddress, header, data);
            }
        }
        #endregion
        #region Connection
        /// <summary>Handles the connect.</summary>
        /// <param name="clientAddress">The client address, 0 if the link went down.</param>
        private void HandleConnect(uint clientAddress)
        {
            // A client address of zero signals that the link went down; any nonzero address
            // signals that the link is up again.
            if (clientAddress == 0)
            {
                // All three flags are cleared so SendRequest refuses traffic until
                // re-registration, and EstablishConnectionState reports LinkDown rather than
                // Connected.
                _linkCreated = false;
                _supervisorConnectionSetup = false;
                _isConnected = false;

                if (_connectRequested)
                {
                    EstablishConnectionState();
                }
            }
            else if (!_connectIsPending)
            {
                _linkCreated = true;
                // The link came back while no Connect was running, so re-registration and unlock
                // run on a pool thread; doing it inline would send requests from inside the link's
                // own connect callback.
                Task.Run(() => ReconnectHandling());
            }
        }

        private void ReconnectHandling()
        {
            IRequestInfo rInfo;
            try
            {
                // Run all unlocked client instance secured requests within a lock
                lock (_lockObj)
                {
                    // A reconnect that arrives after Connect already succeeded, or after
                    // Disconnect, has nothing to restore.
                    if (_isConnected || !_connectRequested)
                    {
                        return;
                    }

                    // Runs under _lockObj, the same static lock used by Connect and by every send,
                    // so reconnect traffic cannot interleave with other requests.
                    do
                    {
                        // Passing true makes registration fail unless the supervisor reports the
                        // same client already registered with the same name and address, so a
                        // restarted or different instrument ends in Disconnect instead of silently
                        // continuing.
                        rInfo = OnSupervisorConnection(true);

                        ThrowIfCanceled();

                        if (rInfo.IsOk)
                        {
                            rInfo = OnReconnect();
                        }

                        ThrowIfCanceled();
                    }
                    while (rInfo.Status == RequestStatus.Timeout && _linkCreated && _connectRequested);
                }
            }

            catch (ConnectionCanceledException)
            {
                rInfo = new RequestInfo(RequestStatus.Canceled);
            }

            catch (Exception ex)
            {
                rInfo = new RequestInfo(RequestStatus.ProtocolError, new GenericError(1, ex.Message));
            }

            if (_connectRequested)
            {
                // If the link dropped again during the attempt, the state falls back to LinkDown
                // and a later link-up callback retries; only a failure on a live link tears the
                // connection down.
                if (rInfo.IsOk || !_linkCreated)
                {
                    if (rInfo.IsOk)
                    {
                        _isConnected = true;
                    }
                    EstablishConnectionState();
                }
                else
                {
                    // Disconnect clears _connectRequested, so no further automatic reconnect
                    // happens after this.
                    Disconnect();
                }
            }
        }

        /// <summary>
        /// Notify subscriber about the changed connection state.
        /// </summary>
        protected virtual void OnConnectionStateChanged()
        {
            // This runs on whatever thread changed the state: the caller of Connect or Disconnect,
            // the link callback, or the reconnect task.
            if (_connectionEvent != null)
            {
                _connectionEvent(this, new XnpConnectionInfo(_connectionState));
            }
        }
        #endregion
        #region Private helper functions
        /// <summary>Gets the response data.</summary>
        /// <param name="header">The header.</param>
        /// <param name="binaryReader">The binary reader.</param>
        /// <returns>The parsed function data.</returns>
        private static DeviceFuncBase GetResponseData(FiHeader header, BinaryReader binaryReader)
        {
            DeviceFuncBase brimetoTypeSerialize;

            // Locks on the reader itself. This only serialises parses that share one reader.
            lock (binaryReader)
            {
                // Picks the concrete message type from the interface and message ids in the
                // header. Null means no loaded assembly defines it.
                brimetoTypeSerialize = header.GetDeviceFuncBase();

                if ((byte)header.DataOffset > 0)
                {
                    var num = binaryReader.BaseStream.Position + (byte)header.DataOffset;

                    // An offset that would move to the end of the stream or past it is ignored,
                    // and the position stays where it was.
                    if (num < binaryReader.BaseStream.Length)
                    {
                        binaryReader.BaseStream.Position = num;
                    }
                }

                // A body is parsed only when bytes remain, so a message without payload returns
                // the empty function object.
                if (brimetoTypeSerialize != null && binaryReader.BaseStream.Position != binaryReader.BaseStream.Length)
                {
                    brimetoTypeSerialize.ParseBinaryStream(binaryReader);
                }
            }

            return brimetoTypeSerialize;
        }

        /// <summary>Create a XnpHeader.</summary>
        /// <param name="interfaceId">Interface Id.</param>
        /// <param name="methodId">Method Id (Function Id).</param>
        /// <param name="timeout">The query timeout (given in milliseconds).</param>
        /// <param name="handle">The handle.</param>
        /// <returns>The request header.</returns>
        private static FiHeader CreateXnpHeader(byte interfaceId, byte methodId, TU16 timeout, int handle)
        {
            return new FiHeader((TU8)interfaceId, FiMessageType.Request, (TU8)methodId, timeout, (TU8)handle, RequestStatus.Ok, (TU8)0);
        }

        /// <summary>Create a device event header.</summary>
        /// <param name="interfaceId">Interface Id.</param>
        /// <param name="methodId">Method Id (Function Id).</param>
        /// <param name="handle">The handle.</param>
        /// <param name="timeout">The query timeout (given in milliseconds).</param>
        /// <returns>The Device Event Header.</returns>
        private static FiHeader CreateDeviceEventHeader(byte interfaceId, byte methodId, int handle, ushort timeout)
        {
            return new FiHeader((TU8)interfaceId, FiMessageType.DeviceEvent, (TU8)methodId, (TU16)timeout, (TU8)handle, RequestStatus.Ok, (TU8)0);
        }

        /// <summary>Create a client event header.</summary>
        /// <param name="interfaceId">Interface Id.</param>
        /// <param name="methodId">Method Id (Function Id).</param>
        /// <param name="handle">The handle.</param>
        /// <param name="timeout">The query timeout (given in milliseconds).</param>
        /// <returns>The Client Event Header.</returns>
        private static FiHeader CreateClientEventHeader(byte interfaceId, byte methodId, int handle, ushort timeout)
        {
            return new FiHeader((TU8)interfaceId, FiMessageType.ClientEvent, (TU8)methodId, (TU16)timeout, (TU8)handle, RequestStatus.Ok, (TU8)0);
        }
        #endregion
        #region Link
        /// <summary>
        /// This function will try to create and connect a link to the instrument using the provided
        /// parameters. The link will call the preset callbacks upon opening or closing.
        /// </summary>
        /// <param name="connectionInfo">Connection information for link</param>
        public virtual void ConnectLink(XnpLinkInfo connectionInfo)
        {
            // Creation writes the handle through _newLinkHandle by ref. LinkHandle is only set
            // once creation reports Ok.
            _newLinkHandle = LinkHandle;
            uint clientAddress = _linkAddress;

            // Disconnect an existing link before creating a new one.
            if (_linkCreated)
            {
                DisconnectLink();
            }

            // 9000 is the ping time used unless the override is enabled. SwitchLinkTo uses the
            // same rule.
            uint pingTime = UsePingOverride ? PingTime : 9000;

            var linkResult = connectionInfo.CreateLink(_eventCallback, _connectCallback, ref _newLinkHandle, pingTime);
            if (linkResult != (int)XnpClientResult.Ok)
            {
                throw new Exception(string.Format("XnpClientApi.XnpCreateLink call failed: {0}", XnpClientApi.ParseXnpClientResult((XnpClientResult)linkResult)));
            }

            // The handle is published before activation, because both trace initialisers and the
            // activate call need it.
            LinkHandle = _newLinkHandle;

            _xnpClientTraceHandler.InitClientTrafficTrace();
            _xnpClientTraceHandler.InitClientTrace(LinkHandle);

            // Activation fills clientAddress. A result of Ok with address 0 is still treated as
            // failure.
            linkResult = XnpClientApi.CallXnpActivateLink(_newLinkHandle, connectionInfo.ConnectionTimeoutMs, ref clientAddress);
            if (linkResult != (int)XnpClientResult.Ok)
            {
                throw new Exception(string.Format("XnpClientApi.XnpActivateLink call failed: {0}", XnpClientApi.ParseXnpClientResult((XnpClientResult)linkResult)));
            }

            if (clientAddress == 0)
            {
                // Only LinkHandle is cleared on this path; _newLinkHandle keeps the handle.
                LinkHandle = IntPtr.Zero;
                throw new Exception(string.Format("XnpClientApi.XnpActivateLink call returned client address: {0}", clientAddress));
            }

            // Consider this connect successful
            LinkHandle = _newLinkHandle;
            _newLinkHandle = IntPtr.Zero;
            // The address is truncated to 16 bits to fit Address.
            _linkAddress = (ushort)clientAddress;

            TimeoutOffset = connectionInfo.TimeoutOffset;
            // Set last. SendRequest refuses traffic until every step above has succeeded.
            _linkCreated = true;
        }

        /// <summary>
        /// <para>This function will switch a connected link to another type og connection without the need for deleting it.
        /// All supervisor server and control Connections will be retained. Should    
        /// connection fail, another call to this function must be done to reinstate the link.</para>
        /// </summary>
        /// <param name="newConnectionInfo">Information about the new link.</param>
        /// <returns>Result of function</returns>
        public virtual XnpClientResult SwitchLinkTo(XnpLinkInfo newConnectionInfo)
        {
            uint pingTime = UsePingOverride ? PingTime : 9000;

            var result = (XnpClientResult)newConnectionInfo.SwitchTo(LinkHandle, newConnectionInfo.ConnectionTimeoutMs, pingTime);
            if (result != XnpClientResult.Ok)
            {
                // Switching link failed.
                return result;
            }

            var pingTimer = new Stopwatch();

            // Restart watch dog timer
            pingTimer.Reset();
            pingTimer.Start();

            var waitHandle = new ManualResetEvent(false);

            // The switch is confirmed only by ConnectionState reaching Connected, checked every
            // 200 ms until ConnectionTimeoutMs has passed.
            while (ConnectionState != XnpConnectionState.Connected)
            {
                if (pingTimer.ElapsedMilliseconds >= newConnectionInfo.ConnectionTimeoutMs)
                {
                    break;
                }

                waitHandle.WaitOne(200);
            }

            // A timeout returns NotConnected but leaves the switched link in place. The caller
            // must call this method again to reinstate the link.
            if (ConnectionState != XnpConnectionState.Connected)
            {
                return XnpClientResult.NotConnected;
            }

            return XnpClientResult.Ok;
        }

        /// <summary>
        /// Shut down the current link (function can be called repeatedly).
        /// </summary>
        public virtual void DisconnectLink()
        {
            int returnValue;

            // Safe to call repeatedly: with no handle, only _linkCreated is cleared.
            if (LinkHandle != IntPtr.Zero)
            {
                _xnpClientTraceHandler.DisableClientTrace();
                _xnpClientTraceHandler.DisableClientTrafficTrace();

                returnValue = XnpClientApi.CallXnpDisconnectLink(LinkHandle);
                if (returnValue != (int)XnpClientResult.Ok)
                {
                    // A failed native disconnect is only written to the console. The handle is
                    // cleared anyway, so it is not retried.
                    System.Console.WriteLine("XnpClientApi.XnpDisconnectLink failed! res = " + returnValue.ToString(CultureInfo.InvariantCulture));
                }
                LinkHandle = IntPtr.Zero;

                _linkAddress = 0;
            }

            _linkCreated = false;
        }

        /// <summary>
        /// Add an item to table that describes which model instrument the Xnp should expect to communicate with.
        /// </summary>
        /// <param name="deviceAddress">The address.</param>
        public virtual void SetupXnpConnection(uint deviceAddress)
        {
            int returnValue;

            returnValue = XnpClientApi.CallXnpSetupConnection(LinkHandle, deviceAddress, null);
            if (returnValue != (int)XnpClientResult.Ok)
            {
                throw new Exception(string.Format("XnpClientApi.CallXnpSetupConnection call failed: {0}", XnpClientApi.ParseXnpClientResult((XnpClientResult)returnValue)));
            }
        }

        /// <summary>
        /// Instrument test connection.
        /// </summary>
        /// <param name="linkInfo">The link information.</param>
        /// <param name="accessLevel">The access level.</param>
        /// <param name="accessLevelCallback"> The callback to call on login.</param>
        /// <param name="pinPukCallback">
        /// Callback which will be executed if the device is using Pin/PUK and the connected access level is not unlocked.
        /// If not set it will be <value>null</value>
        /// </param>    
        /// <returns>The request info for the request.</returns>
        public virtual IRequestInfo ConnectTestConnection(XnpLinkInfo linkInfo, InstrumentAccessLevel accessLevel, AccessLevelCallback accessLevelCallback, PinPukCallback pinPukCallback)
        {
            // The stored level is what Connect unlocks to, since Connect itself takes no access
            // level.
            AccessLevel = accessLevel;
            // Use best effort to connect
            var rc = Connect(linkInfo, accessLevelCallback, pinPukCallback);

            return rc;
        }

        /// <summary>
        /// Delete an item to the table that describes which model instrument the Xnp should communicate with.
        /// </summary>
        /// <param name="address">The delete.</param>
        private void RemoveXnpConnection(uint address)
        {
            int returnValue = XnpClientApi.CallXnpDeleteConnection(LinkHandle, address);
            
            if (returnValue != (int)XnpClientResult.Ok)
            {
                throw new Exception(string.Format("XnpClientApi.XnpDeleteConnection call failed: {0}", XnpClientApi.ParseXnpClientResult((XnpClientResult)returnValue)));
            }
        }

        /// <summary>
        /// Gets the link protocol info.
        /// </summary>
        /// <returns>
        /// The current link version.
        /// </returns>
        public virtual ProtocolVersion GetLinkProtocol()
        {
            // The native call fills the tag and version for the current link.
            XnpClientApi.CallXnpGetServerProtocolInfo(LinkHandle, out string protocolTag, out ushort protocolVersion);
            return new ProtocolVersion(protocolTag, protocolVersion);
        }
        #endregion
        #region Assemblies

        /// <summary>
        /// The list of paths in which to look for protocol assemblies.
        /// A member of this list will be searched in as soon as it appears and will only be searched once per call.
        /// </summary>
        public virtual List<string> AdditionalAssemblyPaths
        {
            get { return DeviceSetupHelper.AdditionalAssemblyPaths; }
        }

        /// <summary>
        /// The list of additional search patterns which is matched against the file name of all dll's in a given
        /// folder to try and load them as assembly. Only DLL's which can be loaded into the current protocol is accepted.
        /// </summary>
        public virtual List<string> AdditionalAssemblySearchPatterns
        {
            get { return DeviceSetupHelper.AdditionalAssemblySearchPatterns; }
        }

        /// <summary>
        /// List of the currently loaded brimeto device protocol assemblies.
        /// </summary>
        public virtual List<Assembly> LoadedAssemblies 
        {
            // Returns a copy, so callers can enumerate it while assemblies are being reloaded.
            get { return DeviceSetupHelper.LoadedAssemblies.ToList(); }
        }

        /// <summary>
        /// Reloads/re-check all paths to load any new assemblies, removes all loaded assemblies.
        /// </summary>
        public virtual void ReloadAssemblies()
        {
            DeviceSetupHelper.Reload();
        }

        /// <summary>
        /// Finds brimeto device protocol assemblies.
        /// </summary>
        /// <returns>Returns list of the found brimeto device protocol assemblies.</returns>
        /// <param name="paths">The paths to search in.</param>
        /// <param name="searchPattern">The search patten to find protocol assemblies.</param>
        public virtual List<Assembly> FindProtocolAssemblies(List<string> paths, string searchPattern)
        {
            var helperPaths = new List<Assembly>();
            // Each path is wrapped as a DirectoryInfo. A null list throws here, and passing null
            // criteria means no version filter.
            DeviceSetupHelper.GetProtocolAssemblies(paths.Select(path => new DirectoryInfo(path)).ToArray(), ref helperPaths, searchPattern, null);

            return helperPaths;
        }

        /// <summary>
        /// Loads the protocol assembly.
        /// </summary>
        /// <param name="assembly">The assembly to load.</param>
        public void LoadAssembly(Assembly assembly)
        {
            DeviceSetupHelper.Load(assembly);
        }

        /// <summary>
        /// Load a brimeto device protocol assembly.
        /// </summary>
        /// <returns>True if any matching protocol assembly was found.</returns>
        /// <param name="versionTag">The wanted protocol name.</param>
        /// <param name="versionNumber">The wanted protocol version.</param>
        public virtual bool LoadProtocol(string versionTag, int versionNumber)
        {
            return LoadProtocolAssembly(versionTag, versionNumber);
        }

        /// <summary>
        /// Loads a given protocol assembly
        /// </summary>
        /// <param name="versionTag">The wanted protocol name.</param>
        /// <param name="versionNumber">The wanted protocol version.</param>
        /// <returns>True if any matching protocol assembly was found.</returns>
        public static bool LoadProtocolAssembly(string versionTag, int versionNumber)
        {
            // Clears the shared search patterns and reloads for the whole process, not just for
            // this client.
            DeviceSetupHelper.AdditionalAssemblySearchPatterns.Clear();
            var assemblies = new List<Assembly>();
            var additionalAssemblies = new List<Assembly>();
            var versionTagCriteria = new VersionTagAttribute(versionTag, versionNumber);
            DeviceSetupHelper.Reload();
            DirectoryInfo[] avaliblePaths = DeviceSetupHelper.GetAvaliblePaths();
            DeviceSetupHelper.GetProtocolAssemblies(avaliblePaths, ref assemblies, "Brimeto*.dll", new List<VersionTagAttribute>() { versionTagCriteria});
            foreach (Assembly assembly in assemblies)
            {
                ReferenceVersionTagAttribute[] typesWithReferenceVersionTagAttributes = assembly.GetCustomAttributes(typeof(ReferenceVersionTagAttribute), false)
                    .Cast<ReferenceVersionTagAttribute>().ToArray();

                // For every reference version tag an assembly declares, matching dependency
                // assemblies are collected. They are loaded only after all primary assemblies have
                // been loaded.
                for (var i = 0; i < typesWithReferenceVersionTagAttributes.Length; i++)
                {
                    ReferenceVersionTagAttribute referenceVersionTagAttribute = typesWithReferenceVersionTagAttributes[i];
                    DeviceSetupHelper.GetProtocolAssemblies(avaliblePaths, ref additionalAssemblies, "Brimeto*.dll", new List<VersionTagAttribute>() { referenceVersionTagAttribute.VersionTag });
                }

                DeviceSetupHelper.LoadAssembly(assembly);
            }

            foreach (Assembly dependencies in additionalAssemblies)
            {
                DeviceSetupHelper.LoadAssembly(dependencies);
            }

            // True when at least one primary assembly matched the tag and version. Whether
            // dependencies were found does not affect the result.
            return assemblies.Any();
        }
        #endregion
        #endregion Private Methods

        /// <summary>
        /// Thrown when an ongoing connect has been canceled.
        /// </summary>
        protected class ConnectionCanceledException : Exception
        {
            /// <summary>
            /// Carries no message. Connect and ReconnectHandling catch it and report Canceled.
            /// </summary>
            public ConnectionCanceledException()
            {
            }
        }
    }
}
