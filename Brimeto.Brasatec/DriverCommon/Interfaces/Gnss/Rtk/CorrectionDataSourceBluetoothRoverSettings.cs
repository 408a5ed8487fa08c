using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Bluetooth Rover settings.
    /// </summary>
    /// <seealso cref="Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk.CorrectionDataSourceBluetoothSettings" />
    /// <seealso cref="Brimeto.Brasatec.Interfaces.Gnss.Rtk.ICorrectionDataSourceBluetoothRoverSettings" />
    public class CorrectionDataSourceBluetoothRoverSettings : CorrectionDataSourceBluetoothSettings, ICorrectionDataSourceBluetoothRoverSettings
    {
        /// <summary>
        /// Both delegates are supplied by the driver and are called without any null check, so
        /// passing null makes the matching call throw NullReferenceException.
        /// </summary>
        private readonly System.Func<BluetoothDeviceListContainer> loadBluetoothDevicesDelegate;
        private readonly System.Action reconnectDelegate;
        private string bluetoothAddress;
        private short stationIndex;

        /// <summary>
        /// Initializes a new instance of the <see cref="CorrectionDataSourceBluetoothRoverSettings"/> class.
        /// </summary>
        /// <param name="correctionDataFormats">The correction data formats.</param>
        /// <param name="loadBluetoothDevicesDelegate">The load bluetooth devices delegate.</param>
        /// <param name="reconnectDelegate">The reconnect delegate.</param>
        public CorrectionDataSourceBluetoothRoverSettings(IEnumerable<CorrectionDataFormat> correctionDataFormats, System.Func<BluetoothDeviceListContainer> loadBluetoothDevicesDelegate,
            System.Action reconnectDelegate)
            : base(correctionDataFormats)
        {
            this.loadBluetoothDevicesDelegate = loadBluetoothDevicesDelegate;
            this.reconnectDelegate = reconnectDelegate;
        }

        /// <summary>
        /// Loads the Bluetooth devices.
        /// </summary>
        /// <returns></returns>
        public BluetoothDeviceListContainer LoadBluetoothDevices()
        {
            // Runs synchronously on the caller's thread; any exception from the driver delegate
            // reaches the caller.
            return loadBluetoothDevicesDelegate();
        }

        /// <summary>
        /// Begins the load bluetooth devices.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns></returns>
        public virtual System.IAsyncResult BeginLoadBluetoothDevices(System.AsyncCallback callback, object state)
        {
            // Wraps the synchronous load; on completion the result is read with
            // EndLoadBluetoothDevices.
            return AsyncHelper.BeginMethod(LoadBluetoothDevices, callback, state);
        }

        /// <summary>
        /// Begins the load bluetooth devices.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        public virtual System.IAsyncResult BeginLoadBluetoothDevices(System.AsyncCallback callback)
        {
            return BeginLoadBluetoothDevices(callback, null);
        }

        /// <summary>
        /// Ends the load bluetooth devices.
        /// </summary>
        /// <param name="asyncResult">The <see cref="System.IAsyncResult" /> object returned by BeginLoadBluetoothDevices.</param>
        /// <returns></returns>
        public BluetoothDeviceListContainer EndLoadBluetoothDevices(System.IAsyncResult asyncResult)
        {
            // Typed EndMethod must match the BluetoothDeviceListContainer result that the begin
            // call produces.
            return AsyncHelper.EndMethod<BluetoothDeviceListContainer>(asyncResult);
        }
        /// <summary>
        /// Reconnects this instance.
        /// </summary>
        public void ReconnectBluetoothDevice()
        {
            // What reconnecting does is entirely up to the driver delegate.
            reconnectDelegate();
        }
        /// <summary>
        /// Begins the reconnect bluetooth device.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns></returns>
        public virtual System.IAsyncResult BeginReconnectBluetoothDevice(System.AsyncCallback callback, object state)
        {
            // Passes the delegate itself rather than ReconnectBluetoothDevice, so an override of
            // that method is not used by the async path.
            return AsyncHelper.BeginMethod(reconnectDelegate, callback, state);
        }

        /// <summary>
        /// Begins the reconnect bluetooth device.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        public virtual System.IAsyncResult BeginReconnectBluetoothDevice(System.AsyncCallback callback)
        {
            // Goes straight to AsyncHelper instead of the two-argument overload, so overriding
            // that overload does not change this path.
            return AsyncHelper.BeginMethod(reconnectDelegate, callback, null);
        }

        /// <summary>
        /// Ends the reconnect bluetooth device.
        /// </summary>
        /// <param name="asyncResult">The <see cref="System.IAsyncResult" /> object returned by <see cref="ICorrectionDataSourceBluetoothRoverSettings.BeginReconnectBluetoothDevice" />.</param>
        /// <returns></returns>
        public void EndReconnectBluetoothDevice (System.IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Gets or sets the bluetooth address of the base station device.
        /// </summary>
        /// <value>
        /// The bluetooth address.
        /// </value>
        public virtual string BluetoothAddress
        {
            // Stored as given; the address format is not checked.
            get { return bluetoothAddress; }
            set { bluetoothAddress = value; }
        }

        /// <summary>
        /// Gets or sets the index of the base station.
        /// </summary>
        /// <value>
        /// The index of the base station.
        /// </value>
        public virtual short BaseStationIndex
        {
            // The default is 0 until it is set.
            get { return stationIndex; }
            set { stationIndex = value; }
        }

        /// <summary>
        /// Identifier of the correction input source. Contains information if it is for instance an Ntrip Server.
        /// </summary>
        public override CorrectionDataSourceType Type
        {
            // Rover settings report the BluetoothRover type, even though they share the Bluetooth base
            // class with the base settings.
            get { return CorrectionDataSourceType.BluetoothRover; }
        }
    }
}
