namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The settings of an external GSM modem.
    /// </summary>
    public interface ICorrectionDataSourceGSMSettings : ICorrectionDataSourceGSMBaseSettings
    {
        /// <summary>
        /// Gets or sets the hang up command.
        /// </summary>
        string HangUpCommand { get; set; }
    }
}
