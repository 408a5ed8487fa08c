using Brimeto.Brasatec.Interfaces.SensorProperties;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.SensorProperties
{
    /// <summary>
    /// Sensor installed memory property.
    /// </summary>
    public class SensorInstalledMemoryProperty : Brimeto.Brasatec.Interfaces.SensorProperties.ISensorInstalledMemoryProperty
    {
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public long Value { get; set; }

        /// <summary>
        /// Gets the type of the sensor property.
        /// </summary>
        /// <value>
        /// The type of the sensor property.
        /// </value>
        public SensorPropertyType SensorPropertyType
        {
            // Auto-property with no range check, so negative values are accepted; the default is
            // 0.
            get { return Brimeto.Brasatec.Interfaces.SensorProperties.SensorPropertyType.InstalledMemory; }
        }
    }
}
