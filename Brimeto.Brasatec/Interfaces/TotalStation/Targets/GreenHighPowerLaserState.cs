namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// This enum contains the states of the green high power laser.
    /// </summary>
    public enum GreenHighPowerLaserState
    {
        /// <summary>
        /// The laser works.
        /// </summary>
        Ok,

        /// <summary>
        /// The laser was shut down to prevent overheating.
        /// </summary>
        OverheatPreventive,

        /// <summary>
        /// The laser temperature is out of range.
        /// </summary>
        Temperature,

        /// <summary>
        /// The laser needs service.
        /// </summary>
        Service,
    }
}
