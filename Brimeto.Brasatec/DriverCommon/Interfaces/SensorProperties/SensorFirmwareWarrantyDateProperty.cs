using System;
using Brimeto.Brasatec.Interfaces.SensorProperties;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.SensorProperties
{
    /// <summary>
    /// Represents the expire date of the warranty of a sensor.
    /// </summary>
    public class SensorFirmwareWarrantyDateProperty : Brimeto.Brasatec.Interfaces.SensorProperties.ISensorFirmwareWarrantyDateProperty
    {
        /// <summary>
        /// The field containing the value.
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
            // Stored without validation; an unassigned instance reports DateTime.MinValue, the
            // same as an unknown date.
            get { return dateTime; }
            set { dateTime = value; }
        }

        /// <summary>
        /// Gets the type of the sensor property.
        /// </summary>
        /// <value>
        /// The type of the sensor property.
        /// </value>
        public Brimeto.Brasatec.Interfaces.SensorProperties.SensorPropertyType SensorPropertyType
        {
            // Constant lookup key; it must not be duplicated in one Properties collection, because
            // the lookups use single-match rules.
            get { return Brimeto.Brasatec.Interfaces.SensorProperties.SensorPropertyType.FirmwareWarrantyDate; }
        }
    }
}
