using Brimeto.Brasatec.Interfaces.InstrumentAccuracies;


namespace Brimeto.Brasatec.Interfaces.TotalStation.InstrumentAccuracies
{
    /// <summary>
    /// The interface contains all of the total station's possible accuracies.
    /// </summary>
    public interface IInstrumentAccuracyTotalStation 
        : IInstrumentAccuracy
    {
        /// <summary>
        /// Gets the horizontal angle accuracy of the instrument in radians.
        /// </summary>
        double HorizontalAngleAccuracy
        {
            // The value is in radians.
            get;
        }

        /// <summary>
        /// Gets the vertical angle accuracy of the instrument in radians.
        /// </summary>
        double VerticalAngleAccuracy
        {
            // The value is in radians.
            get;
        }

        /// <summary>
        /// Gets the EDM accuracy's addition constant of the instrument in meters.
        /// </summary>
        double EDMAccuracyAdditionConstant
        {
            // The constant part of the distance accuracy, in meters.
            get;
        }

        /// <summary>
        /// Gets the EDM's accuracy scale factor of the instrument in meters per meter.
        /// </summary>
        double EDMAccuracyScaleFactor
        {
            // The distance-proportional part of the distance accuracy, in meters per meter. For
            // example, a constant of 0.002 and a factor of 0.000002 at 1000 meters give 0.002 +
            // 0.002 meters.
            get;
        }

    }
}
