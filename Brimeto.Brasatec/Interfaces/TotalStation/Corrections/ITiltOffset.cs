namespace Brimeto.Brasatec.Interfaces.TotalStation.Corrections
{
    /// <summary>
    /// The interface contains the total stations tilt offset.
    /// </summary>
    public interface ITiltOffset
        : IInstrumentError
    {
        /// <summary>
        /// Gets the tilt offset of the instruments trunnion axis in radians.
        /// </summary>
        double Trunnion
        {
            // The value is in radians. The same quantities appear per observation in
            // ITiltObservation.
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
