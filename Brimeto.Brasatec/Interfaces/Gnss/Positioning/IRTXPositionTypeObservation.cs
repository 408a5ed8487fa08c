namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.RTXPositioningType"/>: the RTX position
    /// type.
    /// </summary>
    public interface IRTXPositionTypeObservation : IObservation
    {
        /// <summary>
        /// Gets the RTX position type.
        /// </summary>
        RTXPositionType RtxPositionType { get; }
    }
}
