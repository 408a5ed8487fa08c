namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A correction data source reached over Bluetooth.
    /// </summary>
    public interface ICorrectionDataSourceBluetoothSettings : ICorrectionDataSourceAdvanced
    {
    }
}
