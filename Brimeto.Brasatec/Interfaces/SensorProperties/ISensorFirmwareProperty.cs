namespace Brimeto.Brasatec.Interfaces.SensorProperties
{
    /// <summary>
    /// The firmware version of the sensor.
    /// </summary>
    public interface ISensorFirmwareProperty : ISensorProperty
    {
        /// <summary>
        /// Gets the value of the property.
        /// </summary>
        string Value { get; }
    }
}
