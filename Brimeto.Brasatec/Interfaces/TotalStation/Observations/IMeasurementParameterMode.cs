using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// The interface contains the <see cref="MeasurementSettings"/> parameter for measurement mode.
    /// </summary>
    public interface IMeasurementParameterMode : IMeasurementParameter
    {
        /// <summary>
        /// Gets an enumeration of supported <see cref="MeasurementMode"/> values.
        /// </summary>
        IEnumerable<MeasurementMode> ListSupportedMeasurementModes();

        /// <summary>
        /// Gets or sets the measurement mode.
        /// </summary>
        MeasurementMode Mode { get; set; }
    }
}
