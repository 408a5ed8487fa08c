using Brimeto.Brasatec.Connection;

namespace Brimeto.Brasatec.DriverCommon.Connection
{
    /// <summary>
    /// Bluetooth parameter holding a device address. <see cref="BluetoothSettingsBase"/> checks
    /// the address before it creates one.
    /// </summary>
    public class BluetoothParameterAddress : IBluetoothParameterAddress
    {
        /// <inheritdoc/>
        public string Address { get; set; }

        /// <inheritdoc/>
        public BluetoothParameterType Type => BluetoothParameterType.Address;
    }
}
