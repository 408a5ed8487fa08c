namespace Brimeto.Brasatec.Interfaces.SensorProperties
{
    /// <summary>
    /// The model of the sensor.
    /// </summary>
    public interface ISensorModelProperty : ISensorProperty
    {
        /// <summary>
        /// Gets the value of the property.
        /// </summary>
        string Value { get; }
    }
}
