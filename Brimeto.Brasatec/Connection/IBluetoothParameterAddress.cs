namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// Bluetooth parameter holding a device address.
    /// </summary>
    public interface IBluetoothParameterAddress : IBluetoothParameter
    {
        /// <summary>
        /// Gets or sets the device address, 12 letters and digits.
        /// </summary>
        string Address { get; set; }
    }
}
