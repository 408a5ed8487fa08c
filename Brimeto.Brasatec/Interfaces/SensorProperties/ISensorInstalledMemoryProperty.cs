namespace Brimeto.Brasatec.Interfaces.SensorProperties
{
    /// <summary>
    /// The installed memory of the sensor in bytes.
    /// </summary>
    public interface ISensorInstalledMemoryProperty : ISensorProperty
    {
        /// <summary>
        /// Gets the value of the property.
        /// </summary>
        long Value { get; }
    }
}
