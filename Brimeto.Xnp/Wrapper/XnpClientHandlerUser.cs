/*
 * Manages a user-level client connection. It keeps a list of desired devices and a subscription
 * set, and sends both to the supervisor in a prepare request on connect or reconnect. It then
 * waits for the matching completion event and binds a GenericDeviceHandler to each device that
 * event reports. While disconnected, device and subscription changes are only recorded for the
 * next prepare; while connected they are also sent to the supervisor at once. Both lists double as
 * their own lock objects, and DeviceMatcher decides which entries count as the same device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.InstrumentConnect;
using Brimeto.Core.Supervisor;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Wrapper.Reflection;

namespace Brimeto.Xnp.Wrapper
{
    internal class XnpClientHandlerUser : XnpClientHandlerBase, IXnpClientUser
    {
        private bool _disposed;
        private SubscriptionFlag _subscriptions;
        private readonly TU32 _sessionTimeout;

        public XnpClientHandlerUser (string clientName, uint sessionTimeout)
            : this (clientName, sessionTimeout, (SubscriptionFlag) 49)
        {
        }

        /// <summary>
        /// Devices requested through AddDevice and sent in each Prepare_Request; also the lock
        /// object for changes to it. An entry with serial 0 stands for any device of that type.
        /// </summary>
        private readonly TArray<DeviceInstance> _desiredDevices = new TArray<DeviceInstance>();

        /// <summary>
        /// Handlers for devices the supervisor reported, kept across connections so a reconnect can
        /// reuse a handler that matches by type and serial.
        /// </summary>
        private readonly List<GenericDeviceHandler> _deviceHandlers = new List<GenericDeviceHandler>();

        public XnpClientHandlerUser (string clientName, uint sessionTimeout, SubscriptionFlag initialSubscriptions)
            : base (clientName)
        {
            _sessionTimeout     = (TU32) sessionTimeout;
            AccessLevel         = InstrumentAccessLevel.User;
            _subscriptions      = initialSubscriptions;
        }

        ~XnpClientHandlerUser ()
        {
            Dispose (false);
        }

        #region Base methods

        /// <summary>
        /// Runs the prepare handshake used by both connect and reconnect. The do/while(false) lets
        /// each failure break out to the common ThrowIfCanceled step, while the event checks below
        /// return at once and skip it.
        /// </summary>
        private IRequestInfo SetupConnection ()
        {
            IRequestInfo requestInfo;

            do
            {
                // Built from the current fields, so subscriptions and desired devices changed
                // while disconnected take effect here; the target state is always Run.
                var prepareRequest = new Prepare_Request (Name, (byte)_subscriptions, StateId.Run, _sessionTimeout, _desiredDevices);

                // The same handle id goes to SendRequest and WaitForEvent, tying the completion
                // event to this prepare.
                byte supervisorHandlerId = SupervisorHandler.GetNextHandleId ();
                requestInfo = ((IXnpDeviceHandler) SupervisorHandler).SendRequest (supervisorHandlerId, prepareRequest, out Prepare_Response prepareResponse);
                if (!requestInfo.IsOk)
                {
                    break;
                }

                ((IXnpDeviceHandler) SupervisorHandler).WaitForEvent (
                    supervisorHandlerId,
                    45000,
                    out IEventData eventData);

                // verify that we got the expected response

                var prepareCompleteEvent = eventData as PrepareComplete_Event;
                // Any event that is not a PrepareComplete_Event, or a null one, is reported as an
                // error instead of being handled.
                if (prepareCompleteEvent == null)
                {
                    return new RequestInfo (RequestStatus.Error, new GenericError (0, "Event type is incorrect."));
                }

                if (prepareCompleteEvent.CurrentState != StateId.Run)
                {
                    return new RequestInfo (RequestStatus.Error, new GenericError (0, $"Current state {prepareCompleteEvent.CurrentState} does not equal desired state {StateId.Run}"));
                }

                // ClientId is cast to string and compared ordinally and case-sensitively with
                // Name, so the event must belong to this client.
                if (!string.Equals ((string) prepareCompleteEvent.ClientId, Name))
                {
                    return new RequestInfo (RequestStatus.Error, new GenericError (0, $"Client ID in prepare response '{prepareCompleteEvent.ClientId}' does not equal client ID in request '{Name}'"));
                }

                // set up connection to device handlers

                IReadOnlyList<GenericDeviceHandler> localDevices = _deviceHandlers;
                // Held for the whole device loop, so RemoveDevice, which also locks this list,
                // cannot change it while handlers are being bound.
                lock (localDevices)
                {
                    foreach (DeviceHandlerInfo deviceInfo in prepareCompleteEvent.Devices)
                    {
                        // A zero state or zero address ends the whole device loop; at that point
                        // requestInfo still holds the prepare result.
                        if (deviceInfo.CurrentState == 0 || deviceInfo.DeviceHandlerAddress.Value == 0)
                        {
                            Console.WriteLine (@"Device handler address was invalid in response from prepare");
                            break;
                        }

                        var match = new DeviceMatcher (
                            deviceInfo.DeviceHandlerInstance.Type,
                            deviceInfo.DeviceHandlerInstance.Serial);

                        // look for a handler of this device from an earlier connection

                        int index = _deviceHandlers.FindIndex (d => match.IsMatchingDevice (d));

                        GenericDeviceHandler deviceHandler;
                        // Reuse path: the existing handler keeps its name and is re-initialized
                        // only when the supervisor reports a different address for it.
                        if (index >= 0)
                        {
                            deviceHandler = _deviceHandlers [index];
                            if (deviceHandler.Address != deviceInfo.DeviceHandlerAddress.Value)
                            {
                                deviceHandler.Initialize (this, (byte) deviceInfo.DeviceHandlerInstance.Type, (ushort) deviceInfo.DeviceHandlerAddress.Value,
                                    (uint) deviceInfo.DeviceHandlerInstance.Serial,
                                    deviceHandler.Name);
                            }

                            // Example: a handler first bound at address 3 and now reported at 7 is
                            // re-initialized to 7 above, then connected at 7 here.
                            requestInfo = SetupConnectionToDevice (_deviceHandlers [index].Address);
                            if (!requestInfo.IsOk)
                            {
                                break;
                            }

                            // continue skips the new-handler path, so the reused handler is not
                            // added to the list a second time.
                            continue;
                        }

                        // device is new, has not talked to us before

                        deviceHandler = new GenericDeviceHandler ();
                        // The name depends only on the device type; a type with no name falls back
                        // to "Unknown".
                        string name = DeviceSetupHelper.GetDeviceName ((byte) deviceInfo.DeviceHandlerInstance.Type);
                        if (string.IsNullOrEmpty (name))
                        {
                            name = "Unknown";
                        }

                        // device handler is new, flag device handler for initialization and add to list of device handlers

                        deviceHandler.Initialize (this, (byte)deviceInfo.DeviceHandlerInstance.Type, (ushort)deviceInfo.DeviceHandlerAddress.Value,
                                (uint)deviceInfo.DeviceHandlerInstance.Serial,
                                name);

                        // setup a connection to the device handler

                        requestInfo = SetupConnectionToDevice (deviceHandler.Address);

                        // Added before the result is checked, so a later reconnect finds this
                        // handler through the match above instead of creating another.
                        _deviceHandlers.Add (deviceHandler);

                        if (!requestInfo.IsOk)
                        {
                            break;
                        }
                    }
                }
            } while (false);

            // Reached after success and after each break, so cancellation is checked even when the
            // prepare or a device connection failed.
            ThrowIfCanceled ();

            return requestInfo;
        }

        protected override IRequestInfo OnConnect ()
        {
            return SetupConnection ();
        }

        protected override IRequestInfo OnReconnect ()
        {
            return SetupConnection ();
        }

        protected override void OnConnectionStateChanged ()
        {
            // Only Disconnected is handled: it empties the desired-device list, so the next
            // Prepare_Request carries only devices added after this point. The base handler still
            // runs for every state.
            switch (ConnectionState)
            {
                case XnpConnectionState.Disconnected:
                    _desiredDevices.Clear ();
                    break;
            }

            base.OnConnectionStateChanged ();
        }

        #endregion

        #region User Methods

        /// <summary>
        /// Type 0xFF returns the supervisor when the serial is 0 or equals the supervisor's own
        /// serial, and null for any other serial. Other types return the first handler matching
        /// type and serial, where serial 0 matches any.
        /// </summary>
        public virtual IXnpDeviceHandler GetDeviceHandler (byte deviceType, uint serialNumber)
        {
            if (deviceType == 0xFF)
            {
                if (serialNumber == 0 || SupervisorHandler.SerialNumber == serialNumber)
                {
                    return SupervisorHandler;
                }

                return null;
            }

            var match = new DeviceMatcher ((TU8) deviceType, (TU32) serialNumber);

            return _deviceHandlers.FirstOrDefault (d => match.IsMatchingDevice (d));
        }

        /// <summary>
        /// These overloads fill in serial 0, which matches any device of the type, and drop the
        /// handler out value.
        /// </summary>
        public virtual IRequestInfo AddDevice (byte deviceType)
        {
            return AddDevice (deviceType, out IXnpDeviceHandler deviceHandler);
        }

        public virtual IRequestInfo AddDevice (byte deviceType, out IXnpDeviceHandler deviceHandler)
        {
            return AddDevice (deviceType, 0, out deviceHandler);
        }

        public virtual IRequestInfo AddDevice (byte deviceType, uint serialNumber)
        {
            return AddDevice (deviceType, serialNumber, out IXnpDeviceHandler deviceHandler);
        }

        public virtual IRequestInfo AddDevice (byte deviceType, uint serialNumber, out IXnpDeviceHandler deviceHandler)
        {
            deviceHandler = null;

            // 0 and 0xFF are refused; 0xFF is the type that GetDeviceHandler maps to the
            // supervisor.
            if (deviceType == 0 || deviceType == 0xFF)
            {
                return new RequestInfo (RequestStatus.Error, new GenericError (0, "DeviceType of 0 or 255 is not valid"));
            }

            IRequestInfo requestInfo;

            var match = new DeviceMatcher ((TU8) deviceType, (TU32) serialNumber);

            TArray<DeviceInstance> localDevices = _desiredDevices;
            lock (localDevices)
            {
                // Example: with (5, 1234) desired, adding (5, 0) is refused because a 0 serial
                // matches any serial. With (5, 0) desired, adding (5, 1234) passes, because 1234
                // does not equal the stored 0.
                if (!_desiredDevices.Exists (d => match.IsMatchingDevice (d)))
                {
                    _desiredDevices.Add (new DeviceInstance ((TU8) deviceType, (TU32) serialNumber));

                    // While connected, the device is registered with the supervisor at once and
                    // its handler is kept. Otherwise it only waits in the list for the next
                    // prepare.
                    if (IsConnected)
                    {
                        requestInfo = SupervisorHandler.RegisterClientToDevice<GenericDeviceHandler> (deviceType, 0, serialNumber, out GenericDeviceHandler newDeviceHandler);

                        deviceHandler = newDeviceHandler;
                        _deviceHandlers.Add (newDeviceHandler);
                    }
                    else
                    {
                        requestInfo = new RequestInfo (RequestStatus.Ok);
                    }
                }
                else
                {
                    requestInfo = new RequestInfo (RequestStatus.Error, new GenericError (0, "Device is already in list"));
                }
            }

            return requestInfo;
        }

        public virtual IRequestInfo RemoveDevice (byte deviceType)
        {
            return RemoveDevice (deviceType, 0);
        }

        /// <summary>
        /// Removes the first matching desired entry. Only while connected, it also unregisters and
        /// drops the first matching handler, and the result then comes from that unregister call.
        /// </summary>
        public virtual IRequestInfo RemoveDevice (byte deviceType, uint serialNumber)
        {
            var match = new DeviceMatcher ((TU8) deviceType, (TU32) serialNumber);

            // Stays Ok when the entry is removed but no handler is found or the client is not
            // connected.
            IRequestInfo requestInfo = new RequestInfo (RequestStatus.Ok);
            TArray<DeviceInstance> localDevices = _desiredDevices;
            lock (localDevices)
            {
                int index = _desiredDevices.FindIndex (d => match.IsMatchingDevice (d));

                if (index < 0)
                {
                    requestInfo = new RequestInfo (RequestStatus.Error, new GenericError (0,
                        "Could not find a matching device."));
                }
                else
                {
                    _desiredDevices.RemoveAt (index);

                    List<GenericDeviceHandler> deviceHandlers = _deviceHandlers;
                    // Taken inside the desired-device lock, so locks are always acquired in the
                    // order desired devices first, then handlers.
                    lock (deviceHandlers)
                    {
                        if (IsConnected)
                        {
                            GenericDeviceHandler deviceHandler = _deviceHandlers.FirstOrDefault (d => match.IsMatchingDevice (d));
                            if (deviceHandler != null)
                            {
                                requestInfo = SupervisorHandler.UnregisterClientFromDevice (deviceHandler);
                                _deviceHandlers.Remove (deviceHandler);
                            }

                        }
                    }
                }

            }

            return requestInfo;

        }


        /// <summary>
        /// The flag set is updated even while disconnected, so the next Prepare_Request carries it.
        /// When connected, only the added bits go to the server.
        /// </summary>
        public virtual IRequestInfo AddSubscriptions (SubscriptionFlag subscriptions)
        {
            // Example: a current set of 0b0011 plus 0b0100 gives 0b0111.
            _subscriptions = (SubscriptionFlag)((byte)_subscriptions | (byte)subscriptions);

            if (IsConnected)
            {
                return AddSubscriptionsToServer (subscriptions);
            }

            return new RequestInfo (RequestStatus.Ok);
        }

        public virtual IRequestInfo RemoveSubscriptions (SubscriptionFlag subscriptions)
        {
            // Example: a current set of 0b0111 minus 0b0100 gives 0b0011; bits that were not set
            // stay as they are.
            _subscriptions = (SubscriptionFlag)((byte)_subscriptions & ~(byte)subscriptions);

            if (IsConnected)
            {
                return RemoveSubscriptionsFromServer (subscriptions);
            }

            return new RequestInfo (RequestStatus.Ok);
        }

        private IRequestInfo AddSubscriptionsToServer (SubscriptionFlag addSubscriptions)
        {
            // Start carries only the flags passed in, not the full stored set. The response is
            // discarded and only the request status is returned.
            var subscribeRequest = new Subscribe_Request (SubscriptionCommand.Start, (byte)addSubscriptions, 0, 0, 0);
            return ((IXnpDeviceHandler) SupervisorHandler).SendRequest (subscribeRequest, out Subscribe_Response _);
        }

        private IRequestInfo RemoveSubscriptionsFromServer (SubscriptionFlag removeSubscriptions)
        {
            var subscribeRequest = new Subscribe_Request (SubscriptionCommand.Stop, (byte)removeSubscriptions, 0, 0, 0);
            return ((IXnpDeviceHandler) SupervisorHandler).SendRequest (subscribeRequest, out Subscribe_Response _);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// _disposed makes repeated calls reach the base Dispose only once.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
                base.Dispose (disposing);
            }
        }

        #endregion

        /// <summary>
        /// Compares a type and serial against desired entries or live handlers; a serial of 0 in
        /// the matcher matches any serial of that type.
        /// </summary>
        private class DeviceMatcher
        {
            private readonly TU8 _deviceType;
            private readonly TU32 _serialNumber;

            public DeviceMatcher (TU8 deviceType, TU32 serialNumber)
            {
                _deviceType = deviceType;
                _serialNumber = serialNumber;
            }

            public bool IsMatchingDevice (DeviceInstance device)
            {
                if (_serialNumber == (TU32) 0u)
                {
                    return _deviceType == device.Type;
                }

                // Example: matcher (5, 1234) matches type 5 with serial 1234 but not type 5 with
                // serial 99.
                return _deviceType == device.Type && _serialNumber == device.Serial;
            }

            public bool IsMatchingDevice (IXnpDeviceHandler deviceHandler)
            {
                if (_serialNumber == (TU32) 0u)
                {
                    return _deviceType == (TU8) deviceHandler.ActorType;
                }

                return _deviceType == (TU8) deviceHandler.ActorType && _serialNumber == (TU32) deviceHandler.SerialNumber;
            }
        }
    }
}
