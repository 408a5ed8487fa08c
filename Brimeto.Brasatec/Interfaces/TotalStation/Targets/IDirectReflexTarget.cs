namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// The interface of a direct reflex (reflectorless) target.
    /// </summary>
    public interface IDirectReflexTarget : ITarget
    {
        /// <summary>
        /// Gets or sets whether the laser pointer is switched on.
        /// </summary>
        bool UseLaserPointer { get; set; }

        /// <summary>
        /// Gets whether the instrument has a laser pointer.
        /// </summary>
        bool IsLaserSupported { get; }
    }
}
