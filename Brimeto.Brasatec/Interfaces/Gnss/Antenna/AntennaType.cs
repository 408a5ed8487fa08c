namespace Brimeto.Brasatec.Interfaces.Gnss.Antenna
{
    /// <summary>
    /// The type of an antenna.
    /// </summary>
    public enum AntennaType
    {
        /// <summary>
        /// The antenna built into the receiver.
        /// </summary>
        Internal,

        /// <summary>
        /// An antenna connected to the receiver.
        /// </summary>
        External
    }
}
