using Brimeto.Brasatec.Interfaces.SensorProperties;
using Brimeto.Brasatec.Interfaces.Gnss.SensorProperties;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.SensorProperties
{
    /// <summary>
    /// The number of channels of the receiver.
    /// </summary>
    public class SensorNumberOfChannelsProperty : ISensorNumberOfChannelsProperty
    {
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// Gets the type of the property.
        /// </summary>
        public SensorPropertyType SensorPropertyType
        {
            get { return SensorPropertyTypeGnss.NumberOfChannels; }
        }
    }
}
