namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The settings of a direct IP correction source.
    /// </summary>
    public interface ICorrectionDataSourceDirectIPSettings : ICorrectionDataSourceTCPSettings
    {
    }
}
