using Brimeto.Brasatec.Interfaces.SensorProperties;

namespace Brimeto.Brasatec.Interfaces.Gnss.SensorProperties
{
    /// <summary>
    /// The number of channels of the receiver.
    /// </summary>
    public interface ISensorNumberOfChannelsProperty : ISensorProperty
    {
        /// <summary>
        /// Gets the value.
        /// </summary>
        int Value { get; }
    }
}
