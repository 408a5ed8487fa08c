namespace Brimeto.Brasatec.Interfaces.Debug
{
    /// <summary>
    /// Debug procedures that have a known name and meaning in every driver.
    /// </summary>
    public enum WellKnownDebugProcedure
    {
        /// <summary>
        /// Sets the sensor busy until <see cref="Release"/> runs.
        /// </summary>
        Busy,

        /// <summary>
        /// Ends the busy state set by <see cref="Busy"/>.
        /// </summary>
        Release
    }
}
