namespace Brimeto.Brasatec.Interfaces.TotalStation.RadioConfigurationTS
{
    /// <summary>
    /// The interface contains the radio configuration of the total station instrument.
    /// </summary>
    public interface IRadioConfigurationTS
    {
        /// <summary>
        /// Gets the radio mode of the configuration.
        /// </summary>
        RadioMode Mode { get; }

        /// <summary>
        /// Gets or sets the channel, between <see cref="ChannelMinimum"/> and <see cref="ChannelMaximum"/>.
        /// </summary>
        int Channel { get; set; }

        /// <summary>
        /// Gets the minimum of the channel.
        /// </summary>
        int ChannelMinimum { get; }

        /// <summary>
        /// Gets the maximum of the channel.
        /// </summary>
        int ChannelMaximum { get; }

        /// <summary>
        /// Gets or sets the network ID, between <see cref="NetworkIdMinimum"/> and <see cref="NetworkIdMaximum"/>.
        /// </summary>
        int NetworkId { get; set; }

        /// <summary>
        /// Gets the minimum of the network ID.
        /// </summary>
        int NetworkIdMinimum { get; }

        /// <summary>
        /// Gets the maximum of the network ID.
        /// </summary>
        int NetworkIdMaximum { get; }
    }
}
