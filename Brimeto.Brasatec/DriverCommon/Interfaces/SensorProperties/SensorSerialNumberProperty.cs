using Brimeto.Brasatec.Interfaces.SensorProperties;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.SensorProperties
{
	/// <summary>
	/// Represents the serial number of a sensor. This value is used to uniquly identify a sensor.
	/// </summary>
	public class SensorSerialNumberProperty : Brimeto.Brasatec.Interfaces.SensorProperties.ISensorSerialNumberProperty
	{
		/// <summary>
		/// The data field holding the value.
		/// </summary>
		string serialNumber;

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public string Value
		{
			// Stored without checks, so nothing here enforces that the value is unique or
			// non-empty.
			get { return serialNumber; }
			set { serialNumber = value; }
		}
		
		/// <summary>
		/// Gets the type of the sensor property.
		/// </summary>
		/// <value>
		/// The type of the sensor property.
		/// </value>
		public SensorPropertyType SensorPropertyType
		{
			// Constant lookup key; one SerialNumber entry per Properties collection.
			get { return Brimeto.Brasatec.Interfaces.SensorProperties.SensorPropertyType.SerialNumber; }
		}
	}
}
