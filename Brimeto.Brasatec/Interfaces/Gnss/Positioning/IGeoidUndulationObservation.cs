namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.GeoidUndulation"/>: the geoid undulation.
    /// </summary>
    public interface IGeoidUndulationObservation : IObservation
    {
        /// <summary>
        /// Gets the deviation.
        /// </summary>
        double Deviation { get; }
    }
}
