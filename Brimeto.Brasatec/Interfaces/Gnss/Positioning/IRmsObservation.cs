namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.Rms"/>: the RMS value.
    /// </summary>
    public interface IRmsObservation : IObservation
    {
        /// <summary>
        /// Gets the rms.
        /// </summary>
        double Rms { get; }
    }
}
