/*
 * Adapts a driver-side sensor proxy to the SensorBase API. Each instance creates its ISensorProxy
 * through the IDriverProxy at construction and destroys it on Dispose. Enum values cross the
 * boundary through MappingTable subclasses, with .NET values as keys and proxy values as values;
 * the connection-type, parameter-type and interface listings skip proxy values that have no
 * mapping. Feature adapters are cached per requested type in _interfaceDictionary, which Connect,
 * CancelConnect and both Disconnect overloads clear, so each new connection starts with no cached
 * adapters. Connection state changes reach .NET handlers through a listener that queues event args
 * carrying this sensor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Sensing;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.SensorProperties;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Subscriptions;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Authentication;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.Diagnostics;
using Brimeto.Brasatec.Interfaces.Power;
using Brimeto.Brasatec.Interfaces.SensorProperties;
using Brimeto.Brasatec.Interfaces.Subscriptions;


namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
    /// <summary>
    /// Derived sensors pass in the driver proxy and, optionally, their own interface-type map. They
    /// can extend GetInterface through TryGetAdapter and the protected cache and proxy fields.
    /// </summary>
    public abstract class ProxySensor : SensorBase
    {
        // Convert values from .NET values to proxy values
        private class ConnectionTypeMap : MappingTable<ConnectionTypeMap, ConnectionType, ConnectionTypeProxy>
        {
            #region Overrides MappingTable
            /// <summary>
            /// The 17 pairs added here are the connection types this class can translate.
            /// ListSupportedConnectionParameterTypes and CreateConnectionSettingsProxy look up
            /// through them, and ListSupportedConnectionTypes skips any proxy value the map has no
            /// key for.
            /// </summary>
            protected override void Fill()
            {
                Add(ConnectionType.CT_INTERNAL_BLUETOOTHSOCKET, ConnectionTypeProxy.CT_INTERNAL_BLUETOOTHSOCKET);
                Add(ConnectionType.CT_BLUETOOTH, ConnectionTypeProxy.CT_BLUETOOTH);
                Add(ConnectionType.CT_INTERNAL_SERIAL, ConnectionTypeProxy.CT_INTERNAL_SERIAL);
                Add(ConnectionType.CT_TCPIP, ConnectionTypeProxy.CT_TCPIP);
                Add(ConnectionType.CT_INTERNAL_BLUETOOTHRADIOBASE, ConnectionTypeProxy.CT_INTERNAL_BLUETOOTHRADIOBASE);
                Add(ConnectionType.CT_INTERNAL_RADIO, ConnectionTypeProxy.CT_INTERNAL_RADIO);
                Add(ConnectionType.CT_INTERNAL_SERIALVIAIP, ConnectionTypeProxy.CT_INTERNAL_SERIALVIAIP);
                Add(ConnectionType.CT_WIFI, ConnectionTypeProxy.CT_WIFI);
                Add(ConnectionType.CT_INTERNAL_TCPIP, ConnectionTypeProxy.CT_INTERNAL_TCPIP);
                Add(ConnectionType.CT_ONBOARD_SERIAL, ConnectionTypeProxy.CT_ONBOARD_SERIAL);
                Add(ConnectionType.CT_USB, ConnectionTypeProxy.CT_USB);
                Add(ConnectionType.CT_INTERNAL_USB, ConnectionTypeProxy.CT_INTERNAL_USB);
                Add(ConnectionType.CT_INTERNAL_DEVICESERVER, ConnectionTypeProxy.CT_INTERNAL_DEVICESERVER);
                Add(ConnectionType.CT_INTERNAL_RADIOBASE, ConnectionTypeProxy.CT_INTERNAL_RADIOBASE);
                Add(ConnectionType.CT_INTERNAL, ConnectionTypeProxy.CT_INTERNAL); 
                Add(ConnectionType.CT_INTERNAL_BLUETOOTHRADIO, ConnectionTypeProxy.CT_INTERNAL_BLUETOOTHRADIO);
                Add(ConnectionType.CT_BLUETOOTHRADIO, ConnectionTypeProxy.CT_BLUETOOTHRADIO); 
            }
            #endregion
        }

        // Convert values from .NET values to proxy values
        private class ConnectionParameterTypeMap : MappingTable<ConnectionParameterTypeMap, ConnectionParameterType, ConnectionParameterTypeProxy>
        {
            #region Overrides MappingTable
            /// <summary>
            /// Nine parameter types are mapped. WrapConnectionParameter has one case for each, so a
            /// pair added here also needs a case there, or wrapping reaches its default and throws.
            /// </summary>
            protected override void Fill()
            {
                Add(ConnectionParameterType.CPT_BluetoothSettings, ConnectionParameterTypeProxy.CPT_BluetoothSettings);
                Add(ConnectionParameterType.CPT_InternalSettings, ConnectionParameterTypeProxy.CPT_InternalSettings);
                Add(ConnectionParameterType.CPT_PinSettings, ConnectionParameterTypeProxy.CPT_PinSettings);
                Add(ConnectionParameterType.CPT_PukSettings, ConnectionParameterTypeProxy.CPT_PukSettings);
                Add(ConnectionParameterType.CPT_RadioSettings, ConnectionParameterTypeProxy.CPT_RadioSettings);
                Add(ConnectionParameterType.CPT_SerialSettings, ConnectionParameterTypeProxy.CPT_SerialSettings);
                Add(ConnectionParameterType.CPT_TCPIPSettings, ConnectionParameterTypeProxy.CPT_TCPIPSettings);
                Add(ConnectionParameterType.CPT_USBSettings, ConnectionParameterTypeProxy.CPT_USBSettings);
                Add(ConnectionParameterType.CPT_WifiSettings, ConnectionParameterTypeProxy.CPT_WifiSettings);
                
            }
            #endregion
        }

        private class DisconnectModeMap : MappingTable<DisconnectModeMap, DisconnectMode, DisconnectModeProxy>
        {
            
        }

        /// <summary>
        /// Bridges the proxy's connection-state callback into .NET events. The proxy calls
        /// onConnectionStateChanged, which translates the state and hands event args to the queue
        /// set through EventInvokeQueue.
        /// </summary>
        private class ConnectionStateListener : IConnectionStateChangedListenerProxy, IListenerBridge<ConnectionStateChangedEventArgs>
        {
            /// <summary>
            /// Sender placed in every queued event's args. It is set by the event's add accessor,
            /// so it stays null until a handler is added.
            /// </summary>
            private ISensor sensor;

            public void SetSensor(ISensor sensor)
            {
                this.sensor = sensor;
            }
            public override void onConnectionStateChanged(ConnectionStateProxy state)
            {
                // The queue is read once into a local, so the null check and the Enqueue use the
                // same instance. With no queue, the state change is dropped.
                IEventInvokeQueue<ConnectionStateChangedEventArgs> ii = this.EventInvokeQueue;
                if (ii == null)
                    return;
                // The proxy state is turned back into a .NET ConnectionState through the reverse
                // lookup MapValueToKey.
                ii.Enqueue(new ConnectionStateChangedEventArgs(this.sensor, MappingTable<ConnectionStateMap, ConnectionState, ConnectionStateProxy>.Map.MapValueToKey(state)));
            }
            #region Implementation of IListenerBridge<out ConnectionStateChangedEventArgs>
            private IEventInvokeQueue<ConnectionStateChangedEventArgs> eventInvokeQueue;

            public IEventInvokeQueue<ConnectionStateChangedEventArgs> EventInvokeQueue
            {
                get
                {
                    return this.eventInvokeQueue;
                }
                set
                {
                    this.eventInvokeQueue = value;
                }
            }

            private EventHandler<ConnectionStateChangedEventArgs> eventHandler;

            public EventHandler<ConnectionStateChangedEventArgs> EventHandler
            {
                get
                {
                    return this.eventHandler;
                }
                set
                {
                    this.eventHandler = value;
                }
            }
            #endregion
        }

        /// <summary>
        /// Kept so Dispose can hand the sensor proxy back to the driver that created it.
        /// </summary>
        private readonly IDriverProxy driverProxy;
        /// <summary>
        /// Cache of feature adapters keyed by requested interface type, shared with derived
        /// classes. A null value records a type GetInterface found no adapter for, so later calls
        /// return null without repeating the type tests.
        /// </summary>
        protected readonly Dictionary<Type, IBrasatecInterface> _interfaceDictionary
			= new Dictionary<Type, IBrasatecInterface>();
        /// <summary>
        /// Created once per instance by the driver proxy; Dispose sets it to null.
        /// </summary>
        protected ISensorProxy _sensorProxy;

        /// <summary>
        /// Settings proxy built by the last Connect. It stays referenced here until the next
        /// Connect replaces it.
        /// </summary>
        private ConnectionSettingsProxy connectionSettingsProxy;

        /// <summary>
        /// Holds the .NET handlers of ConnectionStateChanged and the listener registered with the
        /// proxy through the add and remove actions given at construction.
        /// </summary>
        private readonly ListenerBridgeContainer<ConnectionStateChangedEventArgs, ConnectionStateListener> connectionStateListeners;

        private readonly Logger logger;

        /// <summary>
        /// Defaults to the shared InterfaceTypeMap instance, and the second constructor can replace
        /// it. ListSupportedInterfaceTypes and TryGetAdapter both translate through this field.
        /// </summary>
        private readonly InterfaceTypeMap interfaceTypeMap = MappingTable<InterfaceTypeMap, InterfaceType, BrasatecInterfaceTypeProxy>.Map;

        public sealed override event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged
        {
            add
            {
                connectionStateListeners.Add(value);
                // Each add gives the container's listener this sensor, so queued event args name
                // it as their sensor.
                connectionStateListeners.GetListener().SetSensor(this);
            }
            remove { connectionStateListeners.Remove(value); }
        }

        #region Ctor
        protected ProxySensor(IDriverProxy driverProxy)
        {
            this.driverProxy = driverProxy;
            // Must run before the container is built, because the add and remove actions below are
            // bound to this proxy instance.
            this._sensorProxy = driverProxy.createSensor();
            this.connectionStateListeners = new ListenerBridgeContainer<ConnectionStateChangedEventArgs, ConnectionStateListener>(this, new Action<ConnectionStateListener>(this._sensorProxy.addConnectionStateChangedListener),
				new Action<ConnectionStateListener>(this._sensorProxy.removeConnectionStateChangedListener));
            // The logger is named after the license name the driver reports.
            this.logger = new Logger(driverProxy.getDriverInformation().getLicenseName());
        }

        protected override Logger Logger
        {
            get { return logger; }
        }

        protected ProxySensor(IDriverProxy driverProxy, InterfaceTypeMap interfaceTypeMap)
        {
            this.driverProxy = driverProxy;
            // These actions go through the private wrappers, which read _sensorProxy at call time.
            // That is why the container can be built before createSensor runs, and why registering
            // after Dispose does nothing.
            this.connectionStateListeners = new ListenerBridgeContainer<ConnectionStateChangedEventArgs, ConnectionStateListener>(this, new Action<ConnectionStateListener>(this.AddConnectionStateChangedListener), new Action<ConnectionStateListener>(this.RemoveConnectionStateChangedListener));
            this.interfaceTypeMap = interfaceTypeMap;
            this._sensorProxy = driverProxy.createSensor();
            this.logger = new Logger(driverProxy.getDriverInformation().getLicenseName());
        }
        #endregion

        public override ConnectionState ConnectionState
        {
            get
            {
                // Asked from the proxy on every read rather than cached, so GetInterface and the
                // listing methods check the current state.
                return MappingTable<ConnectionStateMap, ConnectionState, ConnectionStateProxy>.Map.MapValueToKey(this._sensorProxy.getConnectionState());
            }
        }

        public override IEnumerable<DisconnectMode> ListSupportedDisconnectModes()
        {
            // Lazy: the proxy list is fetched only when the caller starts enumerating.
            foreach (DisconnectModeProxy disconnectModeProxy in this._sensorProxy.listSupportedDisconnectModes())
                yield return MappingTable<DisconnectModeMap, DisconnectMode, DisconnectModeProxy>.Map.MapValueToKey(disconnectModeProxy);
        }

        public override IEnumerable<ConnectionParameterType> ListSupportedConnectionParameterTypes(ConnectionType connectionType)
        {
            // Because this is an iterator, both ArgumentExceptions are raised when enumeration
            // starts, not at the call. The first rejects types the map cannot translate; the
            // second rejects types this sensor's proxy does not list.
            if (!MappingTable<ConnectionTypeMap, ConnectionType, ConnectionTypeProxy>.Map.HasValueForKey(connectionType))
                throw new ArgumentException("Unsupported Connection Type");
            ConnectionTypeProxy connectionTypeProxy = MappingTable<ConnectionTypeMap, ConnectionType, ConnectionTypeProxy>.Map.MapKeyToValue(connectionType);
            if (!this._sensorProxy.listSupportedConnectionTypes().Contains<ConnectionTypeProxy>(connectionTypeProxy))
                throw new ArgumentException("Unsupported Connection Type");
            ConnectionParameterTypeVector parameterTypeVector = this._sensorProxy.listSupportedConnectionParameterTypes(connectionTypeProxy);
            foreach (ConnectionParameterTypeProxy parameterTypeProxy in parameterTypeVector)
            {
                // Parameter types the proxy reports but the map lacks are skipped rather than
                // thrown, so the result can be shorter than the proxy's vector.
                if (MappingTable<ConnectionParameterTypeMap, ConnectionParameterType, ConnectionParameterTypeProxy>.Map.HasKeyForValue(parameterTypeProxy))
                    yield return MappingTable<ConnectionParameterTypeMap, ConnectionParameterType, ConnectionParameterTypeProxy>.Map.MapValueToKey(parameterTypeProxy);
            }
        }

        public override T GetInterface<T>()
        {
            #region ConnectionState
            // Checked before the cache, so a cached adapter is never handed out while the sensor
            // is not connected.
            if (this.ConnectionState != ConnectionState.CST_CONNECTED)
                throw new NotConnectedException();
            #endregion
            
            #region IsSupported
            // An unsupported type returns default(T) without adding a cache entry, so this check
            // repeats on every call.
            if (!this.IsSupported<T>())
                return default(T);
            #endregion
            
            #region _interfaceDictionary
            // On a miss, a known interface gets its adapter built from the matching proxy
            // interface, cached under typeof(T) and returned at once. A supported type that
            // matches none of the seven falls through and is cached as null.
            if (!this._interfaceDictionary.ContainsKey(typeof(T)))
            {
				BrasatecSensorProperties brasatecSensorProperties;
                PowerSourceAdapter brasatecPower;
                BrasatecCalibration brasatecCalibration;
                BrasatecSubscriptions brasatecSubscriptions;
                DiagnosticsAdapter brasatecDiagnostics;
				FirmwareUpdateAdapter brasatecFirmwareUpdateBeta;
				AuthenticationAdapter brasatecAuthentication;

                if (typeof(T) == typeof(IBrasatecSensorProperties))
                {
                    brasatecSensorProperties = new BrasatecSensorProperties(this, this._sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IT_BrasatecSensorProperties));
                    this._interfaceDictionary.Add(typeof(IBrasatecSensorProperties), (IBrasatecInterface)brasatecSensorProperties);
                    return (T)(object)brasatecSensorProperties;
                }
                else if (typeof(T) == typeof(IBrasatecPower))
                {
                    brasatecPower = new PowerSourceAdapter(this, this._sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IT_BrasatecPower));
                    this._interfaceDictionary.Add(typeof(IBrasatecPower), (IBrasatecInterface)brasatecPower);
                    return (T)(object)brasatecPower;
                }
                else if (typeof(T) == typeof(IBrasatecCalibration))
                {
                    brasatecCalibration = new BrasatecCalibration(this, this._sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IT_BrasatecCalibration));
                    this._interfaceDictionary.Add(typeof(IBrasatecCalibration), (IBrasatecInterface)brasatecCalibration);
                    return (T)(object)brasatecCalibration;
                }
                else if (typeof(T) == typeof(IBrasatecSubscriptions))
                {
                    brasatecSubscriptions = new BrasatecSubscriptions(this, this._sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IT_BrasatecSubscriptions));
                    this._interfaceDictionary.Add(typeof(IBrasatecSubscriptions), (IBrasatecInterface)brasatecSubscriptions);
                    return (T)(object)brasatecSubscriptions;
                }
                else if (typeof(T) == typeof(IBrasatecDiagnostics))
                {
                    brasatecDiagnostics = new DiagnosticsAdapter(this, this._sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IT_BrasatecDiagnostics));
                    this._interfaceDictionary.Add(typeof(IBrasatecDiagnostics), (IBrasatecInterface)brasatecDiagnostics);
                    return (T)(object)brasatecDiagnostics;
                }
                else if (typeof(T) == typeof(IBrasatecFirmwareUpdateBeta))
                {
                    // IBrasatecFirmwareUpdateBeta is served from the proxy's
                    // IT_BrasatecFirmwareUpdate interface.
                    brasatecFirmwareUpdateBeta = new FirmwareUpdateAdapter(this, this._sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IT_BrasatecFirmwareUpdate));
                    this._interfaceDictionary.Add(typeof(IBrasatecFirmwareUpdateBeta), (IBrasatecInterface)brasatecFirmwareUpdateBeta);
                    return (T)(object)brasatecFirmwareUpdateBeta;
                }
                else if (typeof(T) == typeof(IBrasatecAuthentication))
                { 
                    brasatecAuthentication = new AuthenticationAdapter(this, this._sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IT_BrasatecAuthentication));
                    this._interfaceDictionary.Add(typeof(IBrasatecAuthentication), (IBrasatecInterface)brasatecAuthentication);
                    return (T)(object)brasatecAuthentication;
                }
                // Example: a supported type outside the seven stores null here. The next call
                // finds the key and returns that null from the read below.
                this._interfaceDictionary.Add(typeof(T), (IBrasatecInterface)null);
                return default(T);
            }
            #endregion
            
			// Cache hit: the stored adapter, or the recorded null, is cast back to T.
			return (T)(object)this._interfaceDictionary[typeof(T)];
        }

        /// <summary>
        /// For a sensor that builds more adapters than the common ones: an interface with a factory
        /// gets its adapter built on first request and cached like the common ones. Returns false,
        /// leaving the request to <see cref="GetInterface{T}()"/>, for a cached or any other
        /// interface.
        /// </summary>
        protected bool TryGetAdapter<T>(IDictionary<Type, Func<IBrasatecInterfaceProxy, IBrasatecInterface>> adapterFactories, out T adapter) where T : class, IBrasatecInterface
        {
            adapter = default(T);
            Func<IBrasatecInterfaceProxy, IBrasatecInterface> factory;
            if (this._interfaceDictionary.ContainsKey(typeof(T)) || !adapterFactories.TryGetValue(typeof(T), out factory))
                return false;

            // Unlike GetInterface, the connection state is checked only after the cache and
            // factory tests. A cached type, or one without a factory, therefore returns false even
            // when the sensor is not connected.
            if (this.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            // The interface object of the supported list names the driver identifier of T; an
            // unsupported interface gives null.
            InterfaceType interfaceType = this.ListSupportedInterfaceTypes().OfType<InterfaceType<T>>().FirstOrDefault();
            // Not supported: the request is answered with a null adapter and nothing is cached, so
            // a later call lists the supported interfaces again.
            if (interfaceType == null)
                return true;

            // The factory receives the proxy interface chosen through interfaceTypeMap, and its
            // result is cast to T. Caching it means the next request for T returns false above and
            // is served from the cache by GetInterface.
            adapter = (T)factory(this._sensorProxy.getInterface(this.interfaceTypeMap.MapKeyToValue(interfaceType)));
            this._interfaceDictionary.Add(typeof(T), adapter);
            return true;
        }

        public override IEnumerable<InterfaceType> ListSupportedInterfaceTypes()
        {
            // As an iterator, this throws NotConnectedException only when enumeration starts.
            // TryGetAdapter triggers that at once through FirstOrDefault.
            if (this.ConnectionState != ConnectionState.CST_CONNECTED)
                throw new NotConnectedException();
            foreach (BrasatecInterfaceTypeProxy interfaceTypeProxy in this._sensorProxy.listSupportedInterfaces())
            {
                // Proxy interfaces with no entry in interfaceTypeMap are left out.
                if (this.interfaceTypeMap.HasKeyForValue(interfaceTypeProxy))
                    yield return this.interfaceTypeMap.MapValueToKey(interfaceTypeProxy);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the disposing path releases the proxy; the finalizer path does nothing here.
            if (!disposing)
                return;
            this.driverProxy.destroySensor(this._sensorProxy);
            // Cleared so the listener wrappers used by the second constructor skip the destroyed
            // proxy.
            this._sensorProxy = (ISensorProxy)null;
        }

        public override IEnumerable<ConnectionType> ListSupportedConnectionTypes()
        {
            foreach (ConnectionTypeProxy connectionTypeProxy in this._sensorProxy.listSupportedConnectionTypes())
            {
                // Proxy connection types the map has no key for are skipped.
                if (MappingTable<ConnectionTypeMap, ConnectionType, ConnectionTypeProxy>.Map.HasKeyForValue(connectionTypeProxy))
                    yield return MappingTable<ConnectionTypeMap, ConnectionType, ConnectionTypeProxy>.Map.MapValueToKey(connectionTypeProxy);
            }
        }

        #region IConnectionParameter
        public override IConnectionParameter CreateConnectionParameter(ConnectionParameterType connectionParameterType)
        {
            // Types without a proxy mapping fail here, with the parameter name. The wrapper type
            // is then chosen from the type the created proxy reports, not from the argument.
            if (!MappingTable<ConnectionParameterTypeMap, ConnectionParameterType, ConnectionParameterTypeProxy>.Map.HasValueForKey(connectionParameterType))
                throw new ArgumentException("Unsupported Connection Parameter type", "connectionParameterType");
            ConnectionParameterTypeProxy parameterTypeProxy = MappingTable<ConnectionParameterTypeMap, ConnectionParameterType, ConnectionParameterTypeProxy>.Map.MapKeyToValue(connectionParameterType);
            return ProxySensor.WrapConnectionParameter(this._sensorProxy.createConnectionParameter(parameterTypeProxy));
        }

        private static IConnectionParameter WrapConnectionParameter(IConnectionParameterProxy connectionParameterProxy)
        {
            // One holder per mapped parameter type. These cases and ConnectionParameterTypeMap
            // cover the same nine types, so the default is reached only for a type outside them.
            switch (MappingTable<ConnectionParameterTypeMap, ConnectionParameterType, ConnectionParameterTypeProxy>.Map.MapValueToKey(connectionParameterProxy.getConnectionParameterType()))
            {
                case ConnectionParameterType.CPT_BluetoothSettings:
                    return (IConnectionParameter)new BluetoothConnectionParameterHolder(connectionParameterProxy);
                case ConnectionParameterType.CPT_InternalSettings:
                    return (IConnectionParameter)new InternalParameter(connectionParameterProxy);
                case ConnectionParameterType.CPT_PinSettings:
                    return (IConnectionParameter)new PinConnectionParameterHolder(connectionParameterProxy);
                case ConnectionParameterType.CPT_PukSettings:
                    return (IConnectionParameter)new PukConnectionParameterHolder(connectionParameterProxy);
                case ConnectionParameterType.CPT_RadioSettings:
                    return (IConnectionParameter)new RadioConnectionParameterHolder(connectionParameterProxy);
                case ConnectionParameterType.CPT_SerialSettings:
                    return (IConnectionParameter)new SerialConnectionParameterHolder(connectionParameterProxy);
                case ConnectionParameterType.CPT_TCPIPSettings:
                    return (IConnectionParameter)new IpConnectionParameterHolder(connectionParameterProxy);
                case ConnectionParameterType.CPT_USBSettings:
                    return (IConnectionParameter)new UsbConnectionParameterHolder(connectionParameterProxy);
                case ConnectionParameterType.CPT_WifiSettings:
                    return (IConnectionParameter)new WifiParameter(connectionParameterProxy);
                default:
                    throw new ArgumentException("connectionParameterProxy is not supported");
            }
        }
        #endregion

        #region  ConnectionSettings
        public override void Connect(ConnectionSettings connectionSettings)
        {
            lock (this.syncRoot)
            {
                // The cache is cleared first, under the same lock as the disconnect paths, so
                // adapters bound to an earlier connection are not returned after reconnecting.
                this._interfaceDictionary.Clear();
                // Built before connecting: a parameter that cannot be unwrapped throws here, after
                // the cache is cleared but before ConnectionSettings or the proxy change.
                this.connectionSettingsProxy = ProxySensor.CreateConnectionSettingsProxy(connectionSettings);
                this.ConnectionSettings = connectionSettings;
                _sensorProxy.connect(connectionSettingsProxy);
            }
        }

        private static ConnectionSettingsProxy CreateConnectionSettingsProxy(ConnectionSettings connectionSettings)
        {
            IEnumerable<IConnectionParameter> parameters = connectionSettings.ConnectionParameters;
            ConnectionTypeProxy connectionTypeProxy = MappingTable<ConnectionTypeMap, ConnectionType, ConnectionTypeProxy>.Map.MapKeyToValue(connectionSettings.ConnectionType);
            IConnectionParameterVector parameterVector = new IConnectionParameterVector();
            foreach (IConnectionParameter connectionParameter in parameters)
            {
                // Only parameters that expose their proxy object can be passed on; any other
                // IConnectionParameter aborts with ArgumentException.
                IProxyObjectHolder<IConnectionParameterProxy> proxyObjectHolder = connectionParameter as IProxyObjectHolder<IConnectionParameterProxy>;
                if (proxyObjectHolder != null)
                    parameterVector.Add(proxyObjectHolder.ProxyObject);
                else
                    throw new ArgumentException("Unknown Connection Parameter Subclass");
            }
            // Example: settings with no parameters give Count 0 and use the type-only constructor;
            // with one parameter holder, Count is 1 and the vector is passed.
            if (0 < parameterVector.Count)
                return new ConnectionSettingsProxy(connectionTypeProxy, parameterVector);
            else
                return new ConnectionSettingsProxy(connectionTypeProxy);
        }
        #endregion

        public override void CancelConnect()
        {
            // Cleared before cancelling, like the other connection changes, so an interrupted
            // attempt leaves no adapters behind.
            this._interfaceDictionary.Clear();
            this._sensorProxy.cancelConnect();
        }

        public override void Disconnect()
        {
            // syncRoot serializes this with Connect and the other Disconnect overload, so the
            // cache clear and the proxy call run as one step.
            lock (this.syncRoot)
            {
                this._interfaceDictionary.Clear();
                this._sensorProxy.disconnect();
            }
        }

        public override void Disconnect(DisconnectMode disconnectMode)
        {
            lock (this.syncRoot)
          {
                this._interfaceDictionary.Clear();
				// The .NET mode is translated with MapKeyToValue before the proxy call.
				this._sensorProxy.disconnect(MappingTable<DisconnectModeMap, DisconnectMode, DisconnectModeProxy>.Map.MapKeyToValue(disconnectMode));
          }	
        }

        /// <summary>
        /// Lock object for Connect and both Disconnect overloads; it is private to this class.
        /// </summary>
        private readonly object syncRoot = new object();

        public string BrimetoId
        {
            get
            {
                return this.brimetoId;
            }
            set
            {
                this.brimetoId = value;
            }
        }

        /// <summary>
        /// Used by the second constructor's listener container. Once Dispose has cleared the proxy,
        /// registering does nothing.
        /// </summary>
        private void AddConnectionStateChangedListener(ConnectionStateListener listener)
        {
            if (this._sensorProxy == null)
                return;
            this._sensorProxy.addConnectionStateChangedListener((IConnectionStateChangedListenerProxy)listener);
        }

        /// <summary>
        /// Same null guard as the add wrapper, so removing a handler after Dispose does not touch
        /// the destroyed proxy.
        /// </summary>
        private void RemoveConnectionStateChangedListener(ConnectionStateListener listener)
        {
            if (this._sensorProxy == null)
                return;
            this._sensorProxy.removeConnectionStateChangedListener((IConnectionStateChangedListenerProxy)listener);
        }

        private string brimetoId;
    }
}
