namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A Bluetooth device found by the receiver.
    /// </summary>
    public interface IBluetoothDevice
    {
        /// <summary>
        /// Gets the name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the address.
        /// </summary>
        string Address { get; }
    }
}
