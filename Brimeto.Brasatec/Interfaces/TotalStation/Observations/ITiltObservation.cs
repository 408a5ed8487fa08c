namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// The interface contains the tilt offset of the instruments trunnion and sighting axis.
    /// </summary>
    public interface ITiltObservation : IObservation
    {
        /// <summary>
        /// Gets the tilt offset of the instruments trunnion axis in radians.
        /// </summary>
        double Trunnion
        {
            // The value is in radians, measured per observation.
            get;
        }

        /// <summary>
        /// Gets the tilt offset of the instruments sighting axis in radians.
        /// </summary>
        double Sighting
        {
            // The value is in radians, along the sighting axis.
            get;
        }
    }
}
