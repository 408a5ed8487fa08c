using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Connection;

namespace Brimeto.Brasatec
{
    /// <summary>
    /// A sensor (instrument) created by an <see cref="IDriver"/>: connects to the instrument and
    /// gives access to the interfaces it offers.
    /// </summary>
    public interface ISensor : IDisposable
    {
        /// <summary>
        /// Occurs when <see cref="ConnectionState"/> has changed.
        /// </summary>
        event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged;

        /// <summary>
        /// Occurs when the sensor reports an error outside of a call.
        /// </summary>
        event EventHandler<SensorErrorEventArgs> ErrorOccurred;

        /// <summary>
        /// Gets the settings of the current or last connection.
        /// </summary>
        ConnectionSettings ConnectionSettings { get; }

        /// <summary>
        /// Gets the state of the connection.
        /// </summary>
        ConnectionState ConnectionState { get; }

        /// <summary>
        /// Creates a connection parameter of the given type, with the sensor's default values.
        /// </summary>
        IConnectionParameter CreateConnectionParameter(ConnectionParameterType connectionParameterType);

        /// <summary>
        /// Connects to the instrument.
        /// </summary>
        void Connect(ConnectionSettings connectionSettings);

        /// <summary>
        /// Begins to connect to the instrument.
        /// </summary>
        IAsyncResult BeginConnect(ConnectionSettings connectionSettings, AsyncCallback callback, object state);

        /// <summary>
        /// Begins to connect to the instrument.
        /// </summary>
        IAsyncResult BeginConnect(ConnectionSettings connectionSettings, AsyncCallback callback);

        /// <summary>
        /// Waits for the end of <see cref="BeginConnect(ConnectionSettings, AsyncCallback, object)"/>
        /// and throws what the connect threw.
        /// </summary>
        void EndConnect(IAsyncResult asyncResult);

        /// <summary>
        /// Cancels a running connect.
        /// </summary>
        void CancelConnect();

        /// <summary>
        /// Begins to cancel a running connect.
        /// </summary>
        IAsyncResult BeginCancelConnect(AsyncCallback callback, object state);

        /// <summary>
        /// Begins to cancel a running connect.
        /// </summary>
        IAsyncResult BeginCancelConnect(AsyncCallback callback);

        /// <summary>
        /// Waits for the end of <see cref="BeginCancelConnect(AsyncCallback, object)"/>.
        /// </summary>
        void EndCancelConnect(IAsyncResult asyncResult);

        /// <summary>
        /// Disconnects from the instrument in the sensor's default mode.
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Disconnects from the instrument in the given mode.
        /// </summary>
        void Disconnect(DisconnectMode disconnectMode);

        /// <summary>
        /// Begins to disconnect in the given mode.
        /// </summary>
        IAsyncResult BeginDisconnect(DisconnectMode disconnectMode, AsyncCallback callback, object state);

        /// <summary>
        /// Begins to disconnect in the sensor's default mode.
        /// </summary>
        IAsyncResult BeginDisconnect(AsyncCallback callback, object state);

        /// <summary>
        /// Begins to disconnect in the sensor's default mode.
        /// </summary>
        IAsyncResult BeginDisconnect(AsyncCallback callback);

        /// <summary>
        /// Begins to disconnect in the given mode.
        /// </summary>
        IAsyncResult BeginDisconnect(DisconnectMode disconnectMode, AsyncCallback callback);

        /// <summary>
        /// Waits for the end of a BeginDisconnect and throws what the disconnect threw.
        /// </summary>
        void EndDisconnect(IAsyncResult asyncResult);

        /// <summary>
        /// Lists the disconnect modes of the sensor.
        /// </summary>
        IEnumerable<DisconnectMode> ListSupportedDisconnectModes();

        /// <summary>
        /// Lists the connection types of the sensor.
        /// </summary>
        IEnumerable<ConnectionType> ListSupportedConnectionTypes();

        /// <summary>
        /// Lists the connection parameter types of a connection type.
        /// </summary>
        IEnumerable<ConnectionParameterType> ListSupportedConnectionParameterTypes(ConnectionType connectionType);

        /// <summary>
        /// Lists the interfaces the sensor offers.
        /// </summary>
        IEnumerable<InterfaceType> ListSupportedInterfaceTypes();

        /// <summary>
        /// Lists the interfaces the licence allows.
        /// </summary>
        IEnumerable<InterfaceType> ListLicensedInterfaceTypes();

        /// <summary>
        /// Gets an interface of the connected sensor.
        /// </summary>
        T GetInterface<T>() where T : class, IBrasatecInterface;

        /// <summary>
        /// Gets the interface of the given key.
        /// </summary>
        TBrasatecInterface GetInterface<TBrasatecInterface>(InterfaceType<TBrasatecInterface> interfaceType) where TBrasatecInterface : class, IBrasatecInterface;

        /// <summary>
        /// Gets whether the sensor supports the disconnect mode.
        /// </summary>
        bool IsSupported(DisconnectMode disconnectMode);

        /// <summary>
        /// Gets whether the sensor supports the connection type.
        /// </summary>
        bool IsSupported(ConnectionType connectionType);

        /// <summary>
        /// Gets whether the sensor supports the connection parameter type on the connection type.
        /// </summary>
        bool IsSupported(ConnectionType connectionType, ConnectionParameterType connectionParametertype);

        /// <summary>
        /// Gets whether the sensor offers the interface.
        /// </summary>
        bool IsSupported(InterfaceType interfaceType);

        /// <summary>
        /// Gets whether the sensor offers the interface.
        /// </summary>
        bool IsSupported<TBrasatecInterface>() where TBrasatecInterface : class, IBrasatecInterface;

        /// <summary>
        /// Gets whether the licence allows the interface.
        /// </summary>
        bool IsLicensed(InterfaceType interfaceType);

        /// <summary>
        /// Gets whether the licence allows the interface.
        /// </summary>
        bool IsLicensed<TBrasatecInterface>() where TBrasatecInterface : class, IBrasatecInterface;
    }
}
