namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The settings of a rover that receives corrections by radio.
    /// </summary>
    public interface ICorrectionDataSourceRadioRoverSettings : ICorrectionDataSourceRadioSettings
    {
        /// <summary>
        /// Gets or sets the base station index.
        /// </summary>
        short BaseStationIndex { get; set; }
    }
}
