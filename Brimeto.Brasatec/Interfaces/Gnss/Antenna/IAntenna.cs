namespace Brimeto.Brasatec.Interfaces.Gnss.Antenna
{
    /// <summary>
    /// A GNSS antenna.
    /// </summary>
    public interface IAntenna
    {
        /// <summary>
        /// Gets the type of the antenna.
        /// </summary>
        /// <value>The type of the antenna.</value>
        AntennaType Type { get; }

        /// <summary>
        /// Gets the id of the antenna.
        /// </summary>
        /// <value>The id of the antenna.</value>
        int ID { get; }

        /// <summary>
        /// Gets the serial number of the antenna.
        /// </summary>
        /// <value>The serial number of the antenna.</value>
        string SerialNumber { get; }
    }
}
