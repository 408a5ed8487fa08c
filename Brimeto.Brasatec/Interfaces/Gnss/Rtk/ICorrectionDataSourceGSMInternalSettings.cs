namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The settings of the internal GSM modem.
    /// </summary>
    public interface ICorrectionDataSourceGSMInternalSettings : ICorrectionDataSourceGSMBaseSettings
    {
    }
}
