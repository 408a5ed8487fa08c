namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    /// <summary>
    /// The interface contains the search parameter for the search view.
    /// </summary>
    public interface ISearchParameterView : ISearchParameter
    {
        /// <summary>
        /// Gets or sets the search view.
        /// </summary>
        SearchView View { get; set; }
    }
}
