namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A correction data source reached by radio.
    /// </summary>
    public interface ICorrectionDataSourceRadioSettings : ICorrectionDataSourceAdvanced
    {
    }
}
