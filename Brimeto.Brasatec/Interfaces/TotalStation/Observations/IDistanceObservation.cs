namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// The interface contains the slope distance.
    /// </summary>
    public interface IDistanceObservation : IObservation
    {
        /// <summary>
        /// Gets the slope distance in meters.
        /// </summary>
        double SlopeDistance
        {
            // The value is in meters, along the slope.
            get;
        }

    }
}
