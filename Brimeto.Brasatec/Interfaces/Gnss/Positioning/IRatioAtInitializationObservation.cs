namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.RatioAtInitialization"/>: the ratio at RTK
    /// initialization.
    /// </summary>
    public interface IRatioAtInitializationObservation : IObservation
    {
        /// <summary>
        /// Gets the ratio.
        /// </summary>
        double Ratio { get; }
    }
}
