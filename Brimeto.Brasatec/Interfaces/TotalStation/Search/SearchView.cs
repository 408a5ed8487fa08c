namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    /// <summary>
    /// This enum contains the search views, <see cref="ISearchParameterView"/>. The values a driver supports are
    /// given by its search parameter.
    /// </summary>
    public enum SearchView
    {
    }
}
