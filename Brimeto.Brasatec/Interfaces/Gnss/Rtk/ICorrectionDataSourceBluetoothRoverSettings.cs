using Brimeto.Brasatec.Interfaces.Gnss;

namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The settings of a rover that receives corrections over Bluetooth.
    /// </summary>
    public interface ICorrectionDataSourceBluetoothRoverSettings : ICorrectionDataSourceBluetoothSettings
    {
        /// <summary>
        /// Loads the Bluetooth devices.
        /// </summary>
        /// <returns></returns>
        BluetoothDeviceListContainer LoadBluetoothDevices();

        /// <summary>
        /// Begins the load bluetooth devices.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns></returns>
        System.IAsyncResult BeginLoadBluetoothDevices(System.AsyncCallback callback, object state);

        /// <summary>
        /// Begins the load bluetooth devices.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        System.IAsyncResult BeginLoadBluetoothDevices(System.AsyncCallback callback);

        /// <summary>
        /// Ends the load bluetooth devices.
        /// </summary>
        /// <param name="asyncResult">The <see cref="System.IAsyncResult" /> object returned by BeginLoadBluetoothDevices.</param>
        /// <returns></returns>
        BluetoothDeviceListContainer EndLoadBluetoothDevices(System.IAsyncResult asyncResult);

        /// <summary>
        /// Reconnects this instance.
        /// </summary>
        void ReconnectBluetoothDevice();

        /// <summary>
        /// Begins the reconnect bluetooth device.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns></returns>
        System.IAsyncResult BeginReconnectBluetoothDevice(System.AsyncCallback callback, object state);

        /// <summary>
        /// Begins the reconnect bluetooth device.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        System.IAsyncResult BeginReconnectBluetoothDevice(System.AsyncCallback callback);

        /// <summary>
        /// Ends the reconnect bluetooth device.
        /// </summary>
        /// <param name="asyncResult">The <see cref="System.IAsyncResult" /> object returned by <see cref="ICorrectionDataSourceBluetoothRoverSettings.BeginReconnectBluetoothDevice" />.</param>
        /// <returns></returns>
        void EndReconnectBluetoothDevice(System.IAsyncResult asyncResult);

        /// <summary>
        /// Gets or sets the bluetooth address of the base station device.
        /// </summary>
        /// <value>
        /// The bluetooth address.
        /// </value>
        string BluetoothAddress { get; set; }

        /// <summary>
        /// Gets or sets the index of the base station.
        /// </summary>
        /// <value>
        /// The index of the base station.
        /// </value>
        short BaseStationIndex { get; set; }
    }
}
