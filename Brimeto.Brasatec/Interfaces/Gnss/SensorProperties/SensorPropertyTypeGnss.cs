using Brimeto.Brasatec.Interfaces.SensorProperties;

namespace Brimeto.Brasatec.Interfaces.Gnss.SensorProperties
{
    /// <summary>
    /// The keys of the GNSS sensor properties.
    /// </summary>
    public class SensorPropertyTypeGnss : SensorPropertyType
    {
        /// <summary>
        /// Key of <see cref="ISensorNumberOfChannelsProperty"/>.
        /// </summary>
        public static readonly SensorPropertyType<ISensorNumberOfChannelsProperty> NumberOfChannels = new SensorPropertyType<ISensorNumberOfChannelsProperty>("NumberOfChannels");

        /// <summary>
        /// Key of <see cref="ISensorReceiverIdProperty"/>.
        /// </summary>
        public static readonly SensorPropertyType<ISensorReceiverIdProperty> ReceiverId = new SensorPropertyType<ISensorReceiverIdProperty>("ReceiverId");

        /// <summary>
        /// Initializes a new instance of the <see cref="SensorPropertyTypeGnss"/> class.
        /// </summary>
        /// <param name="name">The name of the property type.</param>
        protected SensorPropertyTypeGnss(string name)
            : base(name)
        {
        }
    }
}
