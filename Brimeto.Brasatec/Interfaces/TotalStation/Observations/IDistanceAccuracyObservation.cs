namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// The distance accuracy observation class that contains the slope distance accuracy.
    /// </summary>
    public interface IDistanceAccuracyObservation : IObservation
    {
        /// <summary>
        /// Gets the slope distance accuracy in meters.
        /// </summary>
        double SlopeDistanceAccuracy
        {
            // The value is in meters.
            get;
        }        
    }
}
