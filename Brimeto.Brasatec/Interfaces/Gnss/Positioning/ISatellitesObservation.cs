namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.Satellites"/>: the number of satellites
    /// used.
    /// </summary>
    public interface ISatellitesObservation : IObservation
    {
        /// <summary>
        /// Gets the number of satellites.
        /// </summary>
        int NumberOfSatellites { get; }
    }
}
