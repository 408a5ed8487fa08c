namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// The kind of a Bluetooth parameter.
    /// </summary>
    public enum BluetoothParameterType
    {
        /// <summary>
        /// A device address, see <see cref="IBluetoothParameterAddress"/>.
        /// </summary>
        Address,

        /// <summary>
        /// A COM port, see <see cref="IBluetoothParameterComPort"/>.
        /// </summary>
        ComPort
    }
}
