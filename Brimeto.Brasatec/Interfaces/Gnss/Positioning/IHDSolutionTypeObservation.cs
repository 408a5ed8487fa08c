namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.HDSolutionType"/>: the HD solution type.
    /// </summary>
    public interface IHDSolutionTypeObservation : IObservation
    {
        /// <summary>
        /// Gets the HD solution type.
        /// </summary>
        HDSolutionType HDSolutionType { get; }
    }
}
