namespace Brimeto.Brasatec.Interfaces.SensorProperties
{
    /// <summary>
    /// A property of the sensor.
    /// </summary>
    public interface ISensorProperty
    {
        /// <summary>
        /// Gets the property type.
        /// </summary>
        SensorPropertyType SensorPropertyType { get; }
    }
}
