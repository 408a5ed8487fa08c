namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.Precision"/>: the horizontal and vertical
    /// precision.
    /// </summary>
    public interface IPrecisionObservation : IObservation
    {
        /// <summary>
        /// Gets the vertical precision.
        /// </summary>
        double VerticalPrecision { get; }

        /// <summary>
        /// Gets the horizontal precision.
        /// </summary>
        double HorizontalPrecision { get; }
    }
}
