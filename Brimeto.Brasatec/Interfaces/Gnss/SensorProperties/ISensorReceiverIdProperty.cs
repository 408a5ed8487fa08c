using Brimeto.Brasatec.Interfaces.SensorProperties;

namespace Brimeto.Brasatec.Interfaces.Gnss.SensorProperties
{
    /// <summary>
    /// The identifier of the receiver.
    /// </summary>
    public interface ISensorReceiverIdProperty : ISensorProperty
    {
        /// <summary>
        /// Gets the value.
        /// </summary>
        int Value { get; }
    }
}
