namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// This enum contains the lock states of a prism target, <see cref="IPrismAdvancedTarget.State"/>.
    /// </summary>
    public enum TargetState
    {
        /// <summary>
        /// The target is ready and not locked.
        /// </summary>
        Ready,

        /// <summary>
        /// The instrument is busy locking onto the target.
        /// </summary>
        Busy,

        /// <summary>
        /// The instrument is locked onto the target.
        /// </summary>
        Locked,

        /// <summary>
        /// The instrument lost the lock to the target.
        /// </summary>
        Lost,
    }
}
