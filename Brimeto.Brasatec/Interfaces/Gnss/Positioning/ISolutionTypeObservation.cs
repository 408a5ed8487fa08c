namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.SolutionType"/>: the solution type.
    /// </summary>
    public interface ISolutionTypeObservation : IObservation
    {
        /// <summary>
        /// Gets the solution type.
        /// </summary>
        SolutionType SolutionType { get; }
    }
}
