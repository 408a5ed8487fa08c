namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// Bluetooth parameter holding a COM port.
    /// </summary>
    public interface IBluetoothParameterComPort : IBluetoothParameter
    {
        /// <summary>
        /// Gets or sets the number of the COM port.
        /// </summary>
        int Port { get; set; }
    }
}
