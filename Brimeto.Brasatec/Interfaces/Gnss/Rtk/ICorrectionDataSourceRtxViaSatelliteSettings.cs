namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The settings of the RTX service received from satellites.
    /// </summary>
    public interface ICorrectionDataSourceRtxViaSatelliteSettings : ICorrectionDataSource
    {
    }
}
