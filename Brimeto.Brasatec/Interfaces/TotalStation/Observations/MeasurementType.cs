namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// This enum contains the measurement type, with and without distance measurements.
    /// </summary>
    public enum MeasurementType
    {
        /// <summary>
        /// The measurement type withoud measuring the distance.
        /// </summary>
        Angles,

        /// <summary>
        /// The measurement tye with additional distance measurement.
        /// </summary>
        AnglesAndDistance,
    }
}
