using System;
using Brimeto.Brasatec.Interfaces.SensorProperties;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.SensorProperties
{
    /// <summary>
    /// Sensor firmware expire date properties.
    /// </summary>
    public class SensorFirmwareExpireDateProperty : Brimeto.Brasatec.Interfaces.SensorProperties.ISensorFirmwareExpireDateProperty
    {
        /// <summary>
        /// The field holding the expire date.
        /// </summary>
        DateTime dateTime;

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public DateTime Value
        {
            // Any DateTime is accepted unchecked; an unassigned instance reports
            // DateTime.MinValue.
            get { return dateTime; }
            set { dateTime = value; }
        }

        /// <summary>
        /// Gets the type of the sensor property.
        /// </summary>
        /// <value>
        /// The type of the sensor property.
        /// </value>
        public SensorPropertyType SensorPropertyType
        {
            // Constant key for BrasatecSensorPropertiesBase lookups; it must be unique within one
            // Properties collection, or the lookups throw.
            get { return Brimeto.Brasatec.Interfaces.SensorProperties.SensorPropertyType.FirmwareExpireDate; }
        }
    }
}
