namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The settings of a base station that sends corrections over direct IP.
    /// </summary>
    public interface ICorrectionDataSourceDirectIPBaseSettings : ICorrectionDataSourceDirectIPSettings
    {
        /// <summary>
        /// Gets or sets the coordinates.
        /// </summary>
        /// <value>
        /// The coordinates.
        /// </value>
        Coordinates Coordinates { get; set; }

        /// <summary>
        /// Gets or sets the antenna height.
        /// </summary>
        /// <value>
        /// The antenna height.
        /// </value>
        double AntennaHeight { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the base station code (station-ID).
        /// </summary>
        /// <value>
        /// The code of the RTK base station.
        /// </value>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the index of the station.
        /// </summary>
        /// <value>
        /// The index of the station.
        /// </value>
        short StationIndex { get; set; }
    }
}
