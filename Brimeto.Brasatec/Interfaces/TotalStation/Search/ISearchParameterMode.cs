namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    /// <summary>
    /// The interface contains the search parameter for the search mode.
    /// </summary>
    public interface ISearchParameterMode : ISearchParameter
    {
        /// <summary>
        /// Gets or sets the search mode.
        /// </summary>
        SearchMode Mode { get; set; }
    }
}
