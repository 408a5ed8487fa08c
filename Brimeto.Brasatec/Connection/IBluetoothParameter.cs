namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// A Bluetooth parameter: a device address or a COM port.
    /// </summary>
    public interface IBluetoothParameter
    {
        /// <summary>
        /// Gets the kind of the parameter.
        /// </summary>
        BluetoothParameterType Type { get; }
    }
}
