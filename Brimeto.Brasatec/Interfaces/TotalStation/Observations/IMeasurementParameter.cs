using System;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// The interface contains a parameter used in a <see cref="MeasurementSettings"/> object for controlling a measurement.
    /// </summary>
    public interface IMeasurementParameter
    {
        /// <summary>
        /// Gets the type for the parameter.
        /// </summary>
        MeasurementParameterType Type { get; }
    }
}
