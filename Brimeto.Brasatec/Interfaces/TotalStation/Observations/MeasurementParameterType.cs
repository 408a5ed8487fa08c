using System;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// This enum is used to identify the <see cref="IMeasurementParameter"/> object for a specific measurement setting.
    /// </summary>
    public enum MeasurementParameterType
    {
        /// <summary>
        /// Type used to identify the distance precision parameter object. <see cref="IMeasurementParameterDistancePrecision"/>
        /// </summary>
        DistancePrecision,

        /// <summary>
        /// Type used to identify the directional precision parameter object. <see cref="IMeasurementParameterDirectionalPrecision"/>
        /// </summary>
        DirectionalPrecision,

        /// <summary>
        /// Type used to identify the measurement mode parameter object. <see cref="IMeasurementParameterMode"/>
        /// </summary>
        Mode,
    }
}
