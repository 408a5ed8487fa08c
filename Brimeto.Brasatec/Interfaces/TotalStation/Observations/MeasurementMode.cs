namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// This enum contains multiple quality modes for total stations.
    /// </summary>
    public enum MeasurementMode
    {
        /// <summary>
        /// Supported modes are read from IMeasurementParameterMode.
        /// </summary>
        Fine,
        Coarse,
    }
}
