namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// Holds the Bluetooth parameter of a link, a device address or a COM port, and creates them.
    /// </summary>
    public interface IBluetoothSettings
    {
        /// <summary>
        /// Gets or sets the Bluetooth parameter.
        /// </summary>
        IBluetoothParameter BluetoothParameter { get; set; }

        /// <summary>
        /// Creates a checked device address parameter from 12 letters and digits, for example
        /// "001A7DDA7113".
        /// </summary>
        IBluetoothParameterAddress CreateBluetoothParameter(string address);

        /// <summary>
        /// Creates a COM port parameter.
        /// </summary>
        IBluetoothParameterComPort CreateBluetoothParameter(int port);
    }
}
