namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// The angle precision observation class that contains the horizontal and vertifcal angles precisions.
    /// </summary>
    public interface IAnglePrecisionObservation : IObservation
    {
        /// <summary>
        /// Gets the horizontal angle precision in radians.
        /// </summary>
        double HorizontalAnglePrecision
        {
            // The value is in radians.
            get;
        }

        /// <summary>
        /// Gets the vertical angle precision in radians.
        /// </summary>
        double VerticalAnglePrecision
        {
            // The value is in radians.
            get;
        }
    }
}
