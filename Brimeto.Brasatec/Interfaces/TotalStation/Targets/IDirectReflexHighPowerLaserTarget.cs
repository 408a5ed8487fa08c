namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// The interface of a direct reflex target measured with the high power laser.
    /// </summary>
    public interface IDirectReflexHighPowerLaserTarget : IDirectReflexTarget
    {
        /// <summary>
        /// Gets the offset of the laser.
        /// </summary>
        double LaserOffset { get; }
    }
}
