namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    /// <summary>
    /// This enum contains the search modes, <see cref="ISearchParameterMode"/>.
    /// </summary>
    public enum SearchMode
    {
        /// <summary>
        /// The targets are searched one by one.
        /// </summary>
        TargetByTarget,

        /// <summary>
        /// The targets are downloaded from the instrument.
        /// </summary>
        Download,

        /// <summary>
        /// A coarse search followed by a fine search.
        /// </summary>
        CoarseAndFine,
    }
}
