namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The settings of a base station that sends corrections over Bluetooth.
    /// </summary>
    public interface ICorrectionDataSourceBluetoothBaseSettings : ICorrectionDataSourceBluetoothSettings
    {
        /// <summary>
        /// Gets or sets the WGS84 base coordinates.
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
        /// Gets or sets the name of the RTK base station.
        /// </summary>
        /// <value>
        /// The name of the RTK base station.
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
        /// Gets or sets the base station index.
        /// </summary>
        /// <value>
        /// The RTK base station index.
        /// </value>
        short StationIndex { get; set; }
    }
}
