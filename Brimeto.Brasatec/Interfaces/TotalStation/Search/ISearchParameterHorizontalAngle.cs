namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    /// <summary>
    /// The interface contains the search parameter for a search over a horizontal angle range.
    /// </summary>
    public interface ISearchParameterHorizontalAngle : ISearchParameter
    {
        /// <summary>
        /// Gets or sets the horizontal angle in radians, between <see cref="HorizontalAngleMinimum"/> and <see cref="HorizontalAngleMaximum"/>.
        /// </summary>
        double HorizontalAngle { get; set; }

        /// <summary>
        /// Gets the minimum of the horizontal angle in radians.
        /// </summary>
        double HorizontalAngleMinimum { get; }

        /// <summary>
        /// Gets the maximum of the horizontal angle in radians.
        /// </summary>
        double HorizontalAngleMaximum { get; }
    }
}
