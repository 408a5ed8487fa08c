namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// The interface contains the <see cref="MeasurementSettings"/> parameter for directional precision.
    /// </summary>
    public interface IMeasurementParameterDirectionalPrecision : IMeasurementParameter
    {
        /// <summary>
        /// Gets or sets the directional precision (standard deviation) in radians.
        /// </summary>
        double StandardDeviation { get; set; }
        
        /// <summary>
        /// Gets the minimum value in radians that can be set for the directional precision (standard deviation).
        /// </summary>
        double StandardDeviationMinLimit { get; }

        /// <summary>
        /// Gets the maximum value in radians that can be set for the directional precision (standard deviation).
        /// </summary>
        double StandardDeviationMaxLimit { get; }
    }
}
