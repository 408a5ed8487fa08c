namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// The angle accuracy observation class that contains the horizontal and vertifcal angles accuracies.
    /// </summary>
    public interface IAngleAccuracyObservation : IObservation
    {
        /// <summary>
        /// Gets the horizontal angle accuracy in radians.
        /// </summary>
        double HorizontalAngleAccuracy
        {
            // The value is in radians.
            get;
        }

        /// <summary>
        /// Gets the vertical angle accuracy in radians.
        /// </summary>
        double VerticalAngleAccuracy
        {
            // The value is in radians.
            get;
        }
    }
}
