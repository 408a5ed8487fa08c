namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    /// <summary>
    /// This enum contains the states of a search.
    /// </summary>
    public enum SearchState
    {
        /// <summary>
        /// No search is running; a search may be started.
        /// </summary>
        Ready,

        /// <summary>
        /// A search is running.
        /// </summary>
        Busy,

        /// <summary>
        /// The search completed.
        /// </summary>
        Completed,

        /// <summary>
        /// A running search is being cancelled.
        /// </summary>
        AbortInProgress,
    }
}
