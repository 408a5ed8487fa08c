namespace Brimeto.Brasatec.Interfaces.SensorProperties
{
    /// <summary>
    /// The serial number of the sensor.
    /// </summary>
    public interface ISensorSerialNumberProperty : ISensorProperty
    {
        /// <summary>
        /// Gets the value of the property.
        /// </summary>
        string Value { get; }
    }
}
