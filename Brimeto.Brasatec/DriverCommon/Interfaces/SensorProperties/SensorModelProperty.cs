using Brimeto.Brasatec.Interfaces.SensorProperties;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.SensorProperties
{
    /// <summary>
    /// Represents the model of a sensor.
    /// </summary>
    public class SensorModelProperty : Brimeto.Brasatec.Interfaces.SensorProperties.ISensorModelProperty
    {
        /// <summary>
        /// The data field holding the value.
        /// </summary>
        string model;

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public string Value
        {
            // Null or empty is stored as given; an unassigned instance returns null.
            get { return model; }
            set { model = value; }
        }

        /// <summary>
        /// Gets the type of the sensor property.
        /// </summary>
        /// <value>
        /// The type of the sensor property.
        /// </value>
        public SensorPropertyType SensorPropertyType
        {
            // Constant lookup key; it must be unique within the driver's Properties collection.
            get { return Brimeto.Brasatec.Interfaces.SensorProperties.SensorPropertyType.Model; }
        }
    }
}
