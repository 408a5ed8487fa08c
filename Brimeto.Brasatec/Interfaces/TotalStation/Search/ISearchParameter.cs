namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    /// <summary>
    /// The interface contains a parameter used to configure a search.
    /// </summary>
    public interface ISearchParameter
    {
        /// <summary>
        /// Gets the type for the parameter.
        /// </summary>
        SearchParameterType Type { get; }
    }
}
