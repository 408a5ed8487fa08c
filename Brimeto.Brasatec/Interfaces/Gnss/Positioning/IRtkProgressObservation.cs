namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.RtkProgress"/>: the RTK progress.
    /// </summary>
    public interface IRtkProgressObservation : IObservation
    {
        /// <summary>
        /// Gets the RTK progress status.
        /// </summary>
        RTKProgressStatus RTKProgressStatus { get; }
    }
}
