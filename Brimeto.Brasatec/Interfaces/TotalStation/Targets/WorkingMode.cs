namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// This enum contains the working modes of a prism target, <see cref="IPrismAdvancedTarget.WorkingMode"/>.
    /// </summary>
    public enum WorkingMode
    {
        /// <summary>
        /// No working mode is set.
        /// </summary>
        NotSet,

        /// <summary>
        /// Standard prism measurement.
        /// </summary>
        Standard,

        /// <summary>
        /// Long range prism measurement.
        /// </summary>
        LongRange,

        /// <summary>
        /// The instrument locks onto the prism and follows it.
        /// </summary>
        Autolock,
    }
}
