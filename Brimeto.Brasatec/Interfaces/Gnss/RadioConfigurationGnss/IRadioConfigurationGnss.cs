namespace Brimeto.Brasatec.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// The configuration of the receiver radio.
    /// </summary>
    public interface IRadioConfigurationGnss
    {
        /// <summary>
        /// Gets the radio type
        /// </summary>
        RadioProtocolType Type { get; }
    }
}
