namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// The interface contains the <see cref="MeasurementSettings"/> parameter for distance precision.
    /// </summary>
    public interface IMeasurementParameterDistancePrecision : IMeasurementParameter
    {
        /// <summary>
        /// Gets or sets the distance precision (standard deviation) in meters.
        /// </summary>
        double StandardDeviation { get; set; }
        
        /// <summary>
        /// Gets the minimum value in meters that can be set for the distance precision (standard deviation).
        /// </summary>
        double StandardDeviationMinLimit { get; }

        /// <summary>
        /// Gets the maximum value in meters that can be set for the distance precision (standard deviation).
        /// </summary>
        double StandardDeviationMaxLimit { get; }
    }
}
