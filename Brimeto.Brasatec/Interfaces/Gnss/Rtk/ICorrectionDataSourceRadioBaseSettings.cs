namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The settings of a base station that sends corrections by radio.
    /// </summary>
    public interface ICorrectionDataSourceRadioBaseSettings : ICorrectionDataSourceRadioSettings
    {
        /// <summary>
        /// Gets or sets the coordinates.
        /// </summary>
        Coordinates Coordinates { get; set; }

        /// <summary>
        /// Gets or sets the antenna height.
        /// </summary>
        double AntennaHeight { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the station index.
        /// </summary>
        short StationIndex { get; set; }
    }
}
