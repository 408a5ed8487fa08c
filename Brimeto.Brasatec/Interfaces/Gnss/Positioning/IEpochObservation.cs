namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.Epoch"/>: the epoch counter.
    /// </summary>
    public interface IEpochObservation : IObservation
    {
        /// <summary>
        /// Gets the epoch.
        /// </summary>
        int Epoch { get; }
    }
}
