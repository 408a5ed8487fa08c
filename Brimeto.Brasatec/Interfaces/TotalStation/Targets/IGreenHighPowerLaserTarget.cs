namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// The interface of the green high power laser target.
    /// </summary>
    public interface IGreenHighPowerLaserTarget : ITarget
    {
        /// <summary>
        /// Gets or sets the laser mode.
        /// </summary>
        GreenHighPowerLaserMode LaserMode { get; set; }

        /// <summary>
        /// Gets or sets the distance in meters.
        /// </summary>
        double Distance { get; set; }

        /// <summary>
        /// Gets the state of the laser.
        /// </summary>
        GreenHighPowerLaserState State { get; }
    }
}
