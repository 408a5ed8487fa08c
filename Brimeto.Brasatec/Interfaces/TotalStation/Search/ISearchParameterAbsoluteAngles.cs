namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    /// <summary>
    /// The interface contains the search parameter for a search between absolute horizontal angles.
    /// </summary>
    public interface ISearchParameterAbsoluteAngles : ISearchParameter
    {
        /// <summary>
        /// Gets or sets the horizontal angle where the search starts, in radians.
        /// </summary>
        double HorizontalStartAngle { get; set; }

        /// <summary>
        /// Gets or sets the horizontal angle where the search stops, in radians.
        /// </summary>
        double HorizontalStopAngle { get; set; }

        /// <summary>
        /// Gets or sets the vertical angle of the search, in radians.
        /// </summary>
        double VerticalAngle { get; set; }
    }
}
