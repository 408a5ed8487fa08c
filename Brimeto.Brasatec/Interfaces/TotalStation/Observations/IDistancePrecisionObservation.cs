namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// The interface contains the precision of the slope distance.
    /// </summary>
    public interface IDistancePrecisionObservation : IObservation
    {
        /// <summary>
        /// Gets the slope distance precision in meters.
        /// </summary>
        double SlopeDistancePrecision
        {
            // The value is in meters.
            get;
        }
    }
}
