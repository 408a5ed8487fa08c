namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The settings of the SBAS corrections.
    /// </summary>
    public interface ICorrectionDataSourceSBASSettings : ICorrectionDataSource
    {
    }
}
