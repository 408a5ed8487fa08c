/*
 * Supplies default sensor behaviour on top of a small set of abstract members: subclasses
 * implement connect, cancel, disconnect, capability lists, interface lookup, disposal and a
 * Logger, and this base derives the rest from them. Begin/End pairs pass the synchronous
 * operations to AsyncHelper, and the IsSupported and IsLicensed checks query the subclass lists on
 * every call. All connection changes go through the protected ConnectionState setter, which fires
 * DisconnectRequested, the OnConnected and OnDisconnecting hooks and ConnectionStateChanged in a
 * fixed order. Logging helpers forward to the subclass Logger when one exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Connection;

namespace Brimeto.Brasatec.DriverCommon
{
    #region Class: SensorBase

    /// <summary>
    /// Abstract class implementing the ISensor interface to provide a default behavior.
    /// </summary>
    public abstract class SensorBase : ISensor
    {
        #region Event Declarations

        public virtual event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged;
        public event EventHandler DisconnectRequested;
        public virtual event EventHandler<SensorErrorEventArgs> ErrorOccurred;

        #endregion

        #region Properties

        public ConnectionSettings ConnectionSettings { get; protected set; }

        public virtual ConnectionState ConnectionState
        {
            get => _connectionState;

            // This setter is the only place that changes _connectionState; setting the current
            // value again returns at once, so no hook or event fires for a repeated value.
            protected set
            {
                if (value == _connectionState)
                {
                    return;
                }

                // Raised before the field changes, so DisconnectRequested handlers that read
                // ConnectionState still see Connected.
                if (value == ConnectionState.Disconnecting && _connectionState == ConnectionState.Connected)
                {
                    OnDisconnectRequested();
                }

                var oldConnectionState = _connectionState;
                _connectionState = value;

                // OnConnected runs only for Connecting to Connected; for example, Disconnected to
                // Connected still updates the state and raises ConnectionStateChanged but skips
                // this hook.
                if (value == ConnectionState.Connected && oldConnectionState == ConnectionState.Connecting)
                {
                    OnConnected();
                }

                // OnDisconnecting runs after the field update, so overrides see Disconnecting,
                // unlike the DisconnectRequested handlers above.
                if (value == ConnectionState.Disconnecting && oldConnectionState == ConnectionState.Connected)
                {
                    OnDisconnecting();
                }

                // Copied to a local so a handler unsubscribed between the null check and the call
                // cannot make the invocation hit null; raised last, after both hooks.
                var eventHandler = ConnectionStateChanged;
                eventHandler?.Invoke(this, new ConnectionStateChangedEventArgs(this, _connectionState));
            }
        }

        #endregion

        #region ISensor implementation

        public abstract IConnectionParameter CreateConnectionParameter(ConnectionParameterType connectionParameterType);
        public abstract void Connect(ConnectionSettings connectionSettings);
        public abstract void CancelConnect();
        public abstract void Disconnect();
        public abstract void Disconnect(DisconnectMode disconnectMode);
        public abstract IEnumerable<DisconnectMode> ListSupportedDisconnectModes();
        public abstract IEnumerable<ConnectionType> ListSupportedConnectionTypes();
        public abstract IEnumerable<ConnectionParameterType> ListSupportedConnectionParameterTypes(ConnectionType connectionType);
        public abstract T GetInterface<T>() where T : class, IBrasatecInterface;
        public abstract IEnumerable<InterfaceType> ListSupportedInterfaceTypes();

        /// <summary>
        /// Hands the abstract Connect to AsyncHelper with the settings as its argument; pair it
        /// with EndConnect on the returned IAsyncResult.
        /// </summary>
        public virtual IAsyncResult BeginConnect(ConnectionSettings connectionSettings, AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<ConnectionSettings>(Connect, connectionSettings, callback, state);
        }

        public virtual IAsyncResult BeginConnect(ConnectionSettings connectionSettings, AsyncCallback callback) =>
            BeginConnect(connectionSettings, callback, null);


        public virtual void EndConnect(IAsyncResult asyncResult) => AsyncHelper.EndMethod(asyncResult);

        public virtual IAsyncResult BeginCancelConnect(AsyncCallback callback, object state) =>
            AsyncHelper.BeginMethod(CancelConnect, callback, state);

        public virtual IAsyncResult BeginCancelConnect(AsyncCallback callback) =>
            BeginCancelConnect(callback, null);

        public virtual void EndCancelConnect(IAsyncResult asyncResult) => AsyncHelper.EndMethod(asyncResult);

        /// <summary>
        /// The generic BeginMethod picks the Disconnect(DisconnectMode) overload here, while
        /// BeginDisconnect(callback, state) below picks the parameterless Disconnect.
        /// </summary>
        public virtual IAsyncResult BeginDisconnect(DisconnectMode disconnectMode, AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<DisconnectMode>(Disconnect, disconnectMode, callback, state);
        }

        public virtual IAsyncResult BeginDisconnect(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(Disconnect, callback, state);
        }


        public virtual IAsyncResult BeginDisconnect(AsyncCallback callback) =>
            BeginDisconnect(callback, null);

        public virtual IAsyncResult BeginDisconnect(DisconnectMode disconnectMode, AsyncCallback callback) =>
            BeginDisconnect(disconnectMode, callback, null);

        public virtual void EndDisconnect(IAsyncResult asyncResult) => AsyncHelper.EndMethod(asyncResult);

        /// <summary>
        /// Each IsSupported overload rebuilds the list from the subclass and scans it with
        /// Contains, so the cost grows with the list and matching uses the elements' own equality.
        /// </summary>
        public virtual bool IsSupported(DisconnectMode disconnectMode) =>
            ListSupportedDisconnectModes().Contains(disconnectMode);

        public virtual bool IsSupported(ConnectionType connectionType) =>
           ListSupportedConnectionTypes().Contains(connectionType);

        public virtual bool IsSupported(ConnectionType connectionType, ConnectionParameterType connectionParametertype) =>
            ListSupportedConnectionParameterTypes(connectionType).Contains(connectionParametertype);

        /// <summary>
        /// The interfaceType argument is not used; the type parameter alone chooses the result.
        /// </summary>
        public virtual TBrasatecInterface GetInterface<TBrasatecInterface>(InterfaceType<TBrasatecInterface> interfaceType) where TBrasatecInterface : class, IBrasatecInterface =>
           GetInterface<TBrasatecInterface>();

        public virtual bool IsSupported(InterfaceType interfaceType)
        {
            // Null throws instead of returning false, while the generic overloads take no argument
            // to check.
            if (interfaceType == null)
            {
                throw new ArgumentNullException("interfaceType");
            }

            return ListSupportedInterfaceTypes().Contains(interfaceType);
        }

        public virtual bool IsSupported<TBrasatecInterface>() where TBrasatecInterface : class, IBrasatecInterface
        {
            var supportedTypes = ListSupportedInterfaceTypes();
            // This matches entries whose runtime type is InterfaceType<TBrasatecInterface> or derives
            // from it. A different InterfaceType instance for the same interface is not needed.
            var results = supportedTypes.OfType<InterfaceType<TBrasatecInterface>>();

            return results.Any();
        }

        /// <summary>
        /// By default every supported type counts as licensed, so IsLicensed gives the same answers
        /// as IsSupported until a subclass overrides this list.
        /// </summary>
        public virtual IEnumerable<InterfaceType> ListLicensedInterfaceTypes() =>
            ListSupportedInterfaceTypes();

        public virtual bool IsLicensed(InterfaceType interfaceType)
        {
            if (interfaceType == null)
            {
                throw new ArgumentNullException("interfaceType");
            }

            var licensedTypes = ListLicensedInterfaceTypes();
            return licensedTypes.Contains(interfaceType);
        }

        public virtual bool IsLicensed<TBrasatecInterface>() where TBrasatecInterface : class, IBrasatecInterface
        {
            var licensedTypes = ListLicensedInterfaceTypes();
            // Uses the same runtime-type match as IsSupported<T>, applied to the licensed list.
            var results = licensedTypes.OfType<InterfaceType<TBrasatecInterface>>();
            return results.Any();
        }

        #endregion

        #region IDisposable Implementation

        /// <summary>
        /// Calls the subclass Dispose(true) and then suppresses finalization, so a finalizer, if a
        /// subclass declares one, does not run after explicit disposal.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        protected abstract void Dispose(bool disposing);

        protected virtual void OnConnected()
        {

        }

        protected virtual void OnDisconnecting() { }

        /// <summary>
        /// Protected, so only the sensor itself raises ErrorOccurred; nothing in this class calls
        /// it.
        /// </summary>
        protected void OnErrorOccurred(SensorErrorEventArgs e)
        {
            var eventHandler = ErrorOccurred;
            eventHandler?.Invoke(this, e);
        }

        protected abstract Logger Logger { get; }

        public void InfoLog(string tag, string format, params object[] args)
        {
            // Each logging helper writes only when the subclass returns a Logger; with null the
            // message is dropped without error.
            if (Logger != null)
            {
                Logger.Info(tag, format,args);
            }
        }

        public void DebugLog(string tag, string format, params object[] args)
        {
            if (Logger != null)
            {
                Logger.Debug(tag, format, args);
            }
        }

        public void ErrorLog(string tag, string format, params object[] args)
        {
            if (Logger != null)
            {
                Logger.Error(tag, format, args);
            }
        }
        public void ErrorLog(string tag, Exception ex, string format, params object[] args)
        {
            if (Logger != null)
            {
                Logger.Error(tag, ex, format, args);
            }
        }

        public void WarnLog(string tag, string format, params object[] args)
        {
            if (Logger != null)
            {
                Logger.Warn(tag, format, args);
            }
        }

        /// <summary>
        /// Private, so only the ConnectionState setter raises DisconnectRequested, on a Connected
        /// to Disconnecting change.
        /// </summary>
        void OnDisconnectRequested()
        {
            var handler = DisconnectRequested;
            handler?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Every new sensor starts Disconnected, so its first transition goes through the setter
        /// from that state.
        /// </summary>
        private ConnectionState _connectionState = ConnectionState.Disconnected;
    }

    #endregion Class: SensorBase
}
