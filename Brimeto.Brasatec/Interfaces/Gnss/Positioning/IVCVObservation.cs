namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.VCV"/>: the variance-covariance matrix.
    /// </summary>
    public interface IVCVObservation : IObservation
    {
        /// <summary>
        /// Gets Variance of N. Is 0.0 of not available.
        /// </summary>
        double VCVxx { get; }

        /// <summary>
        /// Gets Covariance of N and E (usually 0). Is 0.0 of not available.
        /// </summary>
        double VCVxy { get; }

        /// <summary>
        /// Gets Covariance of h and N (usually 0). Is 0.0 of not available.
        /// </summary>
        double VCVxz { get; }

        /// <summary>
        /// Gets Variance of E. Is 0.0 of not available.
        /// </summary>
        double VCVyy { get; }

        /// <summary>
        /// Gets Covariance of h and E (usually 0). Is 0.0 of not available.
        /// </summary>
        double VCVyz { get; }

        /// <summary>
        /// Gets Variance of h. Is 0.0 of not available.
        /// </summary>
        double VCVzz { get; }

        /// <summary>
        /// Gets the unit variance, computed by the calculated GNSS recice. Is 0.0 of not available.
        /// </summary>
        double UnitVariance { get; }
    }
}
