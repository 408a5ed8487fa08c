namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.RtkStatus"/>: the RTK error status.
    /// </summary>
    public interface IRtkStatusObservation : IObservation
    {
        /// <summary>
        /// Gets the RTK error status.
        /// </summary>
        RTKErrorStatus RTKErrorStatus { get; }
    }
}
