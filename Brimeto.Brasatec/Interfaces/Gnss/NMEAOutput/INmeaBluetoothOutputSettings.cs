namespace Brimeto.Brasatec.Interfaces.Gnss.NMEAOutput
{
    /// <summary>
    /// The settings of the NMEA output on a Bluetooth port.
    /// </summary>
    public interface INmeaBluetoothOutputSettings : INmeaOutputSettings
    {
    }
}
