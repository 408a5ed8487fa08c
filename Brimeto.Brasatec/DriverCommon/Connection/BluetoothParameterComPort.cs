using Brimeto.Brasatec.Connection;

namespace Brimeto.Brasatec.DriverCommon.Connection
{
    /// <summary>
    /// Bluetooth parameter holding the COM port of a paired device.
    /// </summary>
    public class BluetoothParameterComPort : IBluetoothParameterComPort
    {
        /// <inheritdoc/>
        public int Port { get; set; }

        /// <inheritdoc/>
        public BluetoothParameterType Type => BluetoothParameterType.ComPort;
    }
}
