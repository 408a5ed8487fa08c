namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// The interface of a prism target with working modes and a lock state.
    /// </summary>
    public interface IPrismAdvancedTarget : ITarget
    {
        /// <summary>
        /// Gets or sets the working mode.
        /// </summary>
        WorkingMode WorkingMode { get; set; }

        /// <summary>
        /// Gets the lock state of the target.
        /// </summary>
        TargetState State { get; }
    }
}
