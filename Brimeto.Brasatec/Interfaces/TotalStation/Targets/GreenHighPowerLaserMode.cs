namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// This enum contains the modes of the green high power laser.
    /// </summary>
    public enum GreenHighPowerLaserMode
    {
        /// <summary>
        /// The laser is off.
        /// </summary>
        Off,

        /// <summary>
        /// The laser runs at low power.
        /// </summary>
        Low,

        /// <summary>
        /// The laser runs at high power.
        /// </summary>
        High,
    }
}
