namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The Bluetooth devices found by the receiver.
    /// </summary>
    public class BluetoothDeviceListContainer
    {
    }
}
