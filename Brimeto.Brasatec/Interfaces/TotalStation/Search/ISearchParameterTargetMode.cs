namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    /// <summary>
    /// The interface contains the search parameter for the target mode.
    /// </summary>
    public interface ISearchParameterTargetMode : ISearchParameter
    {
        /// <summary>
        /// Gets or sets the target mode.
        /// </summary>
        TargetMode TargetMode { get; set; }
    }
}
