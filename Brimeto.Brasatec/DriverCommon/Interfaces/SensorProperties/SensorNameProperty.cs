using Brimeto.Brasatec.Interfaces.SensorProperties;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.SensorProperties
{
    /// <summary>
    /// Sensor name property.
    /// </summary>
    public class SensorNameProperty : Brimeto.Brasatec.Interfaces.SensorProperties.ISensorNameProperty
    {
        /// <summary>
        /// The field storing the sensor name.
        /// </summary>
        string name;

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public string Value
        {
            // Unchecked string; null means unassigned, because the field starts as null.
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Gets the type of the sensor property.
        /// </summary>
        /// <value>
        /// The type of the sensor property.
        /// </value>
        public SensorPropertyType SensorPropertyType
        {
            // Constant key used by the HasProperty and GetProperty lookups in the base class.
            get { return Brimeto.Brasatec.Interfaces.SensorProperties.SensorPropertyType.Name; }
        }
    }
}
