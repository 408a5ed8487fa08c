namespace Brimeto.Brasatec.Interfaces.SensorProperties
{
    /// <summary>
    /// Identifies a kind of sensor property. The instances are static keys, compared by
    /// reference; sensor-specific keys are the static fields of derived classes.
    /// </summary>
    public class SensorPropertyType
    {
        /// <summary>
        /// The name of the sensor.
        /// </summary>
        public static readonly SensorPropertyType<ISensorNameProperty> Name = new SensorPropertyType<ISensorNameProperty>("Name");

        /// <summary>
        /// The model of the sensor.
        /// </summary>
        public static readonly SensorPropertyType<ISensorModelProperty> Model = new SensorPropertyType<ISensorModelProperty>("Model");

        /// <summary>
        /// The serial number of the sensor.
        /// </summary>
        public static readonly SensorPropertyType<ISensorSerialNumberProperty> SerialNumber = new SensorPropertyType<ISensorSerialNumberProperty>("SerialNumber");

        /// <summary>
        /// The firmware version of the sensor.
        /// </summary>
        public static readonly SensorPropertyType<ISensorFirmwareProperty> Firmware = new SensorPropertyType<ISensorFirmwareProperty>("Firmware");

        /// <summary>
        /// The date the firmware expires.
        /// </summary>
        public static readonly SensorPropertyType<ISensorFirmwareExpireDateProperty> FirmwareExpireDate = new SensorPropertyType<ISensorFirmwareExpireDateProperty>("FirmwareExpireDate");

        /// <summary>
        /// The date the firmware warranty ends.
        /// </summary>
        public static readonly SensorPropertyType<ISensorFirmwareWarrantyDateProperty> FirmwareWarrantyDate = new SensorPropertyType<ISensorFirmwareWarrantyDateProperty>("FirmwareWarrantyDate");

        /// <summary>
        /// The installed memory of the sensor.
        /// </summary>
        public static readonly SensorPropertyType<ISensorInstalledMemoryProperty> InstalledMemory = new SensorPropertyType<ISensorInstalledMemoryProperty>("InstalledMemory");

        /// <summary>
        /// The name of the property type.
        /// </summary>
        private readonly string name;

        /// <summary>
        /// Initializes a new instance of the <see cref="SensorPropertyType"/> class.
        /// </summary>
        /// <param name="name">The name of the property type.</param>
        protected SensorPropertyType(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Returns the name of the property type.
        /// </summary>
        /// <returns>The name.</returns>
        public override string ToString()
        {
            return name;
        }
    }
}
