namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.PositionSigma"/>: the position sigmas and
    /// error ellipse.
    /// </summary>
    public interface IPositionSigmaObservation : IObservation
    {
        /// <summary>
        /// Gets the sigma north.
        /// </summary>
        double SigmaNorth { get; }

        /// <summary>
        /// Gets the sigma east.
        /// </summary>
        double SigmaEast { get; }

        /// <summary>
        /// Gets the sigma height.
        /// </summary>
        double SigmaHeight { get; }

        /// <summary>
        /// Gets the covariance NE.
        /// </summary>
        double CovarianceNE { get; }

        /// <summary>
        /// Gets the semi major axis.
        /// </summary>
        double SemiMajorAxis { get; }

        /// <summary>
        /// Gets the semi minor axis.
        /// </summary>
        double SemiMinorAxis { get; }

        /// <summary>
        /// Gets the orientation.
        /// </summary>
        double Orientation { get; }
    }
}
