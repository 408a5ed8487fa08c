namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// This enum contains all the measurement states.
    /// </summary>
    public enum MeasurementState
    {
        /// <summary>
        /// The total station instrument is currently performing a measurement.
        /// </summary>
        Measuring,

        /// <summary>
        /// The total station instrument is not executing any measurements.
        /// </summary>
        NotMeasuring,

        /// <summary>
        /// The total station instrument is currently cancelling a measurement.
        /// </summary>
        Cancelling
    }
}
