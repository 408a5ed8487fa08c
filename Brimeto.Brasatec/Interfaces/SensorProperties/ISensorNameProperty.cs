namespace Brimeto.Brasatec.Interfaces.SensorProperties
{
    /// <summary>
    /// The name of the sensor.
    /// </summary>
    public interface ISensorNameProperty : ISensorProperty
    {
        /// <summary>
        /// Gets the value of the property.
        /// </summary>
        string Value { get; }
    }
}
