namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    /// <summary>
    /// The interface contains the search parameter for a search window relative to the current direction.
    /// </summary>
    public interface ISearchParameterRelativeAngles : ISearchParameter
    {
        /// <summary>
        /// Gets or sets the horizontal angle in radians, between <see cref="HorizontalAngleMinimum"/> and <see cref="HorizontalAngleMaximum"/>.
        /// </summary>
        double HorizontalAngle { get; set; }

        /// <summary>
        /// Gets or sets the vertical angle in radians, between <see cref="VerticalAngleMinimum"/> and <see cref="VerticalAngleMaximum"/>.
        /// </summary>
        double VerticalAngle { get; set; }

        /// <summary>
        /// Gets the minimum of the vertical angle in radians.
        /// </summary>
        double VerticalAngleMinimum { get; }

        /// <summary>
        /// Gets the maximum of the vertical angle in radians.
        /// </summary>
        double VerticalAngleMaximum { get; }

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
