using Brimeto.Brasatec.Interfaces.SensorProperties;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.SensorProperties
{
    /// <summary>
    /// Represents the firmware version of a sensor.
    /// </summary>
    public class SensorFirmwareProperty : Brimeto.Brasatec.Interfaces.SensorProperties.ISensorFirmwareProperty
    {
        /// <summary>
        /// Backing field for <see cref="Value"/>.
        /// </summary>
        private string version;

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public string Value
        {
            // Unchecked: null or empty strings are stored as given, and an unassigned instance
            // returns null.
            get { return version; }
            set { version = value; }
        }

        /// <summary>
        /// Gets the type of the sensor property.
        /// </summary>
        /// <value>
        /// The type of the sensor property.
        /// </value>
        public SensorPropertyType SensorPropertyType
        {
            // Constant lookup key; only one Firmware entry is allowed per Properties collection.
            get { return Brimeto.Brasatec.Interfaces.SensorProperties.SensorPropertyType.Firmware; }
        }
    }
}
