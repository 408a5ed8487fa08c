namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The activity of the logging.
    /// </summary>
    public enum LogActivityState
    {
        /// <summary>
        /// Nothing is logged.
        /// </summary>
        Inactive,

        /// <summary>
        /// Data is logged.
        /// </summary>
        Active
    }
}
