namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation delivered by the positioning interface.
    /// </summary>
    public interface IObservation
    {
        /// <summary>
        /// Gets the type of the observation.
        /// </summary>
        ObservationType ObservationType { get; }
    }
}
